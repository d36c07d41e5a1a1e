// Stand-in for in-app purchases (UnityEngine.Purchasing): a billing stand-in, not a store.
// It initializes at once with the products it is given; every purchase answers unpaid (the
// listener's OnPurchaseFailed) unless a test's own call sets the next purchase paid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public partial class ProductDefinition
    {
        public string id, storeSpecificId;
        public ProductType type;
    }
    public partial class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase = true;
        public string transactionID;
    }
    public partial class ProductCollection
    {
        internal readonly List<Product> list = new List<Product>();
        public Product WithID(string id) { return list.FirstOrDefault(p => p.definition.id == id); }
        public Product[] all { get { return list.ToArray(); } }
    }
    public partial class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IExtensionProvider { }
    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
    }
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public partial class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }
    public partial class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.Add(new ProductDefinition { id = id, storeSpecificId = id, type = type });
            return this;
        }
    }

    public static partial class UnityPurchasing
    {
        // Set only by a test's own call: the next purchase is answered paid, once.
        public static bool nextPurchasePaid;

        class Store : IStoreController, IExtensionProvider
        {
            public IStoreListener listener;
            readonly ProductCollection collection = new ProductCollection();
            public ProductCollection products { get { return collection; } }
            public void InitiatePurchase(string productId) { InitiatePurchase(collection.WithID(productId)); }
            public void InitiatePurchase(Product product)
            {
                bool paid = nextPurchasePaid && product != null;
                nextPurchasePaid = false;
                if (paid)
                {
                    product.transactionID = Guid.NewGuid().ToString();
                    // ProcessPurchase runs inside InitiatePurchase and its answer is ignored, so
                    // Pending is treated as Complete; Unity answers purchases asynchronously and
                    // keeps a Pending one open to deliver again.
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                }
                else listener.OnPurchaseFailed(product, product == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
            }
        }

        /// <summary>
        /// The listener hears OnInitialized at once, inside this call, unlike Unity's
        /// UnityPurchasing.Initialize, which answers asynchronously after the store replies.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store { listener = listener };
            foreach (ProductDefinition d in builder.definitions) store.products.list.Add(new Product { definition = d });
            listener.OnInitialized(store, store);
        }
    }
}
