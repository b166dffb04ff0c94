/*
 * When this object is clicked while the player is more than one unit away horizontally, switches
 * the player into walk-to-object mode toward this object's x, with a stop distance chosen by the
 * object's name.
 */
using UnityEngine;

public class ClickCome : MonoBehaviour
{
    private GameObject GG;
    private float speed = 6*1.5f;
    // Start is called before the first frame update
    void Start()
    {
        GG = GameObject.Find("GG");
    }
    /// <summary>
    /// Names not matched here leave the player's previous distCome unchanged.
    /// </summary>
    void CheckDist(string name)
    {
        if (name == "StrokeBag")
        {
            GameObject.Find("GG").GetComponent<Player>().distCome = 1.5f;
        }
        if (name == "StrokeStone")
        {
            GameObject.Find("GG").GetComponent<Player>().distCome = 2.5f;
        }
        if (name == "StrokeDoorPortnogo")
        {
            GameObject.Find("GG").GetComponent<Player>().distCome = 0.1f;
        }
    }
    private void OnMouseDown()
    {
        // Absolute horizontal distance; only x is compared.
        float dist = GG.transform.position.x - transform.position.x;
        if (dist < 0)
        {
            dist *= -1;
        }
        // Within one unit the click does nothing.
        if (dist > 1)
        {
            CheckDist(name);
            GameObject.Find("GG").GetComponent<Player>().chechClickForMove = true;
            GameObject.Find("GG").GetComponent<Player>().checkForMove = false;
            GameObject.Find("GG").GetComponent<Player>().posClickObj = transform.position.x;
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
    }
}
