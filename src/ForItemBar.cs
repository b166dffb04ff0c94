using UnityEngine;

public class ForItemBar : MonoBehaviour
{
    // Start is called before the first frame update
    private bool ch = false;
    private bool Sl11;
    public int pos11 = -1;
    private bool ch1 = true;
    private bool Lever = true;
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (GameObject.Find("GG").GetComponent<Player>().CheckPhone == true)
        {
            if (ch == false)
            {
                Sl11 = GameObject.Find("Слой 11").GetComponent<SpriteRenderer>().enabled;
                GameObject.Find("Слой 11").GetComponent<SpriteRenderer>().enabled = false;
                Lever = GameObject.Find("LEVER").GetComponent<SpriteRenderer>().enabled;
                GameObject.Find("LEVER").GetComponent<SpriteRenderer>().enabled = false;
                ch = true;
                ch1 = false;
            }
        }
        else if (ch1 == false && GameObject.Find("GG").GetComponent<Player>().CheckPhone == false)
        {
            GameObject.Find("Слой 11").GetComponent<SpriteRenderer>().enabled = Sl11;
            GameObject.Find("LEVER").GetComponent<SpriteRenderer>().enabled = Lever;
            ch1 = true;
            ch = false;
        }
    }
}
