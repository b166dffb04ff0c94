/*
 * Clicking the door starts a fade to black on the BLACK sprite once the player is in range. When
 * the alpha passes 1, the player is moved to the target spot, the camera location index drops by
 * one, walking stops, the camera recentres, and the fade reverses. T throttles both fades so alpha
 * changes only every third fixed step.
 */
using UnityEngine;

public class ForDoorInsidePor : MonoBehaviour
{
    private GameObject BLACK;
    private GameObject GG;
    private GameObject Came;
    /// <summary>
    /// go drives the fade out and fadeIn the fade back; only one is set at a time.
    /// </summary>
    private bool go = false, fadeIn = false;
    private int T = 0;
    void Start()
    {
        GG = GameObject.Find("GG");
        BLACK = GameObject.Find("BLACK");
        Came = GameObject.Find("Main Camera");
    }
    private void OnMouseDown()
    {
        go = true;
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        if(go == true)
        {
            // Signed difference, so any player position left of the door, or up to one unit right
            // of it, counts as in range.
            if(GG.transform.position.x - transform.position.x < 1)
            {
                // T counts 0, 1, 2; at 2 alpha rises by 0.1 and T resets, so it takes about ten
                // steps of three fixed updates to pass 1.
                if (BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T == 2)
                {
                    Color color = new Color(0f, 0f, 0f, BLACK.GetComponent<SpriteRenderer>().color.a + 0.1f);
                    BLACK.GetComponent<SpriteRenderer>().color = color;
                    T = 0;
                }
                if (BLACK.GetComponent<SpriteRenderer>().color.a > 1)
                {
                    // Changes the Came follow window that applies after the move.
                    GameObject.Find("Main Camera").GetComponent<Came>().nowLocation -= 1;
                    go = false;
                    fadeIn = true;                    
                    T = 0;
                    // Target x is 91.96 + 83.55 = 175.51; y is kept.
                    GG.transform.position = new Vector2(91.96f+83.55f, GG.transform.position.y);
                    GG.GetComponent<Player>().checkForMove = false;
                    GG.GetComponent<Player>().chechClickForMove = false;
                    GG.GetComponent<Animator>().SetFloat("speed1", 0f);
                    // Snaps the camera, since Came.Move only follows the player inside the current
                    // window.
                    Came.transform.position = new Vector3(GG.transform.position.x, Came.transform.position.y, -10);
                }
                else if (BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T < 2)
                {
                    ++T;
                }
            }
        }
        if(fadeIn == true)
        {
            // Fades back with the same three-step cadence and stops once alpha drops below 0.
            if (BLACK.GetComponent<SpriteRenderer>().color.a > 0 && T == 2)
            {
                Color color = new Color(0f, 0f, 0f, BLACK.GetComponent<SpriteRenderer>().color.a - 0.1f);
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
                ++T;
            }
        }
    }
}
