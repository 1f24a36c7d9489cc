using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it changes nothing.
/// </summary>
public class new_option_Gen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
