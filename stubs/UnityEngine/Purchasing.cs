// Stand-in for Unity IAP (UnityEngine.Purchasing): no store here. It offers the products it is given and
// answers every purchase unpaid, unless a test's own call has set approvePurchases.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        NonConsumable
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }

        public string storeSpecificId => id;
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }

        /// <summary>
        /// Every product is offered in this stub, while Unity IAP takes availability from the
        /// store.
        /// </summary>
        public bool availableToPurchase => true;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id) => all.Find(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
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
        // Only a test's own call sets this.
        public static bool approvePurchases;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener, builder.products);
            // OnInitialized runs at once, inside Initialize, while Unity IAP calls back later,
            // after the store answers.
            listener.OnInitialized(store, store);
        }

        class Store : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;

            public Store(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; }

            public void InitiatePurchase(Product product)
            {
                if (approvePurchases) listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
