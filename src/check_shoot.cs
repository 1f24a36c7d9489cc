/*
 * Polls each frame and, once Shoot.share reports a shot, hides the shoot-tutorial hand and its
 * button through gamePlay_Eg_stp.
 */
using UnityEngine;
using ArabicSupport;

using UnityEngine.UI;

using UnityEngine.SceneManagement;

using DG.Tweening;



public class check_shoot : MonoBehaviour
{






    public gamePlay_Eg_stp gamePlay_Eg_stp_in_check_shoot;

    // Start is called before the first frame update
    void Start()
    {

    }
    private void Update()
    {
        if (Shoot.share.shootZadeSHod == true)
        {
            gamePlay_Eg_stp_in_check_shoot.closeAmoozesh_shoot_anim();
        }
    }




}
