/*
 * A bag that gives its wood once: a click moves give from 0 to 1, and the first fixed step with
 * the player within 1.5 units then pays out, shows the info popup, sets give to 2 and raises the
 * telephone's Lever1 flag.
 */
using UnityEngine;

public class ForBagInCove : MonoBehaviour
{
    public GameObject came;
    public int give = 0;
    private int wood = 1;
    private float posInfX;
    private float posInfY = 10.3f;
    public GameObject[] info = new GameObject[1];
    void Start()
    {
        came = GameObject.Find("Main Camera");
    }
    private void OnMouseDown()
    {
        if (give == 0)
        {
            give++;
        }
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        posInfX = came.transform.position.x - 6.6f;
        if ((Mathf.Abs(GameObject.Find("GG").transform.position.x - transform.position.x) <= 1.5f) && give == 1)
        {
            // Runs once for the single info entry; posInfY drops 0.6 per popup so several would
            // stack downward.
            for(int i = 0;i < 1; ++i)
            {
                Instantiate(info[i], new Vector3(posInfX, posInfY, 0), Quaternion.identity);
                posInfY -= 0.6f;
            }
            came.GetComponent<OurResources>().wood += wood;
            // Cleared after payout, so the bag's amount is spent.
            wood = 0;
            give = 2;
            GameObject.Find("Telephone").GetComponent<ForTelephone>().Lever1 = 1;
        }
    }
}
