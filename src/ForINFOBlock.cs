/*
 * An info popup that tracks the camera at x - 6.6 for five seconds, then rises at 2 units per
 * second and destroys itself at y 13.
 */
using UnityEngine;

public class ForINFOBlock : MonoBehaviour
{
    private bool del = false;
    private GameObject came;
    private void Delete()
    {
        del = true;
    }
    // Start is called before the first frame update
    void Start()
    {
        came = GameObject.Find("Main Camera");
        // After five seconds the popup stops following the camera and starts rising.
        Invoke("Delete", 5);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Checked before moving, so the popup is removed on the step after it reaches 13.
        if(transform.position.y >= 13)
        {
            Destroy(gameObject);
        }
        if (del == false)
        {
            transform.position = new Vector2(came.transform.position.x-6.6f, transform.position.y);
            
        }
        else
        {
            gameObject.GetComponent<Rigidbody2D>().MovePosition(gameObject.GetComponent<Rigidbody2D>().position + Vector2.up * 2 * Time.deltaTime);
        }
    }
}
