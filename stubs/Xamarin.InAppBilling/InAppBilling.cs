// Stand-in of the Xamarin.InAppBilling component (a billing service): the store answers unpaid; it owns only the purchases that a test's own call puts into it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.InAppBilling
{
	public class Product
	{
		public string ProductId { get; set; }
	}

	public class Purchase
	{
		public string OrderId { get; set; }
		public string ProductId { get; set; }
		public string PurchaseToken { get; set; }
	}

	public class InAppBillingServiceConnection
	{
		readonly Activity activity;

		public InAppBillingServiceConnection (Activity activity, string publicKey) { this.activity = activity; }

		public event System.Action OnConnected;

		public InAppBillingHandler BillingHandler { get; private set; }

		/// <summary>The connection is reported on the UI thread.</summary>
		public void Connect ()
		{
			BillingHandler = new InAppBillingHandler (activity);
			activity.Device.Post (() => OnConnected?.Invoke ());
		}

		public void Disconnect () => OnConnected = null;
	}

	public class InAppBillingHandler
	{
		public delegate void OnProductPurchasedDelegate (int response, Purchase purchase, string purchaseData, string purchaseSignature);
		public delegate void OnUserCanceledDelegate ();
		public delegate void OnGetProductsErrorDelegate (int responseCode, Bundle ownedItems);
		public delegate void OnInvalidOwnedItemsBundleReturnedDelegate (Bundle ownedItems);
		public delegate void OnProductPurchaseErrorDelegate (int responseCode, string sku);
		public delegate void OnPurchaseConsumedErrorDelegate (int responseCode, string token);
		public delegate void InAppBillingProcessingErrorDelegate (string message);

#pragma warning disable CS0067 // the store never sells, so these are never raised
		public event OnProductPurchasedDelegate OnProductPurchased;
		public event OnUserCanceledDelegate OnUserCanceled;
		public event OnGetProductsErrorDelegate OnGetProductsError;
		public event OnInvalidOwnedItemsBundleReturnedDelegate OnInvalidOwnedItemsBundleReturned;
		public event OnProductPurchaseErrorDelegate OnProductPurchasedError;
		public event OnPurchaseConsumedErrorDelegate OnPurchaseConsumedError;
		public event InAppBillingProcessingErrorDelegate InAppBillingProcesingError;
#pragma warning restore CS0067

		/// <summary>What the store holds as bought: empty, unless a test puts a purchase here.</summary>
		public static readonly List<Purchase> Owned = new List<Purchase> ();

		const int PurchaseRequestCode = 2001;
		readonly Activity activity;
		Product buying;

		internal InAppBillingHandler (Activity activity) { this.activity = activity; }

		public Task<IList<Product>> QueryInventoryAsync (IList<string> skuList, string itemType)
			=> Task.FromResult<IList<Product>> (skuList.Select (sku => new Product { ProductId = sku }).ToList ());

		public IList<Purchase> GetPurchases (string itemType) => Owned.ToList ();

		/// <summary>Opens the store's purchase screen, whose answer comes back through HandleActivityResult.</summary>
		public void BuyProduct (Product product)
		{
			buying = product;
			activity.StartActivityForResult (new Intent ("com.android.vending.billing.PURCHASE").PutExtra ("productId", product.ProductId), PurchaseRequestCode);
		}

		public void HandleActivityResult (int requestCode, Result resultCode, Intent data)
		{
			if (requestCode != PurchaseRequestCode)
				return;
			if (resultCode == Result.Canceled)
				OnUserCanceled?.Invoke ();
			else
				OnProductPurchasedError?.Invoke ((int)resultCode, buying?.ProductId);
		}
	}

	/// <summary>The ids that the app's resource designer hands to this library.</summary>
	public class Resource
	{
		public class String
		{
			public static int library_name;
		}
	}
}

namespace Xamarin.InAppBilling.Utilities
{
	public static class Security
	{
		/// <summary>Joins the parts in the given order.</summary>
		public static string Unify (string[] element, int[] elementsOrder) => string.Concat (elementsOrder.Select (i => element[i]));
	}
}
