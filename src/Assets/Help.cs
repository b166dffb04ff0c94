/*
 * Moves its Rigidbody2D right at 5 units per second with MovePosition on each fixed step.
 */
using UnityEngine;
public class Help: MonoBehaviour
{
    private Rigidbody2D rb;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void OnMouseDown()
    {
    }
    void FixedUpdate()
    {
        rb.MovePosition(rb.position + Vector2.right * 5f * Time.deltaTime);
    }
}
