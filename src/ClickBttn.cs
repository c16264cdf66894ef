using UnityEngine;

/// <summary>
/// Press feedback: shrinks the object to 97.5% while held and restores full size on release.
/// </summary>
public class ClickBttn : MonoBehaviour
{
    public void OnMouseDown()
    {
        transform.localScale = new Vector3(0.975f, 0.975f, 0.975f);
    }

    public void OnMouseUp()
    {
        transform.localScale = new Vector3(1f, 1f, 1f);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
