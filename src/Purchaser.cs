/*
 * Sells in-app products through Unity IAP. Start registers every id in produkty as a consumable
 * and starts asynchronous initialization, and OnInitialized stores the controller that
 * BuyConsumable needs. Rewards are credited only in ProcessPurchase, after the store reports the
 * purchase.
 */
using UnityEngine;
using UnityEngine.Purchasing;

// nakupy v aplikacii: co produkt da, pripise SLOTS.purchace_get_resources az ked obchod potvrdi platbu
public class Purchaser : MonoBehaviour, IStoreListener
{
    static string[] produkty = { "purchace1", "purchace2", "purchace3", "purchace4", "purchace5", "purchace6",
                                 "spins1", "spins2", "chests1", "chests2", "bundle1", "sale1", "sale2", "sale3", "sale4" };

    IStoreController obchod;

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string id in produkty)
        {
            builder.AddProduct(id, ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public void BuyConsumable(string productId)
    {
        // Until OnInitialized runs, or if initialization failed, obchod stays null, and a purchase
        // request is only logged.
        if (obchod == null)
        {
            Debug.Log("BuyConsumable FAIL. Not initialized: " + productId);
            return;
        }
        obchod.InitiatePurchase(productId);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        obchod = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        ALL.SLOTS_LINK.purchace_get_resources(args.purchasedProduct.definition.id);
        // Returning Complete finishes the consumable transaction right after the reward above is
        // granted.
        return PurchaseProcessingResult.Complete;
    }

    // nezaplatene: nic sa nepripise, obchod ostava otvoreny
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("OnPurchaseFailed: " + (product == null ? "?" : product.definition.id) + ", " + failureReason);
    }
}
