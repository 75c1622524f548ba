/*
 * Checks that ItemBarcodeFire.ToJSON writes each field under its own name, by parsing the output
 * with System.Text.Json and reading every property back.
 */
using System.Text.Json;
using Org.Json;
using Valririx;
using Xunit;

namespace WeldaRix.Tests
{
	public class ItemBarcodeFireTests
	{
		[Fact]
		public void ToJSONWritesEveryKeyWithItsValue ()
		{
			var item = new ItemBarcodeFire {
				ProductDescription = "Crème brûlée", ProductAmount = 2, SaleUnitPrice = 3.25, TotalAmount = 6.5,
				CashInputAmount = 10, ChangeAmount = 3.5, IsEndOfBill = true
			};

			var json = JsonDocument.Parse (item.ToJSON ()).RootElement;

			Assert.Equal ("Crème brûlée", json.GetProperty ("ProductDescription").GetString ());
			Assert.Equal (2, json.GetProperty ("ProductAmount").GetDouble ());
			Assert.Equal (3.25, json.GetProperty ("SaleUnitPrice").GetDouble ());
			Assert.Equal (6.5, json.GetProperty ("TotalAmount").GetDouble ());
			Assert.Equal (10, json.GetProperty ("CashInputAmount").GetDouble ());
			Assert.Equal (3.5, json.GetProperty ("ChangeAmount").GetDouble ());
			Assert.True (json.GetProperty ("IsEndOfBill").GetBoolean ());
		}

		[Fact]
		public void ToJSONDropsANullDescriptionAndRefusesANaNAmount ()
		{
			var json = JsonDocument.Parse (new ItemBarcodeFire ().ToJSON ()).RootElement;
			// A null description leaves no key at all. A NaN amount makes Org.Json throw
			// JSONException instead of writing a number that JSON can't hold.
			Assert.False (json.TryGetProperty ("ProductDescription", out _));

			Assert.Throws<JSONException> (() => new ItemBarcodeFire { ProductAmount = double.NaN }.ToJSON ());
		}
	}
}
