/*
 * An item bar slot button: clicking it moves the selection stroke onto the slot, shows the stroke,
 * and records the slot number in ForItemBar.pos11.
 */
using UnityEngine;

public class ForItemBarButtom : MonoBehaviour
{
    private GameObject stroke;
    private GameObject gg;
    private GameObject itemBar;
    // Start is called before the first frame update
    void Start()
    {
        stroke = GameObject.Find("Слой 11");
        gg = GameObject.Find("GG");
        itemBar = GameObject.Find("ITEM-BAR");
    }
    private void OnMouseDown()
    {
        // Copies x and y only, dropping the button's z.
        stroke.transform.position = new Vector2(transform.position.x, transform.position.y);
        stroke.GetComponent<SpriteRenderer>().enabled = true;
        // Slot number comes from the exact object name; any other name moves the stroke without
        // changing pos11.
        if (name == "ButtomForItemBar 1")
        {
            itemBar.GetComponent<ForItemBar>().pos11 = 1;
        }
        if (name == "ButtomForItemBar 2")
        {
            itemBar.GetComponent<ForItemBar>().pos11 = 2;
        }
        if (name == "ButtomForItemBar 3")
        {
            itemBar.GetComponent<ForItemBar>().pos11 = 3;
        }
        if (name == "ButtomForItemBar 4")
        {
            itemBar.GetComponent<ForItemBar>().pos11 = 4;
        }
        if (name == "ButtomForItemBar 5")
        {
            itemBar.GetComponent<ForItemBar>().pos11 = 5;
        }
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        
    }
}
