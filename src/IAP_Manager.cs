using UnityEngine;
using System;
using UnityEngine.Purchasing;

public class IAP_Manager : MonoBehaviour, IStoreListener {
    /// <summary>
    /// Static so the store connection outlives this component; Start skips re-initialization once
    /// it is set.
    /// </summary>
    private static IStoreController m_StoreController;                      // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider;             // The store-specific Purchasing subsystems.

    public static string PRODUCT_NOADS = "adfree";                          // General product identifier for the non-consumable product.

    static Action<bool> gi = null;

    void Start() {                                                          // Start is called before the first frame update
        if (m_StoreController == null) {                                    // If we haven't set up the Unity Purchasing reference
            InitializePurchasing();                                         // Begin to configure our connection to Purchasing
        }
    }

    public void InitializePurchasing() {                                   // Initialize Unity IAP
        if (IsInitialized()) {                                             // Only say we are initialized if BOTH the Purchasing references are set.
            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(PRODUCT_NOADS, ProductType.NonConsumable);      // Add a product to sell / restore by way of its identifier, associating the general identifier with its store-specific identifiers.

        UnityPurchasing.Initialize(this, builder);                         // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration   and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
    }

    private bool IsInitialized()  {                                        // Returns whether this platform is fully initialized for IAP.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buynoads() {                                              // In AD Scene NO ADS button calls me
        BuyProductID(PRODUCT_NOADS);
    }

    void BuyProductID(string productId) {

        // A purchase attempted before OnInitialized arrives only logs. Nothing is queued or
        // retried.
        if (IsInitialized()) {                                             // If Purchasing has been initialized ...                 

            Product product = m_StoreController.products.WithID(productId);  // Lookup the product, based off the given productId

            // The product is null if its id was not registered with the builder in
            // InitializePurchasing.
            if (product != null && product.availableToPurchase) {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);                 // charge you in the Store. 
            }
            else {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    public void RestorePurchases() {                                    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. Apple supports such a call.

        if (!IsInitialized()) {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }
        // Only iPhone and OSX players reach the Apple extension. Every other platform just logs.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer) {
            Debug.Log("RestorePurchases started ...");
            m_StoreExtensionProvider.GetExtension<IAppleExtensions>().RestoreTransactions(result => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {           // IStoreListener 
        Debug.Log("OnInitialized: PASS");

        m_StoreController = controller;                                  // Purchasing has succeeded initializing. Collect our Purchasing references.
        m_StoreExtensionProvider = extensions;
    }

    /// <summary>
    /// On failure the references stay null, so buys and restores keep logging "Not initialized".
    /// Only a new instance's Start tries again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error) {                  // IStoreListener 
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

     public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {           // IStoreListener 

        // The ordinal compare needs an exact, case-sensitive id match. The Adfree flag is the only
        // record of the purchase kept here, and restored purchases also arrive through this
        // method.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_NOADS, StringComparison.Ordinal)) {
            Debug.Log("NO ADS purchase made");
            PlayerPrefs.SetInt("Adfree", 1);
        }

        else {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Complete tells Unity IAP the purchase is finished so it is not delivered again. Unknown
        // products are completed too, without any reward.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {     // IStoreListener 

        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}        
