/*
 * Stand-in for the native engine's data types: one value of a data-type class id (006
 * LugDataTypeIds), its kind, its texts per output device, its SQL form and its plausibility
 * check. Undefined is null. Texts: months MM/yyyy, dates dd.MM.yyyy, Wahrheit J/N, Schalter X or
 * blank, object ids as client number followed by 12 digits, decimals invariant for database and
 * logging and German for display and edit fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Torderel.Pws.Lug.Engine.Store
{
    public enum Device { Database, Logging, Display, EditField }

    public enum Kind { String, Long, Short, Char, Wahrheit, Schalter, Decimal, Date, Month, Enumeration, ObjectId, SvNummer }

    public sealed class DataValue
    {
        /// <summary>Data-type class id of object ids (the pseudo attribute objectId and id attributes).</summary>
        public const int ObjectIdClassId = 1;
        public const long IdRange = 1000000000000L;

        private static readonly CultureInfo inv = CultureInfo.InvariantCulture, de = new CultureInfo("de-DE");
        private static readonly HashSet<int> shorts = new HashSet<int> { 5003, 5004, 5005, 5008, 5009, 5011, 5031, 5032, 5042, 5048, 5054 };
        private static readonly HashSet<int> longs = new HashSet<int> { 5002, 5025, 5033, 5034, 5035, 5037, 5038, 5039, 5041, 5043, 5045, 5052, 5058, 5065 };

        public DataValue(int classId)
        {
            ClassId = classId;
            Kind = KindOf(classId);
        }

        public int ClassId { get; }
        public Kind Kind { get; }
        /// <summary>string, long (Long, Short, ObjectId), sbyte (char kinds), double or DateTime (Date, Month); null = undefined.</summary>
        public object Value { get; private set; }
        public bool IsUndefined => Value == null;

        public static Kind KindOf(int id)
        {
            if (id == ObjectIdClassId) return Kind.ObjectId;
            if (id == 5001) return Kind.Schalter;
            if (id == 5051) return Kind.Wahrheit;
            if (id == 6003) return Kind.Char;
            if (id == 7000 || id == 7001) return Kind.Date;
            if (id == 7002) return Kind.Month;
            if (id == 7004) return Kind.SvNummer;
            if (id >= 8000 && id < 9000) return Kind.Enumeration;
            if (id >= 5000 && id < 6000) return shorts.Contains(id) ? Kind.Short : longs.Contains(id) ? Kind.Long : Kind.Decimal;
            return Kind.String;
        }

        public static string IdText(long id) => (id / IdRange).ToString(inv) + (id % IdRange).ToString("D12", inv);

        public void SetUndefined() => Value = null;

        /// <summary>Plausibility of a typed value for this kind.</summary>
        public bool IsCorrect(object v)
        {
            switch (Kind)
            {
                case Kind.Long: case Kind.ObjectId: return v is int || v is long l && (Kind == Kind.ObjectId ? l > 0 : l >= int.MinValue && l <= int.MaxValue);
                case Kind.Short: return v is short || v is long s && s >= short.MinValue && s <= short.MaxValue;
                case Kind.Decimal: return v is double d && !double.IsNaN(d) && !double.IsInfinity(d);
                case Kind.Wahrheit: return v is sbyte w && "JNjn".IndexOf((char)w) >= 0;
                case Kind.Schalter: return v is sbyte x && (x == 0 || x == 1 || " Xx".IndexOf((char)x) >= 0);
                case Kind.Char: return v is sbyte;
                case Kind.Date: case Kind.Month: return v is DateTime;
                case Kind.SvNummer: return v is string t && Regex.IsMatch(t, "^[0-9]{8}[A-Z][0-9]{3}$");
                default: return v is string;
            }
        }

        /// <summary>Assigns a typed value (int/short widened to long, months cut to their first day); false if not correct.</summary>
        public bool Assign(object v)
        {
            if (v is int || v is short) v = Convert.ToInt64(v, inv);
            if (!IsCorrect(v)) return false;
            Value = Kind == Kind.Month ? new DateTime(((DateTime)v).Year, ((DateTime)v).Month, 1) : Kind == Kind.Date ? ((DateTime)v).Date : v;
            return true;
        }

        /// <summary>Reads the text of any device; empty text is undefined (blank for a Schalter).</summary>
        public bool SetFromOFL(string text)
        {
            string t = (text ?? string.Empty).Trim();
            if (t.Length == 0)
            {
                Value = Kind == Kind.Schalter ? (object)(sbyte)' ' : null;
                return true;
            }
            object v = null;
            switch (Kind)
            {
                case Kind.Long: case Kind.Short: if (long.TryParse(t, NumberStyles.Integer, inv, out long l)) v = l; break;
                case Kind.ObjectId: if (t.Length > 12 && long.TryParse(t, NumberStyles.None, inv, out long id)) v = id; break;
                case Kind.Decimal: if (double.TryParse(t, NumberStyles.Float, inv, out double d) || double.TryParse(t, NumberStyles.Number, de, out d)) v = d; break;
                case Kind.Schalter: v = t == "1" || t == "X" || t == "x" ? (sbyte)'X' : t == "0" ? (sbyte)' ' : null; break;
                case Kind.Char: case Kind.Wahrheit: if (t.Length == 1) v = (sbyte)t[0]; break;
                case Kind.Date: if (DateTime.TryParseExact(t, new[] { "dd.MM.yyyy", "d.M.yyyy", "yyyy-MM-dd" }, inv, DateTimeStyles.None, out DateTime dt)) v = dt; break;
                case Kind.Month: if (DateTime.TryParseExact(t, new[] { "MM/yyyy", "M/yyyy", "MM.yyyy", "yyyy-MM" }, inv, DateTimeStyles.None, out DateTime m)) v = m; break;
                case Kind.SvNummer: v = t.ToUpperInvariant(); break;
                default: v = text; break;
            }
            return v != null && Assign(v);
        }

        public string ConvToOFL(Device device)
        {
            switch (Value)
            {
                case null: return string.Empty;
                case long l: return Kind == Kind.ObjectId ? IdText(l) : l.ToString(inv);
                case double d: return device == Device.Database || device == Device.Logging ? d.ToString("R", inv) : d.ToString("0.00##", de);
                case sbyte c: return Kind == Kind.Schalter ? (c == 1 || c == 'X' || c == 'x' ? "X" : " ") : ((char)c).ToString();
                case DateTime t: return t.ToString(Kind == Kind.Month ? "MM/yyyy" : "dd.MM.yyyy", inv);
                default: return (string)Value;
            }
        }

        public bool SetFromSQL(string text) => SetFromOFL(text);
        public string ConvToSQL() => ConvToOFL(Device.Database);

        /// <summary>Orders two values of one kind; undefined sorts first.</summary>
        public int CompareTo(DataValue other)
        {
            if (IsUndefined || other.IsUndefined) return (IsUndefined ? 0 : 1) - (other.IsUndefined ? 0 : 1);
            return Value is string s ? string.CompareOrdinal(s, other.Value as string) : Comparer<object>.Default.Compare(Value, other.Value);
        }
    }
}
