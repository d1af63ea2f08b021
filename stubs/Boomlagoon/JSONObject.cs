// Stand-in for the Boomlagoon JSON plug-in: a JSON object over System.Text.Json, as GameControl uses it.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	public class JSONObject
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public void Add(string key, object value) { values[key] = value; }
		public object GetValue(string key) { object v; return values.TryGetValue(key, out v) ? v : null; }
		public bool GetBoolean(string key) { return (bool)values[key]; }
		public string GetString(string key) { return (string)values[key]; }
		public double GetNumber(string key) { return System.Convert.ToDouble(values[key]); }
		public override string ToString() { return JsonSerializer.Serialize(values); }

		/// <summary>Null for empty or broken text, or text whose root is not an object.</summary>
		public static JSONObject Parse(string text)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(text))
				{
					if (doc.RootElement.ValueKind != JsonValueKind.Object) return null;
					var result = new JSONObject();
					foreach (JsonProperty p in doc.RootElement.EnumerateObject())
						result.values[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetDouble()
							: p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()
							: p.Value.ValueKind == JsonValueKind.True ? true
							: p.Value.ValueKind == JsonValueKind.False ? (object)false : null;
					return result;
				}
			}
			catch (System.Exception) { return null; }
		}
	}
}
