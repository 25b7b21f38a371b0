// Stand-in for UnityEngine.Purchasing (Unity IAP): the store answers unpaid; only a test's own ApproveNextPurchase() lets the next purchase succeed. A product's price is its PlayFab catalog item's.
using System;
using Newtonsoft.Json;
using PlayFab;
using UnityEngine.Events;

namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        DuplicateTransaction,
        Unknown
    }

    public class ProductDefinition
    {
        public string id;
    }

    public class ProductMetadata
    {
        public string isoCurrencyCode;
        public decimal localizedPrice;
    }

    public class Product
    {
        public ProductDefinition definition;
        public ProductMetadata metadata;
        public string receipt;
        public string transactionID;

        public bool hasReceipt => !string.IsNullOrEmpty(receipt);

        public override string ToString() => "Product " + definition?.id + " (" + transactionID + ")";
    }

    public class IAPButton : MonoBehaviour
    {
        [Serializable]
        public class OnPurchaseCompletedEvent : UnityEvent<Product>
        {
        }

        [Serializable]
        public class OnPurchaseFailedEvent : UnityEvent<Product, PurchaseFailureReason>
        {
        }

        private static bool approveNext;
        private static int transactions;

        public string productId;
        public OnPurchaseCompletedEvent onPurchaseComplete = new OnPurchaseCompletedEvent();
        public OnPurchaseFailedEvent onPurchaseFailed = new OnPurchaseFailedEvent();

        // Test side: the next Purchase() (on any button) is paid.
        public static void ApproveNextPurchase()
        {
            approveNext = true;
        }

        // The tap on the button: the store declines the payment unless a test approved it.
        public void Purchase()
        {
            var product = new Product
            {
                definition = new ProductDefinition { id = productId },
                metadata = new ProductMetadata { isoCurrencyCode = "USD", localizedPrice = Price(productId) },
            };
            if (!approveNext)
            {
                onPurchaseFailed.Invoke(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            approveNext = false;
            transactions++;
            product.transactionID = "GPA.0000-0000-0000-" + transactions.ToString("D5");
            product.receipt = GoogleReceipt(product.transactionID, productId);
            onPurchaseComplete.Invoke(product);
        }

        // The real-money price ("RM", in cents) of the title's catalog item with that id; 0 when
        // the primary catalog has no such item or it has no such price.
        private static decimal Price(string id)
        {
            var title = PlayFabClientAPI.Title;
            var item = title.Catalogs.TryGetValue(title.CatalogVersion, out var catalog) ? catalog.Find(i => i.ItemId == id) : null;
            return item != null && item.VirtualCurrencyPrices.TryGetValue("RM", out var cents) ? cents / 100m : 0;
        }

        // Unity IAP's Google Play receipt: Payload is a JSON string holding "json" (the purchase,
        // itself a JSON string) and "signature".
        private static string GoogleReceipt(string transactionId, string productId)
        {
            var purchase = JsonConvert.SerializeObject(new
            {
                orderId = transactionId,
                packageName = "com.standin.snake",
                productId = productId,
                purchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                purchaseState = 0,
                purchaseToken = "standin-token-" + transactionId,
            });
            var payload = JsonConvert.SerializeObject(new { json = purchase, signature = "standin-signature" });
            return JsonConvert.SerializeObject(new { Store = "GooglePlay", TransactionID = transactionId, Payload = payload });
        }
    }
}
