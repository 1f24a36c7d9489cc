using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds one image reference and no behaviour.
/// </summary>
public class moarefi_Eg_stp : MonoBehaviour
{
    //declaration of define Class
    public Image img_;

    //End declaration of define Class
}
