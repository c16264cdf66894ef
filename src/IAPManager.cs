/*
 * Sets up Unity IAP with one non-consumable product and, when a purchase of it is processed, sets
 * Prologue.noads to 1. Start begins initialization only if no store controller exists yet. The
 * store then calls OnInitialized, which fills the static controller and extension fields.
 * IsInitialized checks those fields before Buy_no_ads can start a purchase. Because the fields are
 * static, they outlive any single instance.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPManager : MonoBehaviour, IStoreListener
{
    public static string no_ads = "no_ads";

    /// <summary>
    /// Static, so a later instance finds the store already set up and skips initializing again.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    public static IAPManager Instance { get; set; }

    void Awake()
    {
        // The most recently awakened instance replaces any earlier one.
        Instance = this;
    }

    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(no_ads, ProductType.NonConsumable);
        // Asynchronous: the result arrives later through OnInitialized or OnInitializeFailed on
        // this listener.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy_no_ads()
    {
        BuyProductID(no_ads);
    }


    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // A null product means the id was never registered with the builder.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    { 
            // Ordinal comparison: the id must match "no_ads" exactly, including case.
            if (string.Equals(args.purchasedProduct.definition.id, no_ads, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                Debug.Log("Ты купил бонус!");
                Prologue.noads = 1;
            }
            else
            {
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }
        
        // Returning Complete tells the store the purchase is finished, even for an unrecognized
        // id, so it is not delivered again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }
}
