using UnityEngine;
public class ForDoorPortnogo : MonoBehaviour
{
    public GameObject BLACK;
    public GameObject GG;
    public GameObject Came;
    bool now = false;
    bool now1 = false;
    int T = 0;
    float IN = 221f;
    void Start()
    {
        Color color = new Color(0,0,0,0);
        BLACK.GetComponent<SpriteRenderer>().color = color;
    }

    void OnMouseDown()
    {
        now = true;
    }
    void FixedUpdate()
    {
        if (now)
        {
            if (GG.transform.position.x - transform.position.x <= 0.2f && GG.transform.position.x - transform.position.x > -0.2f)
            {
                if (BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T == 2)
                {
                    Color color = new Color(0, 0, 0, BLACK.GetComponent<SpriteRenderer>().color.a + 0.1f);
                    BLACK.GetComponent<SpriteRenderer>().color = color;
                    T = 0;
                }
                if (BLACK.GetComponent<SpriteRenderer>().color.a > 1)
                {
                    now = false;
                    now1 = true;
                    T = 0;
                    GG.transform.position = new Vector2(IN, GG.transform.position.y);
                    Came.transform.position = new Vector3(Came.GetComponent<Came>().rloc[3],Came.transform.position.y, -10f);
                    Came.GetComponent<Came>().nowLocation = 3;
                }
                else if (BLACK.GetComponent<SpriteRenderer>().color.a < 1 && T < 2)
                {
                    T++;
                }
                
            }
        }
        if (now1)
        {
            if (BLACK.GetComponent<SpriteRenderer>().color.a > 0 && T == 2)
            {
                Color color = new Color(0, 0, 0, BLACK.GetComponent<SpriteRenderer>().color.a - 0.1f);
                BLACK.GetComponent<SpriteRenderer>().color = color;
                T = 0;
            }
            if (BLACK.GetComponent<SpriteRenderer>().color.a < 0)
            {

                now1 = false;
                T = 0;
            }
            else if (BLACK.GetComponent<SpriteRenderer>().color.a > 0 && T < 2)
            {
                T++;
            }
        }  
    }
}
