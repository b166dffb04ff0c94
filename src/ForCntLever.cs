/*
 * Draws the current wood count from OurResources as digit sprites, then places the slash and the
 * needed-count object after them. It rebuilds only when the count differs from the last one drawn.
 */
using UnityEngine;

public class ForCntLever : MonoBehaviour
{
    public GameObject slash;
    public GameObject needCntWood;
    private GameObject came;
    private GameObject words;
    /// <summary>
    /// Starts at -1 so the first step differs from any non-negative count and draws it.
    /// </summary>
    private int lastCntWood = -1;
    /// <summary>
    /// One slot per drawn digit, up to ten.
    /// </summary>
    private GameObject[] nowCntWood = new GameObject[10];
    private float posx;
    private float plus = 0.75f;
    // Start is called before the first frame update
    void Start()
    {
        came = GameObject.Find("Main Camera");
        words = GameObject.Find("Words");
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        int wood = came.GetComponent<OurResources>().wood;
        if (lastCntWood != wood)
        {
            posx = 0;
            int t = lastCntWood;
            int i = 0;
            // Destroys one sprite per digit of the previous count; the i == 0 && t == 0 case
            // covers 0, which has one digit. Example: 120 runs for t = 120, 12, 1, three destroys,
            // and -1 runs none.
            while (t > 0 || (i == 0 && t == 0))
            {
                Debug.Log(t);
                Destroy(nowCntWood[i]);
                nowCntWood[i] = null;
                ++i;
                t /= 10;
            }
            string now = wood.ToString();
            i = 0;
            while (i < now.Length)
            {
                for (int j = 0; j < 10; j++)
                {
                    // Matches the character against the NUM table; the sprite comes from sim at
                    // index j + 33.
                    if (now[i] == words.GetComponent<CreateWords>().NUM[j])
                    {
                        nowCntWood[i] = Instantiate(words.GetComponent<CreateWords>().sim[j + 33], new Vector3(transform.position.x + posx, transform.position.y, 0), Quaternion.identity, gameObject.transform);
                        posx += plus;
                    }
                }
                ++i;
            }
            // Each digit advanced posx by 0.75, so for wood 12 the slash sits at 1.5 and
            // needCntWood at 2.25.
            slash.transform.localPosition = new Vector2(posx, slash.transform.localPosition.y);
            posx += plus;
            needCntWood.transform.localPosition = new Vector2(posx, needCntWood.transform.localPosition.y);
            lastCntWood = wood;
        }
    }
}
