/*
 * A block in the phone's craft list. On Start it parents itself under the telephone and registers
 * as the list's last block, and also as first when it is the lever block. Each fixed step it snaps
 * beside the phone, or parks off-screen in the notes menu, and scrolls with the mouse wheel when
 * more than three blocks exist.
 */
using UnityEngine;

public class ForCraftBlocks : MonoBehaviour
{
    private GameObject phone;
    private Rigidbody2D RB;
    private float speed = 50*0.8f;
    private float ScrollWheel;
    // Start is called before the first frame update
    void Start()
    {
        phone = GameObject.Find("Telephone");
        if(name == "Block(Рычаг)(Clone)")
        {
            // Only the lever clone is registered as first; its y bounds scrolling down.
            phone.GetComponent<ForTelephone>().first = gameObject;
        }
        RB = GetComponent<Rigidbody2D>();
        // Each newly started block overwrites last, so last is the most recently created one.
        phone.GetComponent<ForTelephone>().last = gameObject;
        gameObject.transform.SetParent(phone.transform);
    }

    void Update()
    {
        // Wheel input is summed every frame and consumed in FixedUpdate; the sign is flipped so
        // scrolling down is positive.
        ScrollWheel += Input.GetAxis("Mouse ScrollWheel") * -1;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if(phone.GetComponent<ForTelephone>().NowMenu == 1)
        {
            // NowMenu 1 is the notes menu; the block parks at x -17.4 and drops any pending
            // scroll.
            transform.position = new Vector2(-17.4f, transform.position.y);
            ScrollWheel = 0;
            return;
        }
        transform.position = new Vector2(phone.transform.position.x + 1.11f, transform.position.y);
        if (phone.GetComponent<ForTelephone>().cntBlocks > 3)
        {
            // Scrolling up is allowed only while the last block is at or below 2.105254, and
            // scrolling down only while the first is at or above 9.105255, the y where the
            // telephone spawns the first block.
            if (ScrollWheel > 0)
            {
                if (phone.GetComponent<ForTelephone>().last.transform.position.y <= 2.105254f)
                {
                    RB.MovePosition(RB.position + speed * Vector2.up * Time.deltaTime);
                }
            }
            if (ScrollWheel < 0)
            {
                if (phone.GetComponent<ForTelephone>().first.transform.position.y >= 9.105255f)
                {
                    RB.MovePosition(RB.position + speed * Vector2.up * Time.deltaTime * -1);
                }
            }
        }
        // Input is cleared every step, so a scroll moves the list by one step's worth.
        ScrollWheel = 0;
    }
}
