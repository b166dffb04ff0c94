/*
 * Phone icons named Craft and Notes: a click selects the menu on the telephone (0 craft, 1 notes)
 * and shows the pressed shadow sprite, and push restores the normal shadow 0.1 seconds later.
 */
using UnityEngine;

public class ForIcoOnTel : MonoBehaviour
{
    public GameObject phone;
    void Start()
    {
        
    }
    /// <summary>
    /// Undoes the shadow swap made in OnMouseDown; other names do nothing.
    /// </summary>
    public void push()
    {
        if (gameObject.name == "Craft")
        {
            GameObject.Find("ShadowCraft1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ShadowCraft").GetComponent<SpriteRenderer>().enabled = true;
        }
        else if (gameObject.name == "Notes")
        {
            GameObject.Find("ShadowNotes1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ShadowNotes").GetComponent<SpriteRenderer>().enabled = true;
        }
    }
    private void OnMouseDown()
    {
        if (gameObject.name == "Craft")
        {
            // NowMenu 0 lets craft blocks and the craft menu show; 1 parks them off-screen.
            phone.GetComponent<ForTelephone>().NowMenu = 0;
            GameObject.Find("ShadowCraft").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ShadowCraft1").GetComponent<SpriteRenderer>().enabled = true;
        }
        else if (gameObject.name == "Notes")
        {
            phone.GetComponent<ForTelephone>().NowMenu = 1;
            GameObject.Find("ShadowNotes").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ShadowNotes1").GetComponent<SpriteRenderer>().enabled = true;
        }
        
        // Runs even for other names, where push then changes nothing.
        Invoke("push", 0.1f);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
