// Stand-in for SimpleJSON, which no registry serves: JSON.Parse and the JSONNode members the game reads; System.Text.Json does the parsing.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement element;
		public JSONNode(JsonElement element) { this.element = element; }
		/// <summary>
		/// A missing key throws here; SimpleJSON gives a placeholder node instead.
		/// </summary>
		public JSONNode this[string key] => new JSONNode(element.GetProperty(key));
		public JSONNode this[int index] => new JSONNode(element[index]);
		public int Count => element.GetArrayLength();
		public string Value => element.GetString();
	}

	public static class JSON
	{
		public static JSONNode Parse(string text) => new JSONNode(JsonDocument.Parse(text).RootElement);
	}
}
