// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing service. Not the store: initialisation
// succeeds, and every purchase answers unpaid (the listener's OnPurchaseFailed) unless a test's own
// call sets StoreStandIn.answersPaid.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { NonConsumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { UserCancelled }
    public enum InitializationFailureReason { PurchasingUnavailable }

    public interface IPurchasingModule { }
    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        /// <summary>
        /// Always true in this stub, whatever the product; in Unity IAP it tells whether the store
        /// offers the product for sale.
        /// </summary>
        public bool availableToPurchase => true;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
        public Product purchasedProduct { get; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.all.Add(new Product { definition = new ProductDefinition { id = id } });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// The listener's OnInitialized runs at once, inside this call, and OnInitializeFailed is
        /// never called; in Unity IAP, initialisation finishes later, when the store answers.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) => listener.OnInitialized(new StoreStandIn(listener, builder.products), new Extensions());

        class Extensions : IExtensionProvider { }
    }

    /// <summary>The store's controller: a purchase answers unpaid unless a test sets answersPaid.</summary>
    public class StoreStandIn : IStoreController
    {
        /// <summary>Only a test's own call may set this.</summary>
        public static bool answersPaid;

        readonly IStoreListener listener;

        internal StoreStandIn(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; }

        public void InitiatePurchase(Product product)
        {
            if (answersPaid) listener.ProcessPurchase(new PurchaseEventArgs(product));
            else listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
        }
    }
}
