// Stand-in of the MiniJSON script: Json.Deserialize turns JSON text into Dictionary<string, object>,
// List<object>, string, long, double, bool or null; Json.Serialize writes such values (and other
// dictionaries, lists and numbers) as JSON. The parsing and writing are done by System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		/** The value of the JSON text, or null when it is null or not valid JSON */
		public static object Deserialize (string json) {
			if (json == null) return null;
			try {
				using (JsonDocument doc = JsonDocument.Parse (json)) return ToObject (doc.RootElement);
			}
			catch (JsonException) {
				return null;
			}
		}

		static object ToObject (JsonElement e) {
			switch (e.ValueKind) {
			case JsonValueKind.Object:
				Dictionary<string, object> d = new Dictionary<string, object> ();
				foreach (JsonProperty p in e.EnumerateObject ()) d[p.Name] = ToObject (p.Value);
				return d;
			case JsonValueKind.Array:
				List<object> l = new List<object> ();
				foreach (JsonElement i in e.EnumerateArray ()) l.Add (ToObject (i));
				return l;
			case JsonValueKind.String:
				return e.GetString ();
			case JsonValueKind.Number:
				long n;
				if (e.TryGetInt64 (out n)) return n;
				return e.GetDouble ();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}

		/** The value as JSON text */
		public static string Serialize (object obj) {
			using (MemoryStream ms = new MemoryStream ()) {
				using (Utf8JsonWriter w = new Utf8JsonWriter (ms)) Write (w, obj);
				return Encoding.UTF8.GetString (ms.ToArray ());
			}
		}

		static void Write (Utf8JsonWriter w, object value) {
			if (value == null) { w.WriteNullValue (); return; }
			if (value is string s) { w.WriteStringValue (s); return; }
			if (value is bool b) { w.WriteBooleanValue (b); return; }
			if (value is char c) { w.WriteStringValue (c.ToString ()); return; }
			if (value is IDictionary dict) {
				w.WriteStartObject ();
				foreach (DictionaryEntry entry in dict) {
					w.WritePropertyName (entry.Key.ToString ());
					Write (w, entry.Value);
				}
				w.WriteEndObject ();
				return;
			}
			if (value is IEnumerable list) {
				w.WriteStartArray ();
				foreach (object item in list) Write (w, item);
				w.WriteEndArray ();
				return;
			}
			if (value is float f) { w.WriteNumberValue ((double)f); return; }
			if (value is double dbl) { w.WriteNumberValue (dbl); return; }
			if (value is decimal m) { w.WriteNumberValue (m); return; }
			if (value is Enum || value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long) {
				w.WriteNumberValue (Convert.ToInt64 (value, CultureInfo.InvariantCulture));
				return;
			}
			if (value is ulong ul) { w.WriteNumberValue (ul); return; }
			w.WriteStringValue (value.ToString ());
		}
	}
}
