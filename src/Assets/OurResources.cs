/*
 * Holds shared item state, namely the lever's state and slot and a wood count, and places the
 * LEVER object from FixedUpdate.
 */
using UnityEngine;
public class OurResources : MonoBehaviour
{
    public GameObject Lever;
    public GameObject[] buts = new GameObject[5];
    public int Lever1 = 0;
    public int LeverPos;
    int free;
    
    public GameObject BagInCove;
    
    public int wood = 0;

    void Start()
    {
        Lever = GameObject.Find("LEVER");
        BagInCove = GameObject.Find("StrokeBag");
    }

    void FixedUpdate()
    {
        // State 0 parks the lever at (-50, 2). State 1 puts it on the next free slot of buts and
        // stores it as 1-based LeverPos, so slot 0 gives 1. It then switches to state 2, so the
        // placement happens once.
        if(Lever1 == 1)
        {
            if(free < 5)
            {
                Lever.transform.position = new Vector2(buts[free].transform.position.x, buts[free].transform.position.y) ;
                LeverPos = free + 1;
                free++;
            }
            Lever1 = 2;
        }
        else if(Lever1 == 0)
        {
            Lever.transform.position = new Vector2(-50f, 2f);
        }
    }
}
