/*
 * Holds the sender name text and claim button of one inbox gift row.
 */
using UnityEngine;
using UnityEngine.UI;  //---- for access to ui.Text
using Backtory.Analytics;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class heartInboxClass : MonoBehaviour 
{
    public Text name_user_helped;
    public Button btn_get;
}
