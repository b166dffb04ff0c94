/*
 * Opens and closes the phone with the C key by moving it between the camera's x and a parked x,
 * and flips the player's CheckPhone flag with each toggle. It follows the camera's y every step.
 * When Lever1 is 1 it spawns the lever craft block once.
 */
using UnityEngine;

public class ForTelephone : MonoBehaviour
{
    public GameObject came;
    public int NowMenu;
    public GameObject Lever;
    public GameObject first;
    public GameObject last;
    public int cntBlocks;
    public int Lever1;
    private bool checkPressC = false;
    /// <summary>
    /// Parked position: 30 - 47.4 = -17.4, the same x used to hide menus.
    /// </summary>
    private float posX = 30+-47.4f;
    private float nextY = 9.105255f;
    // Start is called before the first frame update
    void Start()
    {
        NowMenu = 1;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (Input.GetKey(KeyCode.C))
        {
            // checkPressC makes one toggle per key press; it resets only after C is released.
            if (checkPressC == false)
            {
                // A posX equal to the camera's x means the phone is shown, so the toggle parks it;
                // otherwise it moves to the camera.
                if(posX == came.transform.position.x)
                {
                    posX =30+- 47.4f;
                }
                else
                {
                    posX = came.transform.position.x;
                }
                checkPressC = true;
                GameObject.Find("GG").GetComponent<Player>().CheckPhone = !GameObject.Find("GG").GetComponent<Player>().CheckPhone;
            }
        }
        
        if (!Input.GetKey(KeyCode.C))
        {
            checkPressC = false;
        }
        transform.position = new Vector2(posX, came.transform.position.y);

        // Lever1 is set to 1 by the bag pickup; moving it to 2 makes the spawn happen once and
        // cntBlocks feeds the scroll check in ForCraftBlocks.
        if(Lever1 == 1)
        {
            Instantiate(Lever, new Vector2(transform.position.x, nextY), Quaternion.identity);
            ++cntBlocks;
            Lever1 = 2;
        }
    }
}
