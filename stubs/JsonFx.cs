// A small replacement for JsonFx.Json, which no registry serves here: it hands on to System.Text.Json.
using System.Text.Json;

namespace JsonFx.Json
{
	public static class JsonWriter
	{
		internal static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string Serialize(object value)
		{
			return JsonSerializer.Serialize(value, value.GetType(), options);
		}
	}

	public static class JsonReader
	{
		public static T Deserialize<T>(string value)
		{
			return JsonSerializer.Deserialize<T>(value, JsonWriter.options);
		}
	}
}
