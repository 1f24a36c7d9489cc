using UnityEngine;

/// <summary>
/// Holds a list of action objects set in the Inspector; this class has no behaviour of its own.
/// </summary>
public class uzi_Action : MonoBehaviour
{
    public GameObject[] action;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
