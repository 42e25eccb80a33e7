// Billing stand-in for Unity IAP: there is no store. It initializes with the configured
// products and answers every purchase unpaid (OnPurchaseFailed); only a test's own call to
// Store.CompleteForTest hands a purchase to ProcessPurchase. Restoring finds nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// Imitates the Unity IAP types the scripts use: UnityPurchasing.Initialize builds a Store from
	/// the builder's product definitions, and that one Store serves as controller, extension
	/// provider and Apple extension.
	/// </summary>
	public enum ProductType { Consumable = 0, NonConsumable = 1, Subscription = 2 }

	public enum PurchaseProcessingResult { Complete, Pending }

	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public enum PurchaseFailureReason { PurchasingUnavailable, PaymentDeclined, Unknown }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IPurchasingModule { }

	public class ProductDefinition
	{
		public ProductDefinition(string id, ProductType type) { this.id = id; storeSpecificId = id; this.type = type; }

		public string id { get; private set; }

		public string storeSpecificId { get; private set; }

		public ProductType type { get; private set; }
	}

	public class Product
	{
		internal Product(ProductDefinition definition) { this.definition = definition; }

		public ProductDefinition definition { get; private set; }

		/// <summary>
		/// Always true here, whereas Unity IAP takes this from the store's product metadata.
		/// </summary>
		public bool availableToPurchase { get { return true; } }
	}

	public class ProductCollection
	{
		readonly List<Product> all;

		internal ProductCollection(IEnumerable<Product> products) { all = products.ToList(); }

		public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product product) { purchasedProduct = product; }

		public Product purchasedProduct { get; private set; }
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			definitions.Add(new ProductDefinition(id, type));
			return this;
		}
	}

	/// <summary>The stand-in store: every purchase is declined.</summary>
	public class Store : IStoreController, IExtensionProvider, IAppleExtensions
	{
		readonly IStoreListener listener;

		internal Store(IStoreListener listener, ConfigurationBuilder builder)
		{
			this.listener = listener;
			products = new ProductCollection(builder.definitions.Select(d => new Product(d)));
		}

		public ProductCollection products { get; private set; }

		public void InitiatePurchase(Product product)
		{
			Engine.Output.WriteLine("store: " + product.definition.id + " not paid");
			listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
		}

		/// <summary>For tests only: completes a purchase as a paying store would.</summary>
		public PurchaseProcessingResult CompleteForTest(string productId)
		{
			return listener.ProcessPurchase(new PurchaseEventArgs(products.WithID(productId)));
		}

		public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }

		public void RestoreTransactions(Action<bool> callback) { callback(false); }
	}

	public static class UnityPurchasing
	{
		/// <summary>The store last initialized.</summary>
		public static Store store { get; private set; }

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			store = new Store(listener, builder);
			// Calls OnInitialized at once and never OnInitializeFailed, whereas Unity IAP reports
			// initialization later, once the store answers.
			listener.OnInitialized(store, store);
		}
	}
}
