/*
 * While the phone is open, hides the item bar's selection stroke and lever sprites after
 * remembering whether each was shown, and restores those states once the phone closes.
 */
using UnityEngine;

public class ForItemBar : MonoBehaviour
{
    // Start is called before the first frame update
    private bool hidden = false;
    /// <summary>
    /// Saved state, so a stroke hidden before the phone opened stays hidden after it closes.
    /// </summary>
    private bool strokeEnabled;
    /// <summary>
    /// Selected slot, 1 to 5, written by the item bar buttons; -1 means none yet.
    /// </summary>
    public int pos11 = -1;
    private bool shown = true;
    private bool leverEnabled = true;
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (GameObject.Find("GG").GetComponent<Player>().CheckPhone == true)
        {
            // hidden makes the capture happen once per opening; capturing again would record the
            // already hidden state.
            if (hidden == false)
            {
                strokeEnabled = GameObject.Find("Слой 11").GetComponent<SpriteRenderer>().enabled;
                GameObject.Find("Слой 11").GetComponent<SpriteRenderer>().enabled = false;
                leverEnabled = GameObject.Find("LEVER").GetComponent<SpriteRenderer>().enabled;
                GameObject.Find("LEVER").GetComponent<SpriteRenderer>().enabled = false;
                hidden = true;
                shown = false;
            }
        }
        else if (shown == false && GameObject.Find("GG").GetComponent<Player>().CheckPhone == false)
        {
            // shown makes the restore happen once per closing.
            GameObject.Find("Слой 11").GetComponent<SpriteRenderer>().enabled = strokeEnabled;
            GameObject.Find("LEVER").GetComponent<SpriteRenderer>().enabled = leverEnabled;
            shown = true;
            hidden = false;
        }
    }
}
