/*
 * Stand-in for the connect contracts' data types: the base of the REST resource objects, and the
 * date without time (written as yyyy-MM-dd).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torderel.Framework.ServiceBus;

namespace Torderel.Connect.Contracts
{
    /// <summary>
    /// A REST resource object. As a write's context object it enumerates what the request hands on
    /// for it: each name of the properties to write, then each value the body sent (Id names the
    /// object and is no value). GenericWrite's update check counts these against the properties to
    /// write plus the type's writeable properties (+1 for Id on both sides), so an update passes
    /// only when the body sends every writeable property. Other objects enumerate nothing.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class ServiceBusObject : BusinessObject, IEnumerable<string>
    {
        /// <summary>The names of the properties the request body sent for this object; set by the host.</summary>
        internal IList<string> Sent { get; set; } = new string[0];

        public IEnumerator<string> GetEnumerator() => Sent.Concat(Sent.Where(name => name != "Id")).GetEnumerator();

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
