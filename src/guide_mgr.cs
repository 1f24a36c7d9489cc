/*
 * Shows the group battle description object; nothing here hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class guide_mgr : MonoBehaviour {

    public GameObject GrpBattle_disc;

    public void show_1_GrpBattle_disc() {
        GrpBattle_disc.SetActive(true);
    }







}
