// Part of the Unity IAP stand-in: the store behind IStoreController. A purchase is declined as
// unpaid (PaymentDeclined) unless a test has marked that product paid; then it goes through
// ProcessPurchase once.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class StoreStandIn : IStoreController, IExtensionProvider, IAppleExtensions
    {
        static readonly HashSet<string> paid = new HashSet<string>();
        readonly IStoreListener listener;
        readonly ProductCollection collection = new ProductCollection();

        internal StoreStandIn(IStoreListener listener)
        {
            this.listener = listener;
        }

        // Stand-in only, for tests: the next purchase of this product id succeeds.
        public static void MarkPaid(string productId)
        {
            paid.Add(productId);
        }

        public ProductCollection products
        {
            get { return collection; }
        }

        public void InitiatePurchase(Product product)
        {
            if (paid.Remove(product.definition.id))
            {
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return (T)(object)this;
        }

        // Nothing was ever paid to this store, so there is nothing to restore.
        public void RestoreTransactions(Action<bool> callback)
        {
            callback(true);
        }
    }
}
