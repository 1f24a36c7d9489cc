/*
 * Checks in-app purchases through the store page: unpaid requests for coins and the offer pack,
 * and a pack the test marks as paid. The first test swaps in a server reply offering a pack; both
 * read coins, gems and options back from PlayerPrefs and the requests GameServer logged.
 */
using System.Linq;
using MyketInAppBilling;
using UnityEngine;
using Xunit;

public class PurchaseTests
{
    /// <summary>
    /// The displayUserPackAndStatus reply written into the temporary server folder; the menu must
    /// take 14 from it as the offer's product index.
    /// </summary>
    const string Offer = "0;0;0;1;0;0;14;offer_pack3;Offer;125500;99000;20;3000;30;4;4;24;4;gradian_red_img;Img_mix_uzi_4;1;0;~";

    [Fact]
    public void Unpaid_purchases_of_coins_and_the_offer_pack_show_the_failure_and_grant_nothing()
    {
        var old = GameServer.Folder;
        try
        {
            GameServer.Folder = ServerFolder.With("displayUserPackAndStatus", Offer);
            Play.InMenu();
            Assert.Equal(14, Play.Get("sale_mgr.productIndex_pack_offer"));
            Play.Run("click InAppStore.BuyProduct 6", "click InAppStore.BuyProduct_pack_offer", "click InAppStore.CheckInventory 6", "seconds 2");
            // Splitting on the failure text gives one piece more than there are matches, so two of
            // the three actions must report it.
            Assert.Equal(2, Play.Show("InAppStore.txtResult").Split("ErrorCode: 3, Purchase was not successful").Length - 1);
            Assert.Equal("active", Play.Show("InAppStore.Panel_kharid_fail_msg"));
            // A fresh profile's 150 coins and 5 gems stay as they are.
            Assert.Equal("150", PlayerPrefs.GetString("coinNumber"));
            Assert.Equal("5", PlayerPrefs.GetString("gemNumber"));
            Assert.DoesNotContain(GameServer.Requests, r => r.endpoint.StartsWith("addKharid"));
        }
        finally { GameServer.Folder = old; }
    }

    [Fact]
    public void A_purchase_the_test_pays_grants_the_pack_and_logs_it_to_the_server()
    {
        Play.InMenu();
        var shield = long.Parse(PlayerPrefs.GetString("Separ_sade1"));
        // Only the next purchase is paid, so the second BuyProduct 3 fails and leaves 2150 coins.
        StoreHandler.PayNextPurchaseForTest("baste_uzi", "order-1");
        Play.Run("click InAppStore.BuyProduct 3", "seconds 16");
        // 150 + 2000 coins and 5 + 5 gems; the shield value grows by 5000005.
        Assert.Equal("\"2150\"", Play.Show("OptionGen.txt_coin"));
        Assert.Equal("2150", PlayerPrefs.GetString("coinNumber"));
        Assert.Equal("10", PlayerPrefs.GetString("gemNumber"));
        Assert.Equal(shield + 5000005, long.Parse(PlayerPrefs.GetString("Separ_sade1")));
        Assert.Equal(1, PlayerPrefs.GetInt("HeartInfinityTimer_on3"));
        Assert.StartsWith("\"5:59:", Play.Show("timerHeartInfinity.txt_Time_remaining1"));
        Assert.Contains(GameServer.Requests, r => r.endpoint == "addKharid_row" && r.fields["product_id"] == "pack4" && r.fields["coin_new"] == "2150");
        Assert.Contains(GameServer.Requests, r => r.endpoint == "addKharidEverything" && r.fields["kharid_type"] == "baste_uzi");
        Play.Run("click InAppStore.BuyProduct 3", "seconds 1");
        Assert.Equal("active", Play.Show("InAppStore.Panel_kharid_fail_msg"));
        Assert.Equal("2150", PlayerPrefs.GetString("coinNumber"));
    }
}
