/*
 * Sells four consumable packs through Unity IAP and credits the player's bank when a purchase
 * completes. Start sets up the purchasing system once, registering each pack under a generic ID
 * that maps to separate Apple and Google Play store IDs. UnityPurchasing then calls back
 * OnInitialized, which stores the controller and extension provider in static fields that every
 * purchase and restore call checks first. Buy methods look up a product by ID and start an
 * asynchronous purchase, and the store answers through ProcessPurchase or OnPurchaseFailed. While
 * the component is enabled, a button hook opens the coin panel.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace CompleteProject {
    public class Purchaser : MonoBehaviour, IStoreListener {

        /// <summary>
        /// Generic product IDs used inside the app. Only the four numbered consumable IDs are
        /// registered by InitializePurchasing and given a reward in ProcessPurchase.
        /// </summary>
        public static string kProductIDConsumable = "consumable";
        public static string kProductIDConsumable100 = "consumable100";
        public static string kProductIDConsumable300 = "consumable300";
        public static string kProductIDConsumable600 = "consumable600";
        public static string kProductIDConsumable4000 = "consumable4000";
        public static string kProductIDNonConsumable = "nonconsumable";
        public static string kProductIDSubscription = "subscription";

        // Apple App Store-specific product identifier for the subscription product.
        private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
        // Google Play Store-specific product identifier subscription product.
        private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";
        /// <summary>
        /// Google Play store IDs, each paired with one generic consumable ID in
        /// InitializePurchasing.
        /// </summary>
        public static string kProductIDGems100 = "com.cyvobex.evolution.100gem";
        public static string kProductIDGems300 = "com.cyvobex.evolution.300gem";
        public static string kProductIDGems600 = "com.cyvobex.evolution.600gem";
        public static string kProductIDGems4000 = "com.cyvobex.evolution.4000gem";

        /// <summary>
        /// Apple App Store IDs, each paired with one generic consumable ID in InitializePurchasing.
        /// </summary>
        public static string kProductIDGems100Apple = "com.cyvobex.cellstosingularity.150gem";
        public static string kProductIDGems300Apple = "com.cyvobex.cellstosingularity.300gem";
        public static string kProductIDGems600Apple = "com.cyvobex.cellstosingularity.250gem";
        public static string kProductIDGems4000Apple = "com.cyvobex.cellstosingularity.800gem";

        public UIButtonBase btnShowPanel;
        /// <summary>
        /// Static, so a connection set up once is kept for any later instance. It stays null until
        /// OnInitialized runs.
        /// </summary>
        public static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
        public static Purchaser instance;
        // Use this for initialization
        void Start() {
            // If we haven't set up the Unity Purchasing reference
            if (m_StoreController == null) {
                // Begin to configure our connection to Purchasing
                InitializePurchasing();
            }
            // Assigned after the initialization check, so it points at the most recently started
            // Purchaser.
            instance = this;
        }

        /// <summary>
        /// Returns at once if a connection already exists. Otherwise it builds a configuration and
        /// hands it to UnityPurchasing.Initialize, which finishes asynchronously through
        /// OnInitialized or OnInitializeFailed. Purchases attempted before that callback only log a
        /// failure.
        /// </summary>
        public void InitializePurchasing() {
            if (IsInitialized())
                return;

            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Each AddProduct registers a generic ID as Consumable, so it can be bought
            // repeatedly. The IDs table tells each store which of its own IDs to use.
            builder.AddProduct(kProductIDConsumable100, ProductType.Consumable,
                new IDs() {
                { kProductIDGems100Apple, AppleAppStore.Name }, {kProductIDGems100, GooglePlay.Name}
                }
              );

            builder.AddProduct(kProductIDConsumable300, ProductType.Consumable,
                new IDs() {
                { kProductIDGems300Apple, AppleAppStore.Name }, {kProductIDGems300,GooglePlay.Name}
                }
              );

            builder.AddProduct(kProductIDConsumable600, ProductType.Consumable,
                new IDs() {
                { kProductIDGems600Apple, AppleAppStore.Name }, {kProductIDGems600,GooglePlay.Name}
                }
              );

            builder.AddProduct(kProductIDConsumable4000, ProductType.Consumable,
                new IDs() {
                { kProductIDGems4000Apple, AppleAppStore.Name }, {kProductIDGems4000, GooglePlay.Name}
                }
              );


            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// Both references are assigned together in OnInitialized, so either being null means
        /// initialization has not succeeded yet.
        /// </summary>
        private bool IsInitialized() {
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        /// <summary>
        /// Expects an ID that the controller's product collection can resolve, such as
        /// kProductIDConsumable300.
        /// </summary>
        public void BuyConsumable(string id) {
            BuyProductID(id);
        }

        /// <summary>
        /// Uses kProductIDNonConsumable, which InitializePurchasing does not add to the
        /// configuration.
        /// </summary>
        public void BuyNonConsumable() {
            BuyProductID(kProductIDNonConsumable);
        }

        public void BuySubscription() {
            BuyProductID(kProductIDSubscription);
        }

        /// <summary>
        /// Starts a purchase only when the store is initialized and the product exists and is
        /// marked available. Every other case logs and returns without any callback. The outcome of
        /// InitiatePurchase arrives later through ProcessPurchase or OnPurchaseFailed.
        /// </summary>
        void BuyProductID(string productId) {
            if (IsInitialized()) {
                Product product = m_StoreController.products.WithID(productId);

                if (product != null && product.availableToPurchase) {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    m_StoreController.InitiatePurchase(product);
                }
                else {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }

        /// <summary>
        /// Restores earlier transactions through the Apple extension. The callback only reports
        /// whether the restore ran, and restored transactions come back through ProcessPurchase.
        /// </summary>
        public void RestorePurchases() {
            if (!IsInitialized()) {
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // Only iPhone and macOS player builds are handled. Every other platform logs a
            // failure.
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer) {
                Debug.Log("RestorePurchases started ...");

                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                apple.RestoreTransactions((result) => {
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            else {
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }

        /// <summary>
        /// Callback from UnityPurchasing.Initialize. After it runs, IsInitialized returns true and
        /// purchases can start.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
            Debug.Log("OnInitialized: PASS");
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }

        /// <summary>
        /// Only logs the reason. The static fields stay null, so buy and restore calls keep failing
        /// with "Not initialized" until a later Start retries.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error) {
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }

        /// <summary>
        /// Matches the purchased generic ID by ordinal comparison and credits the bank through the
        /// third Cry constructor argument. Pack 100 adds 50, 300 adds 150, 600 adds 250 and 4000
        /// adds 800, each followed by a popup request with a pack-specific number. Non-consumable,
        /// subscription and unknown IDs only log. Every path saves the game and returns Complete,
        /// which tells Unity IAP the transaction is finished.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable100, StringComparison.Ordinal)) {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                Calculator.instance.bank += new Cry(0, 0, 50, 0);
                // Scheduled one second later with LeanTween, so the popup appears after the bank
                // update and the save have already run.
                LeanTween.delayedCall(1, () => {
                    UIPopupManager.RequestDanceLine(20);
                });

            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable300, StringComparison.Ordinal)) {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                Calculator.instance.bank += new Cry(0, 0, 150, 0);
                LeanTween.delayedCall(1, () => {
                    UIPopupManager.RequestDanceLine(60);
                });
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable600, StringComparison.Ordinal)) {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                Calculator.instance.bank += new Cry(0, 0, 250, 0);

                LeanTween.delayedCall(1, () => {
                    UIPopupManager.RequestDanceLine(100);
                });
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable4000, StringComparison.Ordinal)) {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                Calculator.instance.bank += new Cry(0, 0, 800, 0);

                LeanTween.delayedCall(1, () => {
                    UIPopupManager.RequestDanceLine(150);
                });
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal)) {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal)) {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }
            else {
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }
            // Runs on every path, including unrecognized products, so any added currency is
            // written before the purchase is reported complete.
            GameController.saveSystem.SaveGame();

            return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// Logs the store-specific ID rather than the generic one. Nothing is credited or saved.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }

        /// <summary>
        /// Entry point for UI callers. It logs the attempt and forwards the ID unchanged.
        /// </summary>
        public void userBuyConsumable(string id) {
            Debug.Log("IAP Try to buy");
            BuyConsumable(id);
        }

        /// <summary>
        /// Passes the Google Play ID constant kProductIDGems300 straight to BuyConsumable.
        /// </summary>
        public void userBuyConsumable2() {
            Debug.Log("IAP Try to buy");
            BuyConsumable(kProductIDGems300);
        }

        public static void showPanel() {
            UIManager.ShowBuyCoins();
        }

        /// <summary>
        /// Subscribes on enable and unsubscribes on disable, so the static handler is attached once
        /// per enable.
        /// </summary>
        void OnEnable() {
            btnShowPanel.onButtonDown += showPanel;
        }

        void OnDisable() {
            btnShowPanel.onButtonDown -= showPanel;
        }
    }
}
