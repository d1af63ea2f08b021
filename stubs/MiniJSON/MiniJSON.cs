// Stand-in for the MiniJSON plug-in: JSON objects as Hashtable, arrays as ArrayList, numbers as double,
// over System.Text.Json.
using System.Collections;
using System.Linq;
using System.Text.Json;

public class MiniJSON
{
	public static string jsonEncode(object json) { return JsonSerializer.Serialize<object>(json); }

	/// <summary>Null for text that isn't JSON.</summary>
	public static object jsonDecode(string json)
	{
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json)) return decode(doc.RootElement);
		}
		catch (System.Exception) { return null; }
	}

	static object decode(JsonElement e)
	{
		switch (e.ValueKind)
		{
		case JsonValueKind.Object:
			var table = new Hashtable();
			foreach (JsonProperty p in e.EnumerateObject()) table[p.Name] = decode(p.Value);
			return table;
		case JsonValueKind.Array: return new ArrayList(e.EnumerateArray().Select(decode).ToList());
		case JsonValueKind.String: return e.GetString();
		case JsonValueKind.Number: return e.GetDouble();
		case JsonValueKind.True: return true;
		case JsonValueKind.False: return false;
		default: return null;
		}
	}
}
