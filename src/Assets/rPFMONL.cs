/*
 * Takes the player one location to the right with a fade. After a click, once GG is right of this
 * object or less than 1 unit left of it, BLACK fades in. nowLocation is then incremented, GG moves
 * to lPosLoc and the camera to lloc of the new location, and BLACK fades back out.
 */
using UnityEngine;
public class rPFMONL : MonoBehaviour
{
    GameObject BLACK;
    GameObject GG;
    GameObject Came;
    bool go = false;
    bool fadeIn = false;
    int T = 0;
    void Start()
    {
        GG = GameObject.Find("GG");
        BLACK = GameObject.Find("BLACK");
        Came = GameObject.Find("Main Camera");
    }

    void OnMouseDown()
    {
        go = true;
    }
    void FixedUpdate()
    {
        if(go){
            // The test is one-sided, so GG anywhere to the right of this object also qualifies.
            if(transform.position.x - GG.transform.position.x < 1.0f)
            {
                if(BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T == 2){
                    Color color = new Color(0,0,0,BLACK.GetComponent<SpriteRenderer>().color.a + 0.1f);
                    BLACK.GetComponent<SpriteRenderer>().color = color;
                    T = 0;
                }
                if(BLACK.GetComponent<SpriteRenderer>().color.a > 1)
                {
                    // Incremented before the lookups; from location 1, GG lands at lPosLoc[2] =
                    // 115.34 and the camera at lloc[2].
                    GameObject.Find("Main Camera").GetComponent<Came>().nowLocation ++;
                    go = false;
                    fadeIn = true;
                    T = 0;
                    GG.transform.position = new Vector2(GG.GetComponent<Player>().lPosLoc[GameObject.Find("Main Camera").GetComponent<Came>().nowLocation], GG.transform.position.y);
                     Came.transform.position = new Vector3(Came.GetComponent<Came>().lloc[GameObject.Find("Main Camera").GetComponent<Came>().nowLocation], Came.transform.position.y, -10f);
                }
                else if(BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T < 2)
                {
                    T ++;
                }
            }
        }
        if(fadeIn)
        {
            if(BLACK.GetComponent<SpriteRenderer>().color.a > 0 && T == 2){
                Color color = new Color(0,0,0,BLACK.GetComponent<SpriteRenderer>().color.a - 0.1f);
                BLACK.GetComponent<SpriteRenderer>().color = color;
                T = 0;
            }
            // The fade-out ends only once alpha drops below 0; fadeIn then stops and T resets for
            // the next use.
            if(BLACK.GetComponent<SpriteRenderer>().color.a < 0)
            {
                
                fadeIn = false;
                T = 0;
            }
            else if(BLACK.GetComponent<SpriteRenderer>().color.a > 0 && T < 2)
            {
                T ++;
            }
        }
        
    }
}
