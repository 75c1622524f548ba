/*
 * Holds one item's description, unit price and amount with the bill's total, cash input, change
 * and end-of-bill flag, and ToJSON flattens them into one JSON object string.
 */
using Org.Json;


namespace Valririx
{
       public class ItemBarcodeFire
	{
		public string ProductDescription { get; set; }

		public double SaleUnitPrice { get; set; }
		public double ProductAmount { get; set; }        

		public double TotalAmount { get; set; }
		public double CashInputAmount { get; set; }
		public double ChangeAmount { get; set; }

		public bool IsEndOfBill { get; set; }

		/// <summary>
		/// Keys are string literals, so renaming a property leaves its JSON key unchanged.
		/// </summary>
		public string ToJSON()
		{
			JSONObject json_obj = new JSONObject();

			json_obj.Put("ProductDescription", this.ProductDescription);
			json_obj.Put("SaleUnitPrice", this.SaleUnitPrice);
			json_obj.Put("ProductAmount", this.ProductAmount);
			json_obj.Put("TotalAmount", this.TotalAmount);
			json_obj.Put("CashInputAmount", this.CashInputAmount);
			json_obj.Put("ChangeAmount", this.ChangeAmount);
			json_obj.Put("IsEndOfBill", this.IsEndOfBill);

			return json_obj.ToString();
		}
	}
}
