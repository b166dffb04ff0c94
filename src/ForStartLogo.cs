/*
 * Waits three seconds, then fades this sprite toward black by 0.1 alpha every third frame, and
 * loads SampleScene once the alpha exceeds 1.5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ForStartLogo : MonoBehaviour
{
    private bool next = false;
    private int T = 0;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("NextScene", 3f);
    }
    private void NextScene()
    {
        next = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (next == true)
        {
            // T counts frames; alpha rises only when T reaches 2, then T restarts.
            if (GetComponent<SpriteRenderer>().color.a < 1.5f && T == 2)
            {
                Color color = new Color(0f, 0f, 0f, GetComponent<SpriteRenderer>().color.a + 0.1f);
                GetComponent<SpriteRenderer>().color = color;
                T = 0;
            }
            else if (GetComponent<SpriteRenderer>().color.a < 1.5f && T < 2)
            {
                ++T;
            }
        }
        // The threshold is 1.5, not 1, so the fade keeps stepping past full opacity before the
        // load.
        if(GetComponent<SpriteRenderer>().color.a > 1.5f)
        {
            SceneManager.LoadScene("SampleScene");
        }
    }
}
