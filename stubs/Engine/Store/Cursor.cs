/*
 * Stand-in for the native engine's aggregate handle (one per CDLCIEL_HandleAggHandle, also seen
 * as persistent aggregate OMPersAgg): a cursor over the records of one class below the parent
 * handle's current record, restricted by a filter.
 * It positions, starts new records and history entries, reads and writes attribute values through
 * their data types, sets connections and history arrays, validates, saves and deletes. Changes
 * stay on the cursor's own copy of the record until Save. Every method returns a CIEL status code;
 * refusals also leave an engine message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Pws.Lug.Engine.Messages;
using Torderel.Pws.Lug.Engine.Meta;

namespace Torderel.Pws.Lug.Engine.Store
{
    /// <summary>The CIEL status codes (same values as the wrapper's CIELDefines).</summary>
    public static class Status
    {
        public const int OK = 1, EOF = 2, INVALID_POSITION = 3, ERROR = 4, PARENT_RECORD_POS_INVALID = 6, ATTRIBUTE_INCORRECT = 7,
            AGG_INCORRECT = 9, CON_INCORRECT = 10, ATT_IS_NOT_A_DATATYPE = 13, ATT_IS_NOT_A_ZI_CONNECTION = 14, ATT_NOT_EDITABLE = 16,
            HIST_NO_CHANGE = 28, MISSING_DATE = 29, INVALID_HANDLE = 30, INVALID_FILTER = 31, INVALID_TEXT_ATTPLX = 32, INVALID_PERSAGG_CLASSID = 34;
    }

    public sealed class Cursor
    {
        private const int MsgError = 0x40000000 | 0x30, MonthTypeId = 7002, ClientNumberTypeId = 5037, RunningNumberTypeId = 5002;

        private sealed class Refusal : Exception
        {
            public readonly int Code;
            public Refusal(int code, int number, string text)
            {
                Code = code;
                EngineMessages.Add(MsgError, number, text);
            }
        }

        private MetaPersAgg meta;
        private Record parentRow;
        private string set;
        private List<Record> found = new List<Record>(), rows = new List<Record>();
        private readonly HashSet<Record> own = new HashSet<Record>();
        private readonly List<Record> pending = new List<Record>();
        private int pos;

        public int ClassId => meta?.ClassId ?? 0;
        public Record Current => pos >= 0 && pos < rows.Count ? rows[pos] : null;

        /// <summary>Binds the cursor to the class below the parent's current record and selects (CreateNewPersAgg).</summary>
        public int Open(int classId, Filter filter, Cursor parent, string setAttriplex) => Run(() =>
        {
            if (!DataStore.IsOpen) throw new Refusal(Status.ERROR, 4101, "No data path is open.");
            meta = Metadata.GetPersAgg(classId) ?? throw new Refusal(Status.INVALID_PERSAGG_CLASSID, 4102, $"Unknown class id {classId}.");
            parentRow = parent == null ? null : parent.Current ?? throw new Refusal(Status.PARENT_RECORD_POS_INVALID, 4103, "The parent handle is not positioned on a record.");
            // The owner is the record of the class's parent class: the parent handle's or one above it.
            int ownerClass = meta.Group?.Parent?.PersAgg?.ClassId ?? 0;
            while (parentRow != null && ownerClass != 0 && parentRow.ClassId != ownerClass)
                parentRow = parentRow.Owner ?? DataStore.Find(parentRow.OwnerId) ?? throw new Refusal(Status.PARENT_RECORD_POS_INVALID, 4103, $"No {meta.Group.Parent.PersAgg.Name} above the parent handle's record.");
            set = setAttriplex;
            return Select(filter);
        });

        /// <summary>Selects the rows of the bound class again with the filter (null = all); unsaved changes are dropped.</summary>
        public int Select(Filter filter) => Run(() =>
        {
            Bound();
            if (filter?.Error != null) throw new Refusal(Status.INVALID_FILTER, 4116, filter.Error);
            own.Clear();
            pending.Clear();
            found = DataStore.Records.Where(r => r.ClassId == ClassId && (parentRow == null || r.OwnerId == parentRow.Id && parentRow.Id != 0)
                && (set == null || r.Set == null || r.Set == set) && (filter == null || filter.Matches((a, op, lit) => Compare(r, a, op, lit))))
                .OrderBy(r => r.Id).ToList();
            return Position(found);
        });

        public int SelectNext() => Move(2);

        /// <summary>Positions as TL.EPosition says: on the first (0) or last (1) row, or a step to the next (2) or previous (3); EOF past either end.</summary>
        public int Move(int position) => Run(() =>
        {
            Bound();
            pos = position == 0 ? 0 : position == 1 ? rows.Count - 1 : position == 2 ? Math.Min(pos + 1, rows.Count) : Math.Max(pos - 1, -1);
            return Current != null ? Status.OK : Status.EOF;
        });

        /// <summary>Binds the cursor to the class, owner and set of an owner set's cursor and selects all its rows (OMPersAgg.Attach).</summary>
        public int Attach(Cursor ownerSet) => Run(() =>
        {
            if (ownerSet?.meta == null) throw new Refusal(Status.INVALID_HANDLE, 4118, "The owner set is bound to no class.");
            (meta, parentRow, set) = (ownerSet.meta, ownerSet.parentRow, ownerSet.set);
            return Select(null);
        });

        /// <summary>Unbinds the cursor: no class, owner, set or rows; unsaved changes are dropped (OMPersAgg.Detach).</summary>
        public void Detach()
        {
            (meta, parentRow, set) = (null, null, null);
            found = new List<Record>();
            own.Clear();
            pending.Clear();
            Position(found);
        }

        /// <summary>Starts a new record below the parent's current record and positions on it; a running-number key gets the owner's next number.</summary>
        public int SelectNew() => Run(() =>
        {
            Bound();
            var r = new Record { ClassId = ClassId, Set = set, Owner = parentRow, OwnerId = parentRow?.Id ?? 0 };
            foreach (MetaKeySegment k in meta.KeySegments.Where(k => meta.FindAttribute(k.Attriplex)?.DataTypeClassId == RunningNumberTypeId))
                r.Values[k.Attriplex] = (DataStore.Records.Where(o => o.ClassId == ClassId && o.OwnerId == r.OwnerId && r.OwnerId != 0)
                    .Select(o => long.TryParse(o.Values.GetValueOrDefault(k.Attriplex), out long n) ? n : 0).DefaultIfEmpty().Max() + 1).ToString();
            pos = Math.Max(0, Math.Min(pos, rows.Count));
            rows.Insert(pos, r);
            own.Add(r);
            return Status.OK;
        });

        /// <summary>Positions on the history entry valid in the month: of every history unit selected (multi) or of the current one.</summary>
        public int SelectHist(string refAttriplex, string month, Filter filter, bool multi) => Run(() =>
        {
            Bound();
            DateTime m = Month(month);
            long unit = Current?.Unit ?? 0;
            var entries = found.Union(own).Where(r => (multi || r.Unit == unit && unit != 0 || r == Current)
                && (filter == null || filter.Matches((a, op, lit) => Compare(r, a, op, lit))));
            return Position(entries.Select(r => (r, date: Read(r, refAttriplex).Value as DateTime? ?? DateTime.MinValue)).Where(e => e.date <= m)
                .GroupBy(e => e.r.Unit != 0 ? (object)e.r.Unit : e.r).Select(g => g.OrderBy(e => e.date).Last().r).OrderBy(r => r.Unit).ToList());
        });

        /// <summary>Replaces the current row by a new entry of its history unit for the month, a copy of it.</summary>
        public int SelectNewHist(string refAttriplex, string month) => Run(() =>
        {
            Record cur = Current ?? throw NoPosition();
            if (cur.Unit == 0) EnsureId(cur);
            Record r = cur.Clone();
            r.Id = 0;
            r.HistId = cur.Unit;
            rows[pos] = r;
            own.Add(r);
            return SetAttribute(refAttriplex, month);
        });

        /// <summary>Gives the current record a history unit of its own.</summary>
        public int CreateHistId() => Run(() =>
        {
            Record r = Editable();
            r.HistId = DataStore.NewId(ClientOf(r));
            return Status.OK;
        });

        public int GetAttribute(string attriplex, out DataValue value)
        {
            DataValue v = null;
            int code = Run(() => { v = Read(Current ?? throw NoPosition(), attriplex); return Status.OK; });
            value = v;
            return code;
        }

        public int GetAttribute(string attriplex, out string text)
        {
            int code = GetAttribute(attriplex, out DataValue v);
            text = v?.ConvToOFL(Device.Database) ?? string.Empty;
            return code;
        }

        public int SetAttribute(string attriplex, string text) => Run(() =>
        {
            Record r = Editable();
            MetaAttribute a = Attribute(attriplex);
            if (a.Kind != AttributeKind.Normal) throw new Refusal(Status.ATT_IS_NOT_A_DATATYPE, 4104, $"'{attriplex}' holds no data-type value.");
            if (Connection(a) != null || attriplex == "objectId") throw NotEditable(attriplex);
            r.Values[attriplex] = Checked(a, attriplex, text);
            return Status.OK;
        });

        /// <summary>A value of the history array's entry valid in the month (undefined before its first entry).</summary>
        public int GetHistAttribute(string histArray, DataValue month, string attriplex, out DataValue value)
        {
            DataValue v = null;
            int code = Run(() =>
            {
                MetaAttribute a = HistMember(histArray, attriplex);
                v = new DataValue(a.DataTypeClassId);
                v.SetFromOFL(Entry(Current ?? throw NoPosition(), histArray, Month(month.ConvToOFL(Device.Database))).Value?.GetValueOrDefault(attriplex));
                return Status.OK;
            });
            value = v;
            return code;
        }

        public int GetHistAllAttributes(string histArray, string attriplex, ICollection<string> values) => Run(() =>
        {
            HistMember(histArray, attriplex);
            Record r = Current ?? throw NoPosition();
            if (r.Hist.TryGetValue(histArray, out var entries))
                foreach (var e in entries.Values)
                    values.Add(e.GetValueOrDefault(attriplex) ?? string.Empty);
            return Status.OK;
        });

        /// <summary>Writes the month's entry of a history array: the entry valid then, changed by the given values.</summary>
        public int SetHistArray(string histArray, DataValue month, IEnumerable<KeyValuePair<string, string>> values) => Run(() =>
        {
            Record r = Editable();
            DateTime m = Month(month.ConvToOFL(Device.Database));
            var changes = values.ToDictionary(v => v.Key, v => Checked(HistMember(histArray, v.Key), v.Key, v.Value));
            var valid = Entry(r, histArray, m);
            if (valid.Value != null && changes.All(c => valid.Value.GetValueOrDefault(c.Key, string.Empty) == c.Value))
                return Status.HIST_NO_CHANGE;
            var entry = valid.Value == null ? new Dictionary<string, string>() : new Dictionary<string, string>(valid.Value);
            foreach (var c in changes)
                entry[c.Key] = c.Value;
            if (!r.Hist.ContainsKey(histArray)) r.Hist[histArray] = new SortedDictionary<int, Dictionary<string, string>>();
            r.Hist[histArray][m.Year * 100 + m.Month] = entry;
            return Status.OK;
        });

        /// <summary>
        /// Connects the current record to the first record of the connection's class (owned by the
        /// parent-class record whose set attriplex holds "ownerId") that has the given values; a
        /// one-to-one connection updates its record or creates one. No values release it.
        /// </summary>
        public int SetConnection(string attriplex, bool oneToOne, IEnumerable<KeyValuePair<string, string>> values) => Run(() =>
        {
            Record r = Editable();
            MetaAttribute c = Attribute(attriplex);
            if (c.Kind != AttributeKind.Connection) throw new Refusal(Status.ATT_IS_NOT_A_ZI_CONNECTION, 4105, $"'{attriplex}' is no connection.");
            string ownerId = values.FirstOrDefault(v => v.Key == "ownerId").Value;
            var given = values.Where(v => v.Key != "ownerId" && !string.IsNullOrEmpty(v.Value)).ToList();
            if (given.Count == 0)
            {
                r.Connections.Remove(c.Address);
                return Status.OK;
            }
            int ownerClass = c.ParentClass == null ? 0 : Metadata.FindPersAgg(c.ParentClass)?.ClassId ?? 0;
            Func<Record, bool> owned = t => string.IsNullOrEmpty(ownerId) || DataStore.Find(t.OwnerId) is Record o && o.ClassId == ownerClass && o.Values.GetValueOrDefault(c.SetAttriplex ?? "") == ownerId;
            MetaPersAgg target = Metadata.GetPersAgg(c.TargetClassId);
            Record linked = Linked(r, c);
            Record match = oneToOne && linked != null ? linked : DataStore.Records.FirstOrDefault(t => t.ClassId == c.TargetClassId && owned(t)
                && given.All(v => target?.FindAttribute(v.Key) == null || Compare(t, v.Key, "=", v.Value)));
            if (match == null && !oneToOne)
                throw new Refusal(Status.CON_INCORRECT, 4106, $"No record to connect through '{attriplex}' has {string.Join(", ", given.Select(v => v.Key + " = '" + v.Value + "'"))}.");
            if (oneToOne)
            {
                Record owner = DataStore.Records.FirstOrDefault(o => o.ClassId == ownerClass && o.Values.GetValueOrDefault(c.SetAttriplex ?? "") == ownerId);
                match = match?.Clone() ?? new Record { ClassId = c.TargetClassId, OwnerId = owner?.Id ?? 0 };
                foreach (var v in given.Where(v => target?.FindAttribute(v.Key) != null))
                    match.Values[v.Key] = Checked(target.FindAttribute(v.Key), v.Key, v.Value);
                EnsureId(match);
                pending.RemoveAll(p => p.Id == match.Id);
                pending.Add(match);
            }
            r.Connections[c.Address] = match.Id;
            return Status.OK;
        });

        /// <summary>Every key segment of the class must have a value; no other history unit of the owner may have the same key (months aside).</summary>
        public int Validate() => Run(() =>
        {
            Record r = Current ?? throw NoPosition();
            foreach (MetaKeySegment k in meta.KeySegments.Where(k => k.Attriplex != "objectId"))
                if (Read(r, k.Attriplex).IsUndefined)
                    throw new Refusal(Status.AGG_INCORRECT, 4107, $"{meta.Name}: the key '{k.Attriplex}' has no value.");
            List<MetaKeySegment> keys = UnitKeys();
            if (keys.Count > 0 && DataStore.Records.Any(o => o.ClassId == ClassId && o.OwnerId == r.OwnerId && o.Unit != r.Unit
                && keys.All(k => Read(o, k.Attriplex).CompareTo(Read(r, k.Attriplex)) == 0)))
                throw new Refusal(Status.AGG_INCORRECT, 4117, $"{meta.Name}: a record with the key {string.Join(", ", keys.Select(k => k.Attriplex + " = '" + Read(r, k.Attriplex).ConvToOFL(Device.Database) + "'"))} exists already.");
            return Status.OK;
        });

        public int Save() => Run(() =>
        {
            int code = Validate();
            if (code != Status.OK) return code;
            Record r = Current;
            // A new record of a class keyed by its month alone is a further entry of the owner's one history unit.
            if (r.Id == 0 && r.HistId == 0 && UnitKeys().Count == 0 && meta.KeySegments.Any(k => k.Attriplex != "objectId"))
                r.HistId = DataStore.Records.FirstOrDefault(o => o.ClassId == ClassId && o.OwnerId == r.OwnerId && o.OwnerId != 0)?.Unit ?? 0;
            EnsureId(r);
            if (own.Contains(r)) DataStore.Put(r.Clone());
            pending.ForEach(DataStore.Put);
            pending.Clear();
            return Status.OK;
        });

        public int Delete() => Run(() =>
        {
            Record r = Current ?? throw NoPosition();
            if (r.Id != 0) DataStore.Remove(r.Id);
            rows.RemoveAt(pos);
            found.Remove(r);
            return Status.OK;
        });

        /// <summary>The current accounting month: the client record's month attribute (ErmittleAktAbrDatum).</summary>
        public int AccountingMonth(DataValue month) => Run(() =>
        {
            Record r = Current ?? throw NoPosition();
            MetaAttribute a = meta.Attributes.FirstOrDefault(x => x.DataTypeClassId == MonthTypeId && x.Kind == AttributeKind.Normal);
            month.SetFromOFL(a == null ? null : r.Values.GetValueOrDefault(a.Attriplex));
            if (month.IsUndefined) throw new Refusal(Status.MISSING_DATE, 4108, $"{meta.Name}: no current accounting month.");
            return Status.OK;
        });

        private static int Run(Func<int> step)
        {
            try
            {
                return step();
            }
            catch (Refusal e)
            {
                return e.Code;
            }
        }

        private int Position(List<Record> list)
        {
            rows = new List<Record>(list);
            pos = 0;
            return rows.Count > 0 ? Status.OK : Status.EOF;
        }

        private void Bound()
        {
            if (meta == null) throw new Refusal(Status.INVALID_HANDLE, 4109, "The handle is bound to no class.");
        }

        private static Refusal NoPosition() => new Refusal(Status.INVALID_POSITION, 4110, "The handle is positioned on no record.");

        private static Refusal NotEditable(string attriplex) => new Refusal(Status.ATT_NOT_EDITABLE, 4111, $"'{attriplex}' cannot be changed here.");

        /// <summary>The current record as the cursor's own copy.</summary>
        private Record Editable()
        {
            Record r = Current ?? throw NoPosition();
            if (own.Contains(r)) return r;
            Record copy = r.Clone();
            rows[pos] = copy;
            if (found.IndexOf(r) is int i && i >= 0) found[i] = copy;
            own.Add(copy);
            return copy;
        }

        private MetaAttribute Attribute(string attriplex) => Attribute(meta, attriplex);

        private static MetaAttribute Attribute(MetaPersAgg agg, string attriplex) =>
            attriplex == "objectId" ? new MetaAttribute() : agg?.FindAttribute(attriplex)
                ?? throw new Refusal(Status.INVALID_TEXT_ATTPLX, 4112, $"{agg?.Name}: unknown attribute '{attriplex}'.");

        private MetaAttribute HistMember(string histArray, string attriplex)
        {
            if (Attribute(histArray).Kind != AttributeKind.HistArray) throw new Refusal(Status.INVALID_TEXT_ATTPLX, 4113, $"'{histArray}' is no history array.");
            return Attribute(attriplex + " von " + histArray);
        }

        private static MetaAttribute Connection(MetaAttribute a)
        {
            for (a = a.Owner; a != null && a.Kind != AttributeKind.Connection; a = a.Owner) { }
            return a;
        }

        private Record Linked(Record r, MetaAttribute connection) =>
            r.Connections.TryGetValue(connection.Address, out long id) ? pending.FirstOrDefault(p => p.Id == id) ?? DataStore.Find(id) : null;

        /// <summary>The typed value of an attribute; one below a connection is read on the connected record.</summary>
        private DataValue Read(Record r, string attriplex)
        {
            if (attriplex == "objectId")
            {
                var id = new DataValue(DataValue.ObjectIdClassId);
                if (r.Id != 0) id.Assign(r.Id);
                return id;
            }
            MetaAttribute a = Attribute(Metadata.GetPersAgg(r.ClassId), attriplex), c = Connection(a);
            var v = new DataValue(a.DataTypeClassId);
            if (c == null)
                v.SetFromOFL(r.Values.GetValueOrDefault(attriplex));
            else if (Linked(r, c) is Record t)
                return Read(t, attriplex.Substring(0, attriplex.Length - c.Address.Length - 5));
            return v;
        }

        private static string Checked(MetaAttribute a, string attriplex, string text)
        {
            var v = new DataValue(a.DataTypeClassId);
            if (!v.SetFromOFL(text))
                throw new Refusal(Status.ATTRIBUTE_INCORRECT, 4114, $"The value '{text}' is not valid for '{attriplex}'.");
            return v.ConvToOFL(Device.Database);
        }

        /// <summary>Compares a record's value with a literal, typed where the literal fits the data type.</summary>
        private bool Compare(Record r, string attriplex, string op, string literal)
        {
            DataValue left = Read(r, attriplex), right = new DataValue(left.ClassId);
            int c;
            if (!right.SetFromOFL(literal))
                c = string.CompareOrdinal(left.ConvToOFL(Device.Database), literal);
            else if ((left.IsUndefined || right.IsUndefined) && op.Length > 1 && op != "<>")
                return false;
            else
                c = left.CompareTo(right);
            return op == "=" ? c == 0 : op == "<>" ? c != 0 : op == ">=" ? c >= 0 : c <= 0;
        }

        private static DateTime Month(string text)
        {
            var m = new DataValue(MonthTypeId);
            if (!m.SetFromOFL(text) || m.IsUndefined) throw new Refusal(Status.MISSING_DATE, 4115, $"'{text}' is no accounting month (MM/yyyy).");
            return (DateTime)m.Value;
        }

        private static KeyValuePair<int, Dictionary<string, string>> Entry(Record r, string histArray, DateTime month) =>
            r.Hist.TryGetValue(histArray, out var entries) ? entries.LastOrDefault(e => e.Key <= month.Year * 100 + month.Month) : default;

        /// <summary>The key segments that tell the history units of an owner apart (the key without its months).</summary>
        private List<MetaKeySegment> UnitKeys() => meta.KeySegments.Where(k => k.Attriplex != "objectId" && meta.FindAttribute(k.Attriplex)?.DataTypeClassId != MonthTypeId).ToList();

        private static void EnsureId(Record r)
        {
            if (r.Owner != null)
            {
                EnsureId(r.Owner);
                r.OwnerId = r.Owner.Id;
            }
            if (r.Id == 0) r.Id = DataStore.NewId(ClientOf(r));
        }

        /// <summary>The client number of a record: the client-number value of its topmost owner.</summary>
        private static long ClientOf(Record r)
        {
            for (Record o = r; o != null; o = o.Owner ?? DataStore.Find(o.OwnerId))
                r = o;
            MetaAttribute a = Metadata.GetPersAgg(r.ClassId)?.Attributes.FirstOrDefault(x => x.DataTypeClassId == ClientNumberTypeId);
            return a != null && long.TryParse(r.Values.GetValueOrDefault(a.Attriplex), out long n) ? n : 0;
        }
    }
}
