// A replacement for JsonFx.Json, which no registry serves: it hands on to System.Text.Json.
using System.Text.Json;

namespace JsonFx.Json
{
	public static class JsonWriter
	{
		internal static JsonSerializerOptions options = new() { IncludeFields = true };

		public static string Serialize(object value) => JsonSerializer.Serialize(value, value.GetType(), options);
	}

	public static class JsonReader
	{
		public static T Deserialize<T>(string value) => JsonSerializer.Deserialize<T>(value, JsonWriter.options);
	}
}
