// Stand-in of Mono.Android's Org.Json.JSONObject, on System.Text.Json, with the coercions of Android's org.json.
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Org.Json
{
	public class JSONException : Java.Lang.Exception
	{
		public JSONException (string message, System.Exception inner = null) : base (message, inner) { }
	}

	public class JSONObject : Java.Lang.Object
	{
		static readonly JsonSerializerOptions Writing = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		readonly JsonObject values;

		public JSONObject () { values = new JsonObject (); }

		public JSONObject (string json)
		{
			try {
				values = JsonNode.Parse (json) as JsonObject;
			} catch (JsonException e) {
				throw new JSONException (e.Message, e);
			}
			if (values == null)
				throw new JSONException ("Value " + json + " cannot be converted to JSONObject");
		}

		JSONObject Set (string name, JsonNode value)
		{
			if (value == null)
				values.Remove (name);
			else
				values[name] = value;
			return this;
		}

		public JSONObject Put (string name, string value) => Set (name, value);
		public JSONObject Put (string name, bool value) => Set (name, value);

		public JSONObject Put (string name, double value)
		{
			if (double.IsNaN (value) || double.IsInfinity (value))
				throw new JSONException ("Forbidden numeric value: " + value);
			return Set (name, value);
		}

		JsonValue Get (string name)
		{
			// A key holding JSON null throws "No value" here. Android's org.json keeps such a
			// value as JSONObject.NULL, so its getString returns "null". A key holding an object
			// or an array also throws here, while Android's getString gives it as JSON text.
			if (values[name] is JsonValue value)
				return value;
			throw new JSONException ("No value for " + name);
		}

		static JSONException Mismatch (string name, JsonValue value, string type)
			=> new JSONException ("Value " + value.ToJsonString () + " at " + name + " of type " + value.GetValueKind () + " cannot be converted to " + type);

		public string GetString (string name)
		{
			var value = Get (name);
			return value.GetValueKind () == JsonValueKind.String ? value.GetValue<string> () : value.ToJsonString ();
		}

		public double GetDouble (string name)
		{
			var value = Get (name);
			if (value.GetValueKind () == JsonValueKind.Number)
				return value.GetValue<double> ();
			if (value.GetValueKind () == JsonValueKind.String
				&& double.TryParse (value.GetValue<string> (), NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
				return number;
			throw Mismatch (name, value, "double");
		}

		public bool GetBoolean (string name)
		{
			var value = Get (name);
			switch (value.GetValueKind ()) {
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			case JsonValueKind.String when bool.TryParse (value.GetValue<string> (), out bool flag): return flag;
			default: throw Mismatch (name, value, "boolean");
			}
		}

		public override string ToString () => values.ToJsonString (Writing);
	}
}
