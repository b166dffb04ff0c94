using UnityEngine;

public class ForCntLever : MonoBehaviour
{
    public GameObject slash;
    public GameObject needCntWood;
    private GameObject came;
    private GameObject word;
    private int lastCntWood = -1;
    private GameObject[] nowCntWood = new GameObject[10];
    private float posx;
    private float plus = 0.75f;
    // Start is called before the first frame update
    void Start()
    {
        came = GameObject.Find("Main Camera");
        word = GameObject.Find("Words");
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        int woody = came.GetComponent<OurResources>().wood;
        if (lastCntWood != woody)
        {
            posx = 0;
            int t = lastCntWood;
            int gg = 0;
            while (t > 0 || (gg == 0 && t == 0))
            {
                Debug.Log(t);
                Destroy(nowCntWood[gg]);
                nowCntWood[gg] = null;
                ++gg;
                t /= 10;
            }
            string now = woody.ToString();
            gg = 0;
            while (gg < now.Length)
            {
                for (int j = 0; j < 10; j++)
                {
                    if (now[gg] == word.GetComponent<CreateWords>().NUM[j])
                    {
                        nowCntWood[gg] = Instantiate(word.GetComponent<CreateWords>().sim[j + 33], new Vector3(transform.position.x + posx, transform.position.y, 0), Quaternion.identity, gameObject.transform);
                        posx += plus;
                    }
                }
                ++gg;
            }
            slash.transform.localPosition = new Vector2(posx, slash.transform.localPosition.y);
            posx += plus;
            needCntWood.transform.localPosition = new Vector2(posx, needCntWood.transform.localPosition.y);
            lastCntWood = woody;
        }
    }
}
