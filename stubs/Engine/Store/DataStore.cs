/*
 * Stand-in for the native engine's database of the open data path: the persistent aggregates
 * (records) of every class, kept in the JSON file lug-data.json in the data-path folder. The file
 * is read on Open and written when a record is saved or deleted outside a transaction, or when the
 * transaction ends; a transaction that is rolled back leaves file and records as they were.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torderel.Pws.Lug.Engine.Store
{
    /// <summary>One persistent aggregate: values by attriplex, owner link, connections, history arrays by month (yyyyMM).</summary>
    public sealed class Record
    {
        public long Id { get; set; }
        public int ClassId { get; set; }
        public long OwnerId { get; set; }
        public string Set { get; set; }
        /// <summary>History unit the record is an entry of; 0 = its own.</summary>
        public long HistId { get; set; }
        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, long> Connections { get; set; } = new Dictionary<string, long>();
        public Dictionary<string, SortedDictionary<int, Dictionary<string, string>>> Hist { get; set; } = new Dictionary<string, SortedDictionary<int, Dictionary<string, string>>>();

        /// <summary>Owner not saved yet (its id is drawn when this record is saved).</summary>
        [JsonIgnore]
        public Record Owner { get; set; }

        [JsonIgnore]
        public long Unit => HistId != 0 ? HistId : Id;

        public Record Clone()
        {
            Record copy = JsonSerializer.Deserialize<Record>(JsonSerializer.Serialize(this));
            copy.Owner = Owner;
            return copy;
        }
    }

    public static class DataStore
    {
        public const string FileName = "lug-data.json";

        private sealed class Content
        {
            /// <summary>Last number drawn per client number.</summary>
            public Dictionary<long, long> Counters { get; set; } = new Dictionary<long, long>();
            public List<Record> Records { get; set; } = new List<Record>();
        }

        private static Content data;
        private static string file;
        private static string snapshot;

        public static bool IsOpen => data != null;
        public static IEnumerable<Record> Records => data?.Records ?? Enumerable.Empty<Record>();

        public static void Open(string folder)
        {
            Close();
            file = Path.Combine(folder, FileName);
            data = File.Exists(file) ? JsonSerializer.Deserialize<Content>(File.ReadAllText(file)) : new Content();
        }

        public static void Close()
        {
            data = null;
            snapshot = file = null;
        }

        public static Record Find(long id) => id == 0 ? null : Records.FirstOrDefault(r => r.Id == id);

        public static void BeginTransaction()
        {
            if (data != null && snapshot == null)
                snapshot = JsonSerializer.Serialize(data);
        }

        public static void EndTransaction()
        {
            if (snapshot == null)
                return;
            snapshot = null;
            Flush();
        }

        public static void Rollback()
        {
            if (snapshot != null)
                data = JsonSerializer.Deserialize<Content>(snapshot);
            snapshot = null;
        }

        /// <summary>Stores the record in place of the one with its id.</summary>
        public static void Put(Record record)
        {
            data.Records.RemoveAll(r => r.Id == record.Id);
            data.Records.Add(record);
            Flush();
        }

        /// <summary>Removes the record and every record it owns.</summary>
        public static void Remove(long id)
        {
            var gone = new HashSet<long> { id };
            while (data.Records.RemoveAll(r => gone.Contains(r.Id)) > 0)
                gone.UnionWith(data.Records.Where(r => gone.Contains(r.OwnerId)).Select(r => r.Id));
            Flush();
        }

        /// <summary>Next object id of a client: the client number followed by 12 digits.</summary>
        public static long NewId(long client)
        {
            data.Counters.TryGetValue(client, out long last);
            last = Math.Max(last, data.Records.Where(r => r.Id / DataValue.IdRange == client).Select(r => r.Id % DataValue.IdRange).DefaultIfEmpty().Max());
            data.Counters[client] = ++last;
            return client * DataValue.IdRange + last;
        }

        private static void Flush()
        {
            if (snapshot != null)
                return;
            File.WriteAllText(file + ".tmp", JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(file + ".tmp", file, true);
        }
    }
}
