/*
 * Keeps the craft menu panel beside the phone, parks it off-screen while the notes menu is open,
 * and scrolls it with the mouse wheel only while the pointer is over CraftPlace.
 */
using UnityEngine;

public class ForCraftMenu : MonoBehaviour
{
    private Rigidbody2D RB;
    private float speed = 50*0.8f;
    public GameObject phone;
    private float ScrollWheel;
    // Start is called before the first frame update
    void Start()
    {
        RB = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // Accumulated per frame and inverted so scrolling down is positive; FixedUpdate consumes
        // and resets it.
        ScrollWheel += Input.GetAxis("Mouse ScrollWheel") * -1;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (GameObject.Find("Telephone").GetComponent<ForTelephone>().NowMenu == 1)
        {
            // Same off-screen x as the telephone's hidden position.
            transform.position = new Vector2(-17.4f, transform.position.y);
            ScrollWheel = 0;
            return;
        }
        // z of -2 puts the panel in front of other sprites.
        transform.position = new Vector3(phone.transform.position.x + 7.112f, transform.position.y, -2);
        // IN is set by CraftPlace's mouse enter and exit events.
        if (GameObject.Find("CraftPlace").GetComponent<ForCraftPlace>().IN)
        {
            if (ScrollWheel > 0)
            {
                // y is kept between 3.15 and 17.15, checked before each move, so one step may
                // overshoot slightly.
                if (transform.position.y < 17.15f)
                {
                    RB.MovePosition(RB.position + speed * Vector2.up * Time.deltaTime);
                }
            }
            if (ScrollWheel < 0)
            {
                if (transform.position.y > 3.15f)
                {
                    RB.MovePosition(RB.position + speed * Vector2.up * Time.deltaTime * -1);
                }
            }
        }

        ScrollWheel = 0;
    }
}
