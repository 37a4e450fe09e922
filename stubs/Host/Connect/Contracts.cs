/*
 * Stand-in for the connect contracts' data types: the base of the REST resource objects, and the
 * date without time (written as yyyy-MM-dd).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torderel.Framework.ServiceBus;

namespace Torderel.Connect.Contracts
{
    /// <summary>A REST resource object; it enumerates its context chain, itself first, then its parents.</summary>
    [Serializable]
    [DataContract]
    public abstract class ServiceBusObject : BusinessObject, IEnumerable<BusinessObject>
    {
        public IEnumerator<BusinessObject> GetEnumerator()
        {
            for (BusinessObject item = this; item != null; item = item.Parent)
                yield return item;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [JsonConverter(typeof(DateJsonConverter))]
    public struct Date
    {
        private readonly DateTime value;

        private Date(DateTime value)
        {
            this.value = value.Date;
        }

        public int Day => value.Day;

        public int Month => value.Month;

        public int Year => value.Year;

        public string ToString(string format, IFormatProvider provider) => value.ToString(format, provider);

        public override string ToString() => ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        public static explicit operator DateTime(Date date) => date.value;

        public static explicit operator Date(DateTime dateTime) => new Date(dateTime);
    }

    internal sealed class DateJsonConverter : JsonConverter<Date>
    {
        public override Date Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (!DateTime.TryParseExact(reader.GetString(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value))
                throw new JsonException("A date is written yyyy-MM-dd.");
            return (Date)value;
        }

        public override void Write(Utf8JsonWriter writer, Date value, JsonSerializerOptions options)
            => writer.WriteStringValue(value.ToString());
    }
}
