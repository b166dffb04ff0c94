/*
 * Shows this object's sprite only while the mouse is over it and the player's CheckPhone is false;
 * it starts hidden and hides again on exit.
 */
using UnityEngine;
public class ForStroke : MonoBehaviour
{
    void Start()
    {
        GetComponent<SpriteRenderer>().enabled = false;
    }

    void OnMouseEnter()
    {
        if(GameObject.Find("GG").GetComponent<Player>().CheckPhone == false)
        {
            GetComponent<SpriteRenderer>().enabled = true;
        }
    }
    void OnMouseExit()
    {
        GetComponent<SpriteRenderer>().enabled = false;
    }
    void FixedUpdate()
    {
    }
}
