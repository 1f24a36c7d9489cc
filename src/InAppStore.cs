/*
 * Drives in-app purchases through MyketInAppBilling.StoreHandler and turns each successful
 * purchase into in-game rewards. Start initializes the billing service. BuyProduct,
 * BuyProduct_pack_offer and CheckInventory store the requested index in selectedProductIndex and
 * hand this class's callbacks to the store handler, which calls them back later.
 * OnPurchasedSuccessfully switches on the product index to add coins, gems and three option
 * counters to the shared OptionGen.itemOfOption_temp table. It then pushes options to the server,
 * updates the btn_Handeler UI and posts purchase records through group_mgr. Failure callbacks
 * retry on code 12 with the stored index, and purchase failures are also prepended to txtResult.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// The reward paths dereference btnHandler_in_InAppStore, group_mgr_in_InAppStore and
/// OptionGen.itemOfOption_temp directly. The pack paths also use timerHeartInfinity_in_InAppStore
/// and sale_mgr_in_InAppStore, so each of these must be assigned before a purchase completes.
/// </summary>
public class InAppStore : MonoBehaviour
{
    /// <summary>
    /// Status log: every message is prepended, so the newest line is on top and the text grows with
    /// each event.
    /// </summary>
    public Text txtResult;
    public OptionGen OptionGen_in_total;
    public btn_Handeler btnHandler_in_InAppStore;
    public group_mgr group_mgr_in_InAppStore;
    public timerHeartInfinity timerHeartInfinity_in_InAppStore;
    public sale_mgr sale_mgr_in_InAppStore;
    /// <summary>
    /// Holds the last index passed to a purchase or inventory request. The code-12 retry in each
    /// failure callback reissues its request with this value, so a second request made before the
    /// first one fails changes what gets retried.
    /// </summary>
    private int selectedProductIndex = 0; // Index of the product that the user selected
    /// <summary>
    /// Scratch holder for one option counter while it is read, increased and written back. It is a
    /// field rather than a local and is reused by every option block in turn.
    /// </summary>
    private long optionValue;

    public AudioClip[] clips;
    public AudioMixerGroup output;

    /// <summary>
    /// Gate for the success sound. It starts true and this class only ever sets it to false, so
    /// sound_play is started at most once per instance of this component, on the first reward
    /// given.
    /// </summary>
    private bool ejaze_soundPlay = true;

     
    public GameObject Panel_kharid_fail_msg;
    public GameObject Panel_masraf_kharid_msg;
                                          

    void Start()
    {
        // The failure handler comes before the success handler in this argument order, the same
        // order used for Purchase and CheckInventory below.
        MyketInAppBilling.StoreHandler.instance.InitializeBillingService(OnServiceInitializationFailed, OnServiceInitializedSuccessfully);
        txtResult.text = "Initializing Billing Service ...\n" + txtResult.text;
    }

    public void GetFreeCoins(int value)
    {
    }

    /// <summary>
    /// The index must be one the store handler knows and one of 0–21 handled in
    /// OnPurchasedSuccessfully. Any other index that reaches the success callback throws from its
    /// default case.
    /// </summary>
    public void BuyProduct(int index)
    {
        // Saved before the request so that a code-12 failure can call BuyProduct again with the
        // same index.
        selectedProductIndex = index;
        MyketInAppBilling.StoreHandler.instance.Purchase(index, OnPurchaseFailed, OnPurchasedSuccessfully);
    }

    public void BuyProduct_pack_offer()
    {
        // Buys whichever offer the sale manager exposes at call time. Because the index lands in
        // selectedProductIndex, a code-12 retry goes through BuyProduct with that same value.
        selectedProductIndex = sale_mgr_in_InAppStore.productIndex_pack_offer;
        MyketInAppBilling.StoreHandler.instance.Purchase(selectedProductIndex, OnPurchaseFailed, OnPurchasedSuccessfully);
    }

    public void CheckInventory(int index)
    {
        // Stored for the code-12 retry in OnInventoryCheckFailed.
        selectedProductIndex = index;
        MyketInAppBilling.StoreHandler.instance.CheckInventory(index, OnInventoryCheckFailed, OnInventoryHadProduct);
    }

    // Billing events =================================================================================================
    void OnServiceInitializedSuccessfully()
    {
        txtResult.text = "Service Initialized.\n" + txtResult.text;
    }

    void OnServiceInitializationFailed(int errorCode, string message)
    {
        // The error code and message from the billing library are shown as they are.
        // Initialization failures are never retried.
        txtResult.text = "Initialization Failed. ErrorCode: " + errorCode + ", " + message + "\n" + txtResult.text;
    }

    void OnPricesLoadedSuccessfully()
    {

    }

    void OnLoadingPricesFailed(int errorCode, string message)
    {

    }

    /// <summary>
    /// When user purchase the product successfully.
    /// Also the product index is returned, which is the index you used to purchase the product.
    /// </summary>
    void OnPurchasedSuccessfully(MyketInAppBilling.Purchase purchase, int productIndex)
    {
        // productId and orderId come from the purchase object the store returns. The reward below
        // is chosen by productIndex, not by productId.
        txtResult.text = "The product: " + purchase.productId + " purchased successfully.\nToken: " + purchase.orderId + "\n" + txtResult.text;
        //***add coin to user for this product***
        int a = 0;
        // Set before the switch, so the flag is stored as "yes" even when the default case throws
        // for an unknown index.
        PlayerPrefs.SetString("niaz_be_updateUser", "yes");
        // Index groups: 0–5 are fixed packs giving coins, option counters and gems, and from 3 on
        // a heart timer. 6–11 give coins only. 12–21 share one branch whose amounts all come from
        // sale_mgr_in_InAppStore. Anything else throws.
        switch (productIndex)
        {
            // Fixed pack 0 gives 200 coins and a = 1 for each option counter and for gems. Cases 1
            // to 5 repeat this block with larger amounts.
            case 0://first pack
                // The animation receives the coin count read before the addition on the next line,
                // plus the amount being added, so this call has to stay ahead of the update.
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 200));//امتیاز پایین سمت چپ
                // Coins are read as int and stored back as int, unlike the option counters, which
                // are written as long.
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)200;

                // a is the per-pack quantity for each of the three option counters and for gems:
                // 1, 1, 3, 5, 12 and 25 for cases 0 to 5.
                a = 1;
                #region //----------Separ_sade1

                // The counter is read as int through Get<int> and widened into the long field. The
                // sum is written back as a long.
                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
                // Adds a twice: once to the low part and once in millions, so both the millions
                // part and the remainder grow by a. Example: a stored 2000002 with a = 1 gives
                // 2000002 + 1 + 1000000 = 3000003.
                optionValue = optionValue + a + (a * 1000000);
                // Written back under the same key. The next block reuses optionValue, so each
                // block reads its own key first.
                OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

                #endregion
                #region //----------Separ_ghodrati1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

                #endregion
                #region //----------darvazeban_hang

                optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

                #endregion
                ////gem +=  1
                OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + (int)a;
                ////

                btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
                // Each fixed pack calls its own kharid_shop_coin_packN on the button handler with
                // the same coin amount that was just added, here 200.
                btnHandler_in_InAppStore.kharid_shop_coin_pack1(200);

                // The gate is closed and clip_number set to 0 before sound_play is started by name
                // on the button handler, so later rewards in this instance skip the sound.
                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }


                // Fixed packs post two records: a purchase record with a category name and a short
                // pack label, and a general one tagged "Pack". The coin-only cases 6–11 post only
                // the first kind.
                group_mgr_in_InAppStore.start_Post_CreateKharid("baste_ebtedaei", "pack1");
                group_mgr_in_InAppStore.start_Post_KharidEverything("Pack", "baste_ebtedaei");

                break;
            case 1://second pack
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 500));//امتیاز پایین سمت چپ
                // Same steps as case 0, with 500 coins and a = 1. Only the amounts and the names
                // posted differ.
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)500;

                a = 1;

                #region //----------Separ_sade1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

                #endregion
                #region //----------Separ_ghodrati1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

                #endregion
                #region //----------darvazeban_hang

                optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

                #endregion
                ////gem +=  1
                OptionGen.itemOfOption_temp["gemNumber"] =OptionGen.itemOfOption_temp.Get<int>("gemNumber") +(int) a;
                ////
                btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
                btnHandler_in_InAppStore.kharid_shop_coin_pack2(500);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                group_mgr_in_InAppStore.start_Post_CreateKharid("baste_jazab", "pack2");
                group_mgr_in_InAppStore.start_Post_KharidEverything("Pack", "baste_jazab");

                break;
            case 2://third pack
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 1000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)1000;

                // With a = 3, each option counter gains 3 in its low part and 3000000 in its
                // millions part, and 3 gems are added.
                a = 3;

                #region //----------Separ_sade1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

                #endregion
                #region //----------Separ_ghodrati1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

                #endregion
                #region //----------darvazeban_hang

                optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

                #endregion
                ////gem +=  3
                OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + (int)a;
                ////
                btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
                btnHandler_in_InAppStore.kharid_shop_coin_pack3(1000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }


                group_mgr_in_InAppStore.start_Post_CreateKharid("baste_khafan", "pack3");
                group_mgr_in_InAppStore.start_Post_KharidEverything("Pack", "baste_khafan");

                break;
            case 3:// fourth pack
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 2000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)2000;

                a = 5;

                #region //----------Separ_sade1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

                #endregion
                #region //----------Separ_ghodrati1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

                #endregion
                #region //----------darvazeban_hang

                optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

                #endregion
                ////gem +=  5
                OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + (int)a;
                ////

                timerHeartInfinity_in_InAppStore.total_Time = 6;
                // total_Time is assigned just above this call, here to 6. Cases 4 and 5 use 12 and
                // 24, and the offer branch takes the value from the sale manager, each set in the
                // same order before HeartInfinityTimer_instatiate.
                timerHeartInfinity_in_InAppStore.HeartInfinityTimer_instatiate();

                // For packs, the server update is started as a coroutine on the button handler.
                // The coin-only cases 6–11 call OptionGen_in_total.update_options_on_server
                // directly.
                btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
                btnHandler_in_InAppStore.kharid_shop_coin_pack4(2000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }


                group_mgr_in_InAppStore.start_Post_CreateKharid("baste_uzi", "pack4");
                group_mgr_in_InAppStore.start_Post_KharidEverything("Pack", "baste_uzi");

                break;
            case 4://fifth pack
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 4000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)4000;

                // Case 4 uses a = 12, so a stored 0 becomes 0 + 12 + 12000000 = 12000012.
                a = 12;

                #region //----------Separ_sade1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

                #endregion
                #region //----------Separ_ghodrati1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

                #endregion
                #region //----------darvazeban_hang

                optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

                #endregion
                ////gem +=  12
                OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + (int)a;
                ////

                timerHeartInfinity_in_InAppStore.total_Time = 12;
                timerHeartInfinity_in_InAppStore.HeartInfinityTimer_instatiate();

                btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
                btnHandler_in_InAppStore.kharid_shop_coin_pack5(4000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                group_mgr_in_InAppStore.start_Post_CreateKharid("baste_Herfeiha", "pack5");
                group_mgr_in_InAppStore.start_Post_KharidEverything("Pack", "baste_Herfeiha");

                break;
            case 5://sixth pack
                
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 8000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)8000;

                // The largest fixed pack: 8000 coins, a = 25 for each counter and gems, and
                // total_Time 24 below.
                a = 25;

                #region //----------Separ_sade1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

                #endregion
                #region //----------Separ_ghodrati1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

                #endregion
                #region //----------darvazeban_hang

                optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

                #endregion
                ////gem +=  25
                OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + (int)a;
                ////

                timerHeartInfinity_in_InAppStore.total_Time = 24;
                timerHeartInfinity_in_InAppStore.HeartInfinityTimer_instatiate();

                btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
                btnHandler_in_InAppStore.kharid_shop_coin_pack6(8000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }


                group_mgr_in_InAppStore.start_Post_CreateKharid("baste_syberiai", "pack6");
                group_mgr_in_InAppStore.start_Post_KharidEverything("Pack", "baste_syberiai");

                break;

            // Coin-only products run the coin animation and addition, a direct server update, the
            // button handler's coin method, the one-time sound and a single purchase record.
            // Options, gems and the heart timer do not change.
            case 6://first coin product, 150 coins
                //***add coin to user for this product***
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 150));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)150;

                // Called on the OptionGen instance instead of being started as a coroutine on the
                // button handler, as the pack cases do.
                OptionGen_in_total.update_options_on_server();

                btnHandler_in_InAppStore.kharid_shop_coin_btn1(150);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                // Uses category "coin" with labels Tcoin1 to Tcoin6 across cases 6–11. No
                // KharidEverything record is posted for these.
                group_mgr_in_InAppStore.start_Post_CreateKharid("coin", "Tcoin1");

                break;

            case 7://second coin product, 500 coins
                //***add coin to user for this product***
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 500));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)500;

                OptionGen_in_total.update_options_on_server();

                btnHandler_in_InAppStore.kharid_shop_coin_btn2(500);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                group_mgr_in_InAppStore.start_Post_CreateKharid("coin", "Tcoin2");

                break;

            case 8://third coin product, 1000 coins
                //***add coin to user for this product***
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 1000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)1000;

                OptionGen_in_total.update_options_on_server();

                btnHandler_in_InAppStore.kharid_shop_coin_btn3(1000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                group_mgr_in_InAppStore.start_Post_CreateKharid("coin", "Tcoin3");
                break;

            case 9://fourth coin product, 2000 coins
                //***add coin to user for this product***
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 2000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)2000;

                OptionGen_in_total.update_options_on_server();

                btnHandler_in_InAppStore.kharid_shop_coin_btn4(2000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                group_mgr_in_InAppStore.start_Post_CreateKharid("coin", "Tcoin4");

                break;

            case 10://fifth coin product, 4000 coins
                //***add coin to user for this product***
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 4000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)4000;

                OptionGen_in_total.update_options_on_server();

                btnHandler_in_InAppStore.kharid_shop_coin_btn5(4000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                group_mgr_in_InAppStore.start_Post_CreateKharid("coin", "Tcoin5");
                break;

            case 11://sixth coin product, 8000 coins
                //***add coin to user for this product***
                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                    (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), 8000));//امتیاز پایین سمت چپ
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)8000;

                OptionGen_in_total.update_options_on_server();

                btnHandler_in_InAppStore.kharid_shop_coin_btn6(8000);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }

                group_mgr_in_InAppStore.start_Post_CreateKharid("coin", "Tcoin6");
                break;

            // Ten consecutive indices share one branch. The grant depends entirely on the fields
            // of sale_mgr_in_InAppStore at callback time, not on which of 12–21 was bought.
            case 12://offer packs
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:

                btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
                (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), sale_mgr_in_InAppStore.coin_pack_offer));//امتیاز پایین سمت چپ
                // coin_pack_offer is cast to int before the add and is the same amount passed to
                // the animation just above.
                OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)sale_mgr_in_InAppStore.coin_pack_offer;

                #region //----------Separ_sade1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
                // Unlike the fixed packs, each counter gets its own quantity from the sale
                // manager, and a is overwritten before each use.
                a = sale_mgr_in_InAppStore.separSade_pack_offer;
                // Example: separSade_pack_offer = 4 on a stored 1000001 gives 1000001 + 4 +
                // 4000000 = 5000005.
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

                #endregion
                #region //----------Separ_ghodrati1

                optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
                a = sale_mgr_in_InAppStore.separ_ghodrati_pack_offer;
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

                #endregion
                #region //----------darvazeban_hang

                optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
                a = sale_mgr_in_InAppStore.ghoflGoaler_pack_offer;
                optionValue = optionValue + a + (a * 1000000);
                OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

                #endregion
                ////gem +=  
                a = sale_mgr_in_InAppStore.almas_pack_offer;
                // a holds almas_pack_offer here, not the last counter amount.
                OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + (int)a;
                ////

                timerHeartInfinity_in_InAppStore.total_Time = sale_mgr_in_InAppStore.ghalb_infinity_pack_offer;
                // The timer length comes from ghalb_infinity_pack_offer, and
                // HeartInfinityTimer_instatiate is called for every offer, whatever value was set.
                timerHeartInfinity_in_InAppStore.HeartInfinityTimer_instatiate();

                btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
                btnHandler_in_InAppStore.kharid_shop_coin_packOffer(sale_mgr_in_InAppStore.coin_pack_offer);

                if (ejaze_soundPlay)
                {
                    btnHandler_in_InAppStore.clip_number = 0;
                    ejaze_soundPlay = false;
                    btnHandler_in_InAppStore.StartCoroutine("sound_play");
                }


                
                // For KharidEverything on the next line, the SKU name takes the slot that holds
                // "Pack" in the fixed packs, and "pack_pishnahadi" takes the slot of the pack
                // name.
                group_mgr_in_InAppStore.start_Post_CreateKharid("pack_pishnahadi", sale_mgr_in_InAppStore.name_SKU_pack_offer);
                group_mgr_in_InAppStore.start_Post_KharidEverything(sale_mgr_in_InAppStore.name_SKU_pack_offer, "pack_pishnahadi");

                break;

            default://you forgot to give user the product after purchase.
                // Reached for any index outside 0–21. The exception is thrown after the
                // PlayerPrefs flag is set and leaves the callback without any reward given.
                throw new UnassignedReferenceException("you forgot to give user the product after purchase. product: ");
        }
    }

    void OnPurchaseFailed(int errorCode, string message)
    {
        // Every failure is logged first, whatever its code. Codes outside 1–12 get only this log
        // line.
        txtResult.text = "ErrorCode: " + errorCode + ", " + message + "\n" + txtResult.text;

        switch (errorCode)
        {
            // Code 12 restarts the purchase through BuyProduct with the saved index, so each such
            // failure issues a new purchase request for the same product.
            case 12://Error purchasing SKU name (RESULT_PURCHASE_TOKEN_CANCELLED )

                //workaround:
                BuyProduct(selectedProductIndex);

                break;

            // Codes 1–11 all just show the failure panel. The separate cases keep each code's
            // meaning beside it.
            case 1://Error reported by API for some Sku
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 2://Error purchasing SKU name (RESULT_ERROR)
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 3://Purchase was not successful
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 4://Error reported by API for some Sku
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 5://Error response from billing service

                Panel_kharid_fail_msg.SetActive(true);
                break;

            case 6://Error completing purchase
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 7://Wrong purchase received from Market
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 8://Error purchasing SKU name, Purchase declined as you don't have enough credit.
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 9://Error reported by API for some Sku.
                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 10://Service not available

                Panel_kharid_fail_msg.SetActive(true);

                break;

            case 11://An event with same request data has started before
                Panel_kharid_fail_msg.SetActive(true);

                break;
        }
    }

    void OnInventoryHadProduct(MyketInAppBilling.Purchase purchase, int productIndex)
    {
        // Only logs the product id. Nothing is granted or consumed here.
        txtResult.text = "You had " + purchase.productId + " in your inventory.\n" + txtResult.text;
    }

    void OnInventoryCheckFailed(int errorCode, string message)
    {
        // Unlike purchase failures, nothing is logged. Only code 12 has an effect, retrying
        // CheckInventory with the saved index, and every other code is ignored.
        switch (errorCode)
        {
            case 12:
                CheckInventory(selectedProductIndex);

                break;

            case 1://Error reported by API for some Sku

                break;

            case 2://Error purchasing SKU name (RESULT_ERROR)

                break;

            case 3://Purchase was not successful

                break;

            case 4://Error reported by API for some Sku
                break;

            case 5://Error response from billing service

                break;

            case 6://Error completing purchase

                break;

            case 7://Wrong purchase received from Market

                break;

            case 8://Error purchasing SKU name, Purchase declined as you don't have enough credit.

                break;

            case 9://Error reported by API for some Sku.

                break;

            case 10://Service not available

                break;

            case 11://An event with same request data has started before

                break;
        }
    }

    /// <summary>
    /// Runs the same grant as offer cases 12–21 at once, with no store request, no purchase object
    /// and no PlayerPrefs flag. To keep the two alike, a change to one has to be copied to the
    /// other.
    /// </summary>
    public void test_kharid_packOffer() {

        // a is reused here as in the offer branch, overwritten with each sale-manager quantity in
        // turn.
        int a = 0;

        btnHandler_in_InAppStore.StartCoroutine(btnHandler_in_InAppStore.animateCoinsText
        (OptionGen.itemOfOption_temp.Get<int>("coinNumber"), sale_mgr_in_InAppStore.coin_pack_offer));//امتیاز پایین سمت چپ
        OptionGen.itemOfOption_temp["coinNumber"] = OptionGen.itemOfOption_temp.Get<int>("coinNumber") + (int)sale_mgr_in_InAppStore.coin_pack_offer;

        #region //----------Separ_sade1

        optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_sade1");
        a = sale_mgr_in_InAppStore.separSade_pack_offer;
        optionValue = optionValue + a + (a * 1000000);
        OptionGen.itemOfOption_temp["Separ_sade1"] = (long)optionValue;

        #endregion
        #region //----------Separ_ghodrati1

        optionValue = OptionGen.itemOfOption_temp.Get<int>("Separ_ghodrati1");
        a = sale_mgr_in_InAppStore.separ_ghodrati_pack_offer;
        optionValue = optionValue + a + (a * 1000000);
        OptionGen.itemOfOption_temp["Separ_ghodrati1"] = (long)optionValue;

        #endregion
        #region //----------darvazeban_hang

        optionValue = OptionGen.itemOfOption_temp.Get<int>("darvazeban_hang");
        a = sale_mgr_in_InAppStore.ghoflGoaler_pack_offer;
        optionValue = optionValue + a + (a * 1000000);
        OptionGen.itemOfOption_temp["darvazeban_hang"] = (long)optionValue;

        #endregion
        ////gem +=  
        a = sale_mgr_in_InAppStore.almas_pack_offer;
        OptionGen.itemOfOption_temp["gemNumber"] = OptionGen.itemOfOption_temp.Get<int>("gemNumber") + (int)a;
        ////

        timerHeartInfinity_in_InAppStore.total_Time = sale_mgr_in_InAppStore.ghalb_infinity_pack_offer;
        timerHeartInfinity_in_InAppStore.HeartInfinityTimer_instatiate();

        // The order matches the offer branch: counters and timer first, then the server coroutine,
        // button update, sound and purchase records.
        btnHandler_in_InAppStore.StartCoroutine("update_options_on_server_and_Read_bedoon_rangarang");
        btnHandler_in_InAppStore.kharid_shop_coin_packOffer(sale_mgr_in_InAppStore.coin_pack_offer);

        // This shares the one-time sound gate with real purchases, so calling it first silences
        // the sound for a later real purchase in the same instance.
        if (ejaze_soundPlay)
        {
            btnHandler_in_InAppStore.clip_number = 0;
            ejaze_soundPlay = false;
            btnHandler_in_InAppStore.StartCoroutine("sound_play");
        }



        group_mgr_in_InAppStore.start_Post_CreateKharid("pack_pishnahadi", sale_mgr_in_InAppStore.name_SKU_pack_offer);
        group_mgr_in_InAppStore.start_Post_KharidEverything(sale_mgr_in_InAppStore.name_SKU_pack_offer, "pack_pishnahadi");
    }
}
