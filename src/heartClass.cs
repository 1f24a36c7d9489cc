/*
 * Holds one help-request row in chat: its widgets, plus the requester's code, request count and
 * the time string that identifies the request.
 */
using UnityEngine;
using UnityEngine.UI;  //---- for access to ui.Text
using Backtory.Analytics;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class heartClass : MonoBehaviour 
{
    public Text txt_UserName;
    public Text txt_help_Req_counter;
    public Slider Progress_Bar;
    public Button btn_Help;

    public string code_USER_cls;
    public int help_Req_counter_cls;
    public string time_heart2;

    /// <summary>
    /// heartList sets these fields directly after Instantiate rather than calling this constructor.
    /// </summary>
    public heartClass(string code_USER_cls_in, int help_Req_counter_cls_in, string time_heart_cls_in)
    {
        code_USER_cls = code_USER_cls_in;
        help_Req_counter_cls = help_Req_counter_cls_in;
        time_heart2 = time_heart_cls_in;
    }
}
