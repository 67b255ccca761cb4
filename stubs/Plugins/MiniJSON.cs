// Stand-in for the MiniJSON plug-in (not the plug-in): JSON text to and from Hashtable/ArrayList/string/double/bool/null,
// done with System.Text.Json.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public class MiniJSON {
	// Objects become Hashtable, arrays ArrayList, numbers double; invalid JSON gives null.
	public static object jsonDecode(string json) {
		if (string.IsNullOrEmpty(json))
			return null;
		try {
			using (JsonDocument doc = JsonDocument.Parse(json)) {
				return decodeValue(doc.RootElement);
			}
		}
		catch (JsonException) {
			return null;
		}
		catch (FormatException) {
			return null;
		}
	}

	public static string jsonEncode(object json) {
		JsonWriterOptions options = new JsonWriterOptions();
		options.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
		using (MemoryStream stream = new MemoryStream()) {
			using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, options)) {
				encodeValue(writer, json);
			}
			return Encoding.UTF8.GetString(stream.ToArray());
		}
	}

	private static object decodeValue(JsonElement element) {
		switch (element.ValueKind) {
		case JsonValueKind.Object:
			Hashtable table = new Hashtable();
			foreach (JsonProperty property in element.EnumerateObject())
				table[property.Name] = decodeValue(property.Value);
			return table;
		case JsonValueKind.Array:
			ArrayList list = new ArrayList();
			foreach (JsonElement item in element.EnumerateArray())
				list.Add(decodeValue(item));
			return list;
		case JsonValueKind.String:
			return element.GetString();
		case JsonValueKind.Number:
			return element.GetDouble();
		case JsonValueKind.True:
			return true;
		case JsonValueKind.False:
			return false;
		default:
			return null;
		}
	}

	private static void encodeValue(Utf8JsonWriter writer, object value) {
		if (value == null) {
			writer.WriteNullValue();
		}
		else if (value is string) {
			writer.WriteStringValue((string)value);
		}
		else if (value is bool) {
			writer.WriteBooleanValue((bool)value);
		}
		else if (value is IDictionary) {
			writer.WriteStartObject();
			foreach (DictionaryEntry entry in (IDictionary)value) {
				writer.WritePropertyName(Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
				encodeValue(writer, entry.Value);
			}
			writer.WriteEndObject();
		}
		else if (value is IList) {
			writer.WriteStartArray();
			foreach (object item in (IList)value)
				encodeValue(writer, item);
			writer.WriteEndArray();
		}
		else if (value is float) {
			writer.WriteNumberValue((float)value);
		}
		else if (value is double) {
			writer.WriteNumberValue((double)value);
		}
		else if (value is decimal) {
			writer.WriteNumberValue((decimal)value);
		}
		else if (value is ulong) {
			writer.WriteNumberValue((ulong)value);
		}
		else if (value is int || value is long || value is short || value is byte || value is sbyte || value is ushort || value is uint) {
			writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
		}
		else {
			writer.WriteStringValue(value.ToString());
		}
	}
}
