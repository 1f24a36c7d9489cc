// Stand-in for the Myket in-app billing plugin: there is no store, so every purchase and inventory
// check answers unpaid through the failure callback. Only a test's own call pays the next purchase.
using System;

namespace MyketInAppBilling
{
    public class Purchase
    {
        public string productId;
        public string orderId;
    }

    public class StoreHandler
    {
        const int PurchaseNotSuccessful = 3;
        static MyketInAppBilling.Purchase paidNext;

        public static StoreHandler instance { get; } = new StoreHandler();

        public static void PayNextPurchaseForTest(string productId, string orderId)
        {
            paidNext = new MyketInAppBilling.Purchase { productId = productId, orderId = orderId };
        }

        public void InitializeBillingService(Action<int, string> onFailed, Action onInitialized) => onInitialized();

        public void Purchase(int productIndex, Action<int, string> onFailed, Action<MyketInAppBilling.Purchase, int> onPurchased)
        {
            var paid = paidNext;
            paidNext = null;
            if (paid != null) onPurchased(paid, productIndex);
            else onFailed(PurchaseNotSuccessful, "Purchase was not successful");
        }

        public void CheckInventory(int productIndex, Action<int, string> onFailed, Action<MyketInAppBilling.Purchase, int> onHadProduct) =>
            onFailed(PurchaseNotSuccessful, "Purchase was not successful");
    }
}
