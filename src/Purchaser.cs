using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The store listener for the one non-consumable "no ads" product. A completed purchase stores
/// NoAds = 1, which MainMenu polls; a failed one changes nothing.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
    public static Purchaser Instance;
    private const string noAdsProductId = "noads";
    private IStoreController storeController;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(noAdsProductId, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void BuyNoAds()
    {
        // Before the store has initialised there is nothing to buy from.
        if (storeController != null)
        {
            storeController.InitiatePurchase(storeController.products.WithID(noAdsProductId));
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        storeController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.definition.id == noAdsProductId)
        {
            PlayerPrefs.SetInt("NoAds", 1);
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }
}
