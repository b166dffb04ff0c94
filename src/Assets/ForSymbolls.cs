/*
 * Has empty Start and FixedUpdate methods, so the component does nothing.
 */
using UnityEngine;
public class ForSymbolls : MonoBehaviour
{
    void Start()
    {
    }

    void FixedUpdate()
    {
        
    }
}
