/*
 * Walks the player along x. FixedUpdate moves the Rigidbody2D toward a clicked object
 * (posClickObj, stopping within distCome) or toward a walk target WTW (stopping within 0.1). Click
 * movement takes priority, and CheckPhone freezes both. In location 3, a target on the other level
 * makes the player detour to x 236.33, play an up or down animation, switch floor after two
 * seconds and then continue to WTW1. flip keeps the sprite facing the direction of travel.
 */
using UnityEngine;
public class Player : MonoBehaviour
{
    public Rigidbody2D gg;
    public GameObject Came;
    public bool check = true;
    private Animator anim;
    private float speed = 9.0f;
    private bool facerRg = true;
    public bool chechClickForMove;
    public float posClickObj;
    public float distCome;
    /// <summary>
    /// Either 1 or 2; it picks which walking branch runs and changes only in FinishUp and
    /// FinishDown.
    /// </summary>
    private int floor = 1;
    public bool checkForMove;
    /// <summary>
    /// WTW is the current walk target; WTW1 is the destination the player resumes toward after
    /// reaching x 236.33.
    /// </summary>
    public float WTW;
    public float WTW1;
    public bool CheckPhone = false;
    /// <summary>
    /// Compared with 5.69 in location 3: above it sends a floor 1 player up, and at or below it
    /// sends a floor 2 player down.
    /// </summary>
    public float hight;
    bool checkForUp;
    bool checkForDown;
    public int CountWater = 10;
    public bool pressItemBar;
    /// <summary>
    /// Entry x per location: rPFMONL places the player at lPosLoc[n] on entering location n moving
    /// right, and lPFMONL places it at rPosLoc[n] moving left. Example: going right from location 1
    /// lands at lPosLoc[2] = 115.34.
    /// </summary>
    public float[] lPosLoc = new float[100];
    public float[] rPosLoc = new float[100];
    void Start()
    {
        gg = GetComponent<Rigidbody2D>();
        anim = gg.GetComponent<Animator>();
        rPosLoc[0] = 36.65f; 
        lPosLoc[1] = 58.28f;
        rPosLoc[1] = 93.56f;
        lPosLoc[2] = 115.34f;
        rPosLoc[2] = 208.47f;
        lPosLoc[3] = 221.19f;
    }

    void OnMouseDown()
    {
    }   
    /// <summary>
    /// Runs by Invoke two seconds after the up animation starts; it snaps y to the floor 2 height
    /// and clears checkForUp, which ends the detour.
    /// </summary>
    void FinishUp()
    {
        anim.SetBool("up",false);
        transform.position = new Vector2(transform.position.x, 7.48f );
        checkForUp = false;
        floor = 2;
    }
    /// <summary>
    /// Mirror of FinishUp that returns the player to the floor 1 height.
    /// </summary>
    void FinishDown()
    {
        anim.SetBool("down",false);
        transform.position = new Vector2(transform.position.x, 2.534785f);
        checkForDown = false;
        floor = 1;
    }
    void FixedUpdate()
    {
        // Whenever the player stands within 0.1 of x 236.33, this block starts any pending level
        // change and resets WTW to WTW1 with walking re-enabled, so code that sets a destination
        // must set WTW1 as well.
        if(transform.position.x - 236.33f >= -0.1f && transform.position.x - 236.33f <= 0.1f)
        {
            if(checkForUp){
                anim.SetBool("up",true);
                Invoke("FinishUp", 2f);
            }
            else if(checkForDown){
                anim.SetBool("down",true);
                Invoke("FinishDown", 2f);
            }
            WTW = WTW1;
            checkForMove = true;
        } 
        // CheckPhone cancels both movement modes and hides the ITEM-BAR sprite; the bar reappears
        // on the first step where it is false.
        if(CheckPhone)
        {
            chechClickForMove = false;
            checkForMove = false;
            GameObject.Find("ITEM-BAR").GetComponent<SpriteRenderer>().enabled = false;
            anim.SetFloat("speed1", 0);
        }  
        else
        {
            GameObject.Find("ITEM-BAR").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Checked first, so click movement overrides WTW walking while chechClickForMove is set.
        if(chechClickForMove && !CheckPhone)
        {
            if((posClickObj - transform.position.x >= distCome * -1) && (posClickObj - transform.position.x <= distCome))
            {
                anim.SetFloat("speed1",0);
                chechClickForMove = false;
            }
            else if(posClickObj - transform.position.x  < 0)
            {
                float move = -1f;
                anim.SetFloat("speed1",Mathf.Abs(move));
                gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);
                // flip runs only when the movement direction disagrees with facerRg, so facing
                // changes once per reversal.
                if((move > 0 && !facerRg) || (move< 0 && facerRg))
                {
                    flip();
                }
            }
            else{
                float move = 1f;
                anim.SetFloat("speed1",Mathf.Abs(move));
                gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);
                if((move > 0 && !facerRg) || (move< 0 && facerRg))
                {
                    flip();
                }
            }
        }
        else if(checkForMove  && !CheckPhone && floor == 1)
        {
            float dist = WTW - transform.position.x;
            if((dist <= 0.1f && dist >= -0.1f))
            {
                checkForMove = false;
                anim.SetFloat("speed1",0);
            }
            else 
            {   
                // Going up: the player walks to 236.33 and stops. On the next step the top block
                // starts the animation and restores WTW1, but checkForUp sends WTW back to 236.33
                // here, so the player waits. After FinishUp, floor is 2 and the floor 2 branch
                // walks on to WTW1.
                if((Came.GetComponent<Came>().nowLocation == 3 && hight > 5.69f) || checkForUp)
                {
                    WTW = 236.33f;
                    checkForUp = true;
                    dist = WTW - transform.position.x;
                    if((dist <= 0.1f && dist >= -0.1f))
                    {
                        checkForMove = false;
                        anim.SetFloat("speed1",0);
                    }
                    else 
                    {
                        if(dist < 0)
                        {
                            float move = -1f;
                            anim.SetFloat("speed1",Mathf.Abs(move));
                            gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);

                            if((move > 0 && !facerRg) || (move< 0 && facerRg))
                            {
                                flip();
                            }
                        }
                        else
                        {
                            float move = 1f;
                            anim.SetFloat("speed1",Mathf.Abs(move));
                            gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);
                            if((move > 0 && !facerRg) || (move < 0 && facerRg))
                            {
                                flip();
                            }
                        }
                    }

                }
                else
                {
                    if(dist < 0)
                    {
                        float move = -1f;
                        anim.SetFloat("speed1",Mathf.Abs(move));
                        // At the default 0.02 s fixed step each call moves 9 × 0.02 = 0.18 units,
                        // less than the 0.2-wide window around WTW, so the player cannot step over
                        // the target.
                        gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);

                        if((move > 0 && !facerRg) || (move< 0 && facerRg))
                        {
                            flip();
                        }
                    }
                    else
                    {
                        float move = 1f;
                        anim.SetFloat("speed1",Mathf.Abs(move));
                        gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);
                        if((move > 0 && !facerRg) || (move < 0 && facerRg))
                        {
                            flip();
                        }
                    }
                }
                
            }
        }
        else if(checkForMove && !CheckPhone && floor == 2)
        {
            float dist = WTW - transform.position.x;
            if((dist <= 0.1f && dist >= -0.1f))
            {
                checkForMove = false;
                anim.SetFloat("speed1",0);
            }
            else 
            {   
                // The same detour going down; hight at or below 5.69 selects it, and FinishDown
                // ends it by setting floor back to 1.
                if((Came.GetComponent<Came>().nowLocation == 3 && hight <= 5.69f) || checkForDown)
                {
                    WTW = 236.33f;
                    checkForDown = true;
                    dist = WTW - transform.position.x;
                    if((dist <= 0.1f && dist >= -0.1f))
                    {
                        checkForMove = false;
                        anim.SetFloat("speed1",0);
                    }
                    else 
                    {
                        if(dist < 0)
                        {
                            float move = -1f;
                            anim.SetFloat("speed1",Mathf.Abs(move));
                            gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);

                            if((move > 0 && !facerRg) || (move< 0 && facerRg))
                            {
                                flip();
                            }
                        }
                        else
                        {
                            float move = 1f;
                            anim.SetFloat("speed1",Mathf.Abs(move));
                            gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);
                            if((move > 0 && !facerRg) || (move < 0 && facerRg))
                            {
                                flip();
                            }
                        }

                    }

                }
                else
                {
                    if(dist < 0)
                    {
                        float move = -1f;
                        anim.SetFloat("speed1",Mathf.Abs(move));
                        gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);

                        if((move > 0 && !facerRg) || (move< 0 && facerRg))
                        {
                            flip();
                        }
                    }
                    else
                    {
                        float move = 1f;
                        anim.SetFloat("speed1",Mathf.Abs(move));
                        gg.MovePosition(gg.position + Vector2.right * move * speed * Time.deltaTime);
                        if((move > 0 && !facerRg) || (move < 0 && facerRg))
                        {
                            flip();
                        }
                    }
                }
                    
                
            }
        }
    }
    /// <summary>
    /// Toggles facerRg and mirrors the sprite by negating the x scale, keeping the other axes.
    /// </summary>
    private void flip()
    {
        facerRg = !facerRg;
        transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
    }
}
