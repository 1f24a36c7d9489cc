/*
 * UI references for one message row: sender, text, time and report button.
 */
using UnityEngine;
using UnityEngine.UI;

public class MsgClass : MonoBehaviour {
    public Text txt_UserName;
    public Text txt_Msg;
    public Text txt_MsgTime;
    public Button btn_report;
}
