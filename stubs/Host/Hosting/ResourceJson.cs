/*
 * The host stand-in's JSON form of resource objects and replies: snake_case names, dates as
 * yyyy-MM-dd, resource objects as plain objects (they are enumerable, which the serializer would
 * otherwise write as arrays).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torderel.Connect.Contracts.Extensions;

namespace Torderel.Framework.ServiceBus.Hosting
{
    public static class ResourceJson
    {
        public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            WriteIndented = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            Converters = { new JsonStringEnumConverter(), new BusinessObjectConverter() }
        };

        /// <summary>Reads a body into a new object of the type; names gets each sent property's name as the type spells it.</summary>
        public static BusinessObject ReadBody(string json, Type type, out List<string> names)
        {
            var target = (BusinessObject)Activator.CreateInstance(type);
            names = new List<string>();
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                foreach (JsonProperty sent in document.RootElement.EnumerateObject())
                {
                    PropertyInfo property = Properties(type).FirstOrDefault(p => p.CanWrite
                        && (p.Name.ToSnakeCase() == sent.Name || string.Equals(p.Name, sent.Name, StringComparison.OrdinalIgnoreCase)));
                    // A name the type lacks is passed on as sent; the plug-in reports it.
                    try
                    {
                        property?.SetValue(target, sent.Value.Deserialize(property.PropertyType, Options));
                    }
                    catch (JsonException)
                    {
                        throw new JsonException(string.Format("{0} cannot take the value {1}.", sent.Name, sent.Value.GetRawText()));
                    }
                    names.Add(property?.Name ?? sent.Name);
                }
            }
            return target;
        }

        private static IEnumerable<PropertyInfo> Properties(Type type) => type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && !p.IsDefined(typeof(JsonIgnoreAttribute), true))
            .OrderBy(p => p.Name != "Id");

        private sealed class BusinessObjectConverter : JsonConverterFactory
        {
            public override bool CanConvert(Type typeToConvert) => typeof(BusinessObject).IsAssignableFrom(typeToConvert);

            public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
                => (JsonConverter)Activator.CreateInstance(typeof(Converter<>).MakeGenericType(typeToConvert));
        }

        private sealed class Converter<T> : JsonConverter<T> where T : BusinessObject
        {
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => throw new NotSupportedException();

            public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                foreach (PropertyInfo property in Properties(value.GetType()))
                {
                    object item = property.GetValue(value);
                    if (item == null)
                        continue;
                    writer.WritePropertyName(property.Name.ToSnakeCase());
                    JsonSerializer.Serialize(writer, item, property.PropertyType, options);
                }
                writer.WriteEndObject();
            }
        }
    }
}
