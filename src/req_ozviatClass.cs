using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chat row for a join request to a private group; heartList fills it and wires its two buttons.
/// </summary>
public class req_ozviatClass : MonoBehaviour
{
    public Text txt_UserName;
    public Button btn_allow_join;
    public Button btn_reject_join;

    public string code_USER_cls;
    public int help_Req_counter_cls;
    public string time_heart2;
}
