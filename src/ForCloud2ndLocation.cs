using UnityEngine;

public class ForCloud2ndLocation : MonoBehaviour
{
    private Rigidbody2D cloud;
    private float speed = 0.6f;
    // Start is called before the first frame update
    void Start()
    {
        cloud = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Drifts right at 0.6 units/s. Spawned at x = 55, it lives about (97.5 − 55) / 0.6 ≈ 71 s.
        cloud.MovePosition(cloud.position + Vector2.right * 1f * speed * Time.deltaTime);
        if(transform.position.x > 97.5f)
        {
            Destroy(gameObject);
        }
    }
}
