/*
 * Lets the player break a stone. OnMouseDown keeps CheckPress set only when OurResources.LeverPos
 * equals the item bar's pos11. FixedUpdate starts the break once GG is within distCome, Lever1 is
 * 2 and that match still holds, and Crush finishes it 0.8 seconds later.
 */
using UnityEngine;
public class ForStoneCove : MonoBehaviour
{
    public GameObject GG;
    public GameObject stone;
    public GameObject came;
    bool CheckPress = false;
    void Start()
    {
    }

    void OnMouseDown()
    {
        CheckPress = true;
        if (came.GetComponent<OurResources>().LeverPos != GameObject.Find("ITEM-BAR").GetComponent<ForItemBar>().pos11)
        {
            CheckPress = false;
        }
    }
    void Crush()
    {
        // Destroy takes effect at the end of the frame, so the lines below still run: GG moves
        // back by the 0.4 it was pushed and camera slot rloc[0] becomes 28.8.
        Destroy(gameObject);
        GG.GetComponent<Animator>().SetBool("Stone", false);
        GG.transform.position = new Vector2(GG.transform.position.x -0.4f, GG.transform.position.y);
        came.GetComponent<Came>().rloc[0] =  28.8f;
    }
    void FixedUpdate()
    {
        float dist = GG.transform.position.x - transform.position.x;
        if(CheckPress)
        {
            if(dist >= GG.GetComponent<Player>().distCome * -1 && dist <= GG.GetComponent<Player>().distCome)
            {
                if(GameObject.Find("StoneCove") != null)
                {
                    if(came.GetComponent<OurResources>().Lever1 == 2 && came.GetComponent<OurResources>().LeverPos == GameObject.Find("ITEM-BAR").GetComponent<ForItemBar>().pos11)
                    {
                        CheckPress = false;
                        GG.transform.position = new Vector2(GG.transform.position.x +0.4f, GG.transform.position.y);
                        GetComponent<SpriteRenderer>().enabled = false;
                        GG.GetComponent<Animator>().SetBool("StartCrushStone", true);
                        stone.GetComponent<Animator>().SetBool("now" , true);
                        Invoke("Crush",0.8f);
                    }
                }
            }
        }
    }
}
