/*
 * Holds two public integers and three methods with empty bodies, so calling any of them changes
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gamePlaySc : MonoBehaviour
{
    public int shanse2Bare_run,shanse2Bare_Shoot;


    void Start()
    {
    }

    public void show_panelShans2SHoot()
    {
       
    }
    public void off_panelShans2SHoot()
    {
    }

}
