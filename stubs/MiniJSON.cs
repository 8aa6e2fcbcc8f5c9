// Stand-in for MiniJSON (the JSON reader), handing on to System.Text.Json: objects become Hashtable,
// arrays ArrayList, numbers double.
using System.Collections;
using System.Linq;
using System.Text.Json;

public class MiniJSON
{
	public static object jsonDecode(string json)
	{
		using (JsonDocument doc = JsonDocument.Parse(json))
			return Convert(doc.RootElement);
	}

	static object Convert(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				Hashtable h = new Hashtable();
				foreach (JsonProperty p in e.EnumerateObject())
					h[p.Name] = Convert(p.Value);
				return h;
			case JsonValueKind.Array: return new ArrayList(e.EnumerateArray().Select(Convert).ToList());
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}
}
