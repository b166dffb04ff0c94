/*
 * Moves GG through a door with a fade. A click arms go, and once GG stands within 0.2 of the door
 * the BLACK sprite fades in. At full black GG and the camera are moved to location 3, and fadeIn
 * then fades the sprite back out. T paces both phases.
 */
using UnityEngine;
public class ForDoorPortnogo : MonoBehaviour
{
    public GameObject BLACK;
    public GameObject GG;
    public GameObject Came;
    bool go = false;
    bool fadeIn = false;
    /// <summary>
    /// Alpha changes only on a step where T is 2; T is then reset and bumped again in the same
    /// step, so after the first change alpha moves 0.1 every two fixed steps.
    /// </summary>
    int T = 0;
    float insideX = 221f;
    void Start()
    {
        Color color = new Color(0,0,0,0);
        BLACK.GetComponent<SpriteRenderer>().color = color;
    }

    void OnMouseDown()
    {
        go = true;
    }
    void FixedUpdate()
    {
        if (go)
        {
            if (GG.transform.position.x - transform.position.x <= 0.2f && GG.transform.position.x - transform.position.x > -0.2f)
            {
                if (BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T == 2)
                {
                    Color color = new Color(0, 0, 0, BLACK.GetComponent<SpriteRenderer>().color.a + 0.1f);
                    BLACK.GetComponent<SpriteRenderer>().color = color;
                    T = 0;
                }
                if (BLACK.GetComponent<SpriteRenderer>().color.a > 1)
                {
                    go = false;
                    fadeIn = true;
                    T = 0;
                    // While the screen is black, GG jumps to insideX and the camera to
                    // Came.rloc[3], and nowLocation is set to match.
                    GG.transform.position = new Vector2(insideX, GG.transform.position.y);
                    Came.transform.position = new Vector3(Came.GetComponent<Came>().rloc[3],Came.transform.position.y, -10f);
                    Came.GetComponent<Came>().nowLocation = 3;
                }
                else if (BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T < 2)
                {
                    T++;
                }
                
            }
        }
        if (fadeIn)
        {
            if (BLACK.GetComponent<SpriteRenderer>().color.a > 0 && T == 2)
            {
                Color color = new Color(0, 0, 0, BLACK.GetComponent<SpriteRenderer>().color.a - 0.1f);
                BLACK.GetComponent<SpriteRenderer>().color = color;
                T = 0;
            }
            if (BLACK.GetComponent<SpriteRenderer>().color.a < 0)
            {

                fadeIn = false;
                T = 0;
            }
            else if (BLACK.GetComponent<SpriteRenderer>().color.a > 0 && T < 2)
            {
                T++;
            }
        }  
    }
}
