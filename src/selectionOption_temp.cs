/*
 * Handles a card click on the chest screen. The card on this object is shown only while the pick
 * count is under the limit and the shared ejaze_click_cart flag is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectionOption_temp : MonoBehaviour {


    public new_sandoogh new_sandoogh_in_selectionOption;

    public void btn_SelectOption_new() {

        // With a limit of 3, picks 0, 1 and 2 pass, and a fourth click only logs.
        if (new_sandoogh_in_selectionOption.tedad_entekhabeCard_count < new_sandoogh_in_selectionOption.tedad_entekhabeCard_sandoogh_pro && new_sandoogh.ejaze_click_cart == true) {
            new_sandoogh_in_selectionOption.card_sandoogh_show(GetComponent<OptionClass>());
            new_sandoogh_in_selectionOption.tedad_entekhabeCard_count += 1;
        }
        else {
            print("etmam entekhab card....namayesh efect mord nazar");
        }
    }



}
