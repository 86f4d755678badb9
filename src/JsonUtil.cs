/*
 * Converts between JSON text and plain .NET objects using System.Text.Json, keeping the value
 * shapes listed below so callers can read parsed data with the typed getters. Deserialize parses
 * into a JsonDocument and walks it recursively with ToObject, and Serialize writes any object
 * graph through WriteValue into a UTF-8 memory stream. Each Get*Value helper looks up a key in a
 * parsed dictionary. It returns the default when the dictionary or key is missing or the value is
 * JSON null, and otherwise converts with the invariant culture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

/// <summary>
/// JSON values as MiniJSON gives them: long for integers, double for reals, string, bool,
/// List&lt;object&gt; and Dictionary&lt;string, object&gt;.
/// </summary>
public static class JsonUtil
{
	#region Serialize / Deserialize
	public static object Deserialize(string json)
	{
		// The document is disposed once ToObject returns. The dictionaries, lists and strings
		// built from it are new objects, so they outlive the document.
		using (JsonDocument doc = JsonDocument.Parse(json))
		{
			return ToObject(doc.RootElement);
		}
	}

	private static object ToObject(JsonElement element)
	{
		switch (element.ValueKind)
		{
			case JsonValueKind.Object:
				Dictionary<string, object> dict = new Dictionary<string, object>();
				foreach (JsonProperty property in element.EnumerateObject())
					dict[property.Name] = ToObject(property.Value);
				return dict;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach (JsonElement item in element.EnumerateArray())
					list.Add(ToObject(item));
				return list;
			case JsonValueKind.String:
				return element.GetString();
			case JsonValueKind.Number:
				long longValue;
				// Integers that fit in a long come back as long. Anything else, such as 1.5 or
				// 1e30, falls through to double.
				if (element.TryGetInt64(out longValue)) return longValue;
				return element.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			// JSON null ends up here as null, which the getters treat the same as a missing key.
			default:
				return null;
		}
	}

	/// <summary>
	/// Enums go as numbers, DateTime in the server's date format; any other object as its string.
	/// </summary>
	public static string Serialize(object obj)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			// The writer is disposed, which flushes it, before the stream is read. Reading inside
			// this inner using could miss bytes still held by the writer.
			using (Utf8JsonWriter writer = new Utf8JsonWriter(stream))
			{
				WriteValue(writer, obj);
			}
			return Encoding.UTF8.GetString(stream.ToArray());
		}
	}

	private static void WriteValue(Utf8JsonWriter writer, object obj)
	{
		// The checks run in this order for a reason. String comes before IEnumerable so it is not
		// written as an array of characters. Enum comes before the ValueType branch so it is
		// written as its number. DateTime and char are kept out of that branch so they reach the
		// string branches; a char 'a' is written as the string "a".
		if (obj == null) writer.WriteNullValue();
		else if (obj is string) writer.WriteStringValue((string)obj);
		else if (obj is bool) writer.WriteBooleanValue((bool)obj);
		else if (obj is Enum) writer.WriteNumberValue(Convert.ToInt64(obj));
		else if (obj is float || obj is double || obj is decimal) writer.WriteNumberValue(Convert.ToDouble(obj));
		else if (obj is IConvertible && obj is ValueType && !(obj is DateTime) && !(obj is char)) writer.WriteNumberValue(Convert.ToInt64(obj));
		else if (obj is DateTime) writer.WriteStringValue(((DateTime)obj).ToString(TimeManager.DATETIME_FORMAT, CultureInfo.InvariantCulture));
		else if (obj is IDictionary)
		{
			writer.WriteStartObject();
			foreach (DictionaryEntry entry in (IDictionary)obj)
			{
				// Keys are written as invariant-culture strings, so a key of 5 becomes the name
				// "5".
				writer.WritePropertyName(Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
				WriteValue(writer, entry.Value);
			}
			writer.WriteEndObject();
		}
		else if (obj is IEnumerable)
		{
			writer.WriteStartArray();
			foreach (object item in (IEnumerable)obj)
				WriteValue(writer, item);
			writer.WriteEndArray();
		}
		else writer.WriteStringValue(Convert.ToString(obj, CultureInfo.InvariantCulture));
	}
	#endregion

	#region Get Value
	private static object GetValue(Dictionary<string, object> dataDict, string key)
	{
		object value;
		// A null dictionary reads the same as a missing key.
		if (dataDict != null && dataDict.TryGetValue(key, out value)) return value;
		return null;
	}

	public static int GetIntValue(Dictionary<string, object> dataDict, string key, int defaultValue = 0)
	{
		object value = GetValue(dataDict, key);
		// Convert accepts the long, double, string or bool that Deserialize produces. A double is
		// rounded to even, so 2.5 gives 2 and 3.5 gives 4. A string must parse as a number, or
		// Convert throws.
		return value == null ? defaultValue : Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}

	public static long GetLongValue(Dictionary<string, object> dataDict, string key, long defaultValue = 0)
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToInt64(value, CultureInfo.InvariantCulture);
	}

	public static float GetFloatValue(Dictionary<string, object> dataDict, string key, float defaultValue = 0f)
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToSingle(value, CultureInfo.InvariantCulture);
	}

	public static double GetDoubleValue(Dictionary<string, object> dataDict, string key, double defaultValue = 0)
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToDouble(value, CultureInfo.InvariantCulture);
	}

	public static string GetStringValue(Dictionary<string, object> dataDict, string key, string defaultValue = "")
	{
		object value = GetValue(dataDict, key);
		// Values that are not strings are turned into text; for example, a long 12 gives "12" and
		// true gives "True".
		return value == null ? defaultValue : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A missing list reads as an empty list.
	/// </summary>
	public static List<object> GetListValue(Dictionary<string, object> dataDict, string key)
	{
		// A value of another type, such as a dictionary, also reads as an empty list. The new list
		// is not stored back, so adding to it leaves dataDict unchanged.
		List<object> value = GetValue(dataDict, key) as List<object>;
		return value != null ? value : new List<object>();
	}
	#endregion
}
