using UnityEngine;

public class ForCraftPlace : MonoBehaviour
{
    /// <summary>
    /// True between the pointer entering and leaving this collider. ForCraftMenu reads it.
    /// </summary>
    public bool IN;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnMouseEnter()
    {
        IN = true;
    }
    private void OnMouseExit()
    {
        IN= false;
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        
    }
}
