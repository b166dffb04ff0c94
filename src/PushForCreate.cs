/*
 * A craft button. A click flashes the pressed shadow sprite for 0.1 seconds; when the gr indicator
 * is shown on the lever block, the click also sets the lever flag in OurResources and spends one
 * wood. Each fixed step the lever button shows gr only while wood is above zero.
 */
using UnityEngine;

public class PushForCreate : MonoBehaviour
{
    public GameObject sh;
    public GameObject sh1;
    public GameObject gr;
    public GameObject came;
    public GameObject gg;
    // Start is called before the first frame update
    void Start()
    {
        came = GameObject.Find("Main Camera");
        gg = GameObject.Find("GG");
    }
    private void push()
    {
        sh.GetComponent<SpriteRenderer>().enabled = true;
        sh1.GetComponent<SpriteRenderer>().enabled = false;
    }

    private void OnMouseDown()
    {
        // gr doubles as the affordability check, since for the lever block it is enabled only
        // while wood > 0.
        if (gr.GetComponent<SpriteRenderer>().enabled)
        {
            if (name == "Block(Рычаг)(Clone)")
            {
                came.GetComponent<OurResources>().Lever1 = 1;
                came.GetComponent<OurResources>().wood--;
            }
           
        }
        // The shadow swap runs whether or not anything was crafted.
        sh.GetComponent<SpriteRenderer>().enabled = false;
        sh1.GetComponent<SpriteRenderer>().enabled = true;
        Invoke("push", 0.1f);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Other block names never change gr here.
        if(name == "Block(Рычаг)(Clone)")
        {
            if (came.GetComponent<OurResources>().wood > 0)
            {
                gr.GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            {
                gr.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }
}
