/*
 * Stand-in for the native engine's metadata (the stim tree the code generator once produced):
 * loaded once per process from Meta/metadata.json beside this assembly and laid out as
 * engine-owned native records (see MetaTypes.cs for the offsets), which no wrapper frees, so every
 * later start-up reads the same tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torderel.Pws.Lug.Engine.Meta
{
    /// <summary>
    /// Loads the metadata tree lazily, on the first call to Root or a lookup, from
    /// Meta/metadata.json beside the assembly. Each group, aggregate, attribute, key segment and
    /// special attribute becomes an engine-owned native block whose strings are 32-bit LowText
    /// addresses. Aggregates are read in file order, so a parent must come before its children. An
    /// attribute with a WriteId yields two attributes with one attriplex. Field ids other than -1
    /// must be unique, and every key field must belong to its own aggregate; otherwise an
    /// InvalidDataException stops the load.
    /// </summary>
    public static class Metadata
    {
        private sealed class Model
        {
            public MetaGroup Root;
            public List<MetaPersAgg> PersAggs = new List<MetaPersAgg>();
            public Dictionary<int, MetaAttribute> ByFieldId = new Dictionary<int, MetaAttribute>();
        }

        private static readonly Lazy<Model> model = new Lazy<Model>(Load);

        public static string FilePath => Path.Combine(Path.GetDirectoryName(typeof(Metadata).Assembly.Location), "Meta", "metadata.json");

        /// <summary>The root group of the tree (loads the metadata on first use).</summary>
        public static MetaGroup Root => model.Value.Root;

        public static MetaPersAgg GetPersAgg(int classId) => model.Value.PersAggs.FirstOrDefault(p => p.ClassId == classId);

        public static MetaPersAgg FindPersAgg(string name) => model.Value.PersAggs.FirstOrDefault(p => p.Name == name);

        public static MetaAttribute FindAttributeByFieldId(int fieldId) => model.Value.ByFieldId.TryGetValue(fieldId, out MetaAttribute a) ? a : null;

        // The data file's names of the wrapper's StimMetaConnectionAttribute.ESpecialConnection, in its order.
        private static readonly string[] specialConnections =
            { "eNone", "eNation", "eKostenStellenVerteilung", "eFilter", "eMdtFilter", "eAusgeuebteTaetigkeit",
              "assignment", "assignmentOneToOne", "idConnection", "updateConnection", "updateConnectionOneToOne" };

        private sealed class FileData
        {
            public List<PersAggEntry> PersAggs;
        }

        private sealed class SpecialEntry
        {
            public string Dest, Src1, Src2;
            public int Type;
        }

        private sealed class PersAggEntry
        {
            public int ClassId;
            public string Name, Parent, SetAttriplex, SelectFilter;
            public int[] Keys;
            public List<AttributeEntry> Attributes;
        }

        private sealed class AttributeEntry
        {
            public int FieldId = -1;
            public int? WriteId;
            public string Attriplex, Name, LongName, ParentClass, SetAttriplex, Special;
            public int DataType, Target;
            public AttributeKind Kind;
            public bool Enum, Editable = true;
            public List<SpecialEntry> Specials;
            public List<AttributeEntry> Sub;
        }

        private static Model Load()
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip };
            options.Converters.Add(new JsonStringEnumConverter());
            FileData file = JsonSerializer.Deserialize<FileData>(File.ReadAllText(FilePath), options);

            var m = new Model();
            m.Root = new MetaGroup();
            m.Root.Native = NativeHeap.Allocate(m.Root, 16, engineOwned: true);
            foreach (PersAggEntry entry in file.PersAggs)
            {
                MetaGroup parent = entry.Parent == null ? m.Root : m.PersAggs.FirstOrDefault(p => p.Name == entry.Parent)?.Group
                    ?? throw new InvalidDataException($"Metadata: parent '{entry.Parent}' of '{entry.Name}' must come before it.");
                var persAgg = new MetaPersAgg { ClassId = entry.ClassId, Name = entry.Name, SetAttriplex = entry.SetAttriplex, SelectFilter = entry.SelectFilter };
                persAgg.Group = new MetaGroup { PersAgg = persAgg, Parent = parent };
                persAgg.Group.Native = NativeHeap.Allocate(persAgg.Group, 16, engineOwned: true);
                parent.Children.Add(persAgg.Group);
                persAgg.Attributes = entry.Attributes.SelectMany(a => Build(m, a, persAgg, null)).ToList();
                persAgg.KeySegments = entry.Keys.Select(id => KeySegment(m, persAgg, id)).ToList();
                persAgg.Native = NativeHeap.Allocate(persAgg, 32, engineOwned: true);
                WriteText(persAgg.Native, 0, persAgg.Name);
                Marshal.WriteInt32(persAgg.Native, 4, persAgg.ClassId);
                WriteText(persAgg.Native, 12, persAgg.SetAttriplex);
                WriteText(persAgg.Native, 16, persAgg.SelectFilter);
                m.PersAggs.Add(persAgg);
            }
            return m;
        }

        /// <summary>One attribute per field id: a write id of its own yields a twin with the same attriplex.</summary>
        private static IEnumerable<MetaAttribute> Build(Model m, AttributeEntry e, MetaPersAgg persAgg, MetaAttribute owner)
        {
            foreach (int fieldId in e.WriteId == null ? new[] { e.FieldId } : new[] { e.FieldId, e.WriteId.Value })
            {
                var a = new MetaAttribute
                {
                    FieldId = fieldId, Attriplex = e.Attriplex, AttriplexRoot = persAgg.Name, Name = e.Name ?? e.Attriplex,
                    LongName = e.LongName ?? e.Name ?? e.Attriplex, Kind = e.Kind, Editable = e.Editable, Owner = owner, PersAgg = persAgg,
                    DataTypeClassId = e.Kind == AttributeKind.Connection ? e.Target : e.DataType, TargetClassId = e.Target,
                    EnumShortFieldId = e.Enum ? fieldId : -1, ParentClass = e.ParentClass, SetAttriplex = e.SetAttriplex,
                    SpecialConnection = e.Special == null ? 0 : Array.IndexOf(specialConnections, e.Special),
                    SpecialAttributes = (e.Specials ?? new List<SpecialEntry>()).Select(s => new MetaSpecialAttribute { DestAttriplex = s.Dest, SrcAttplx1 = s.Src1, SrcAttplx2 = s.Src2, SpecialType = s.Type }).ToList()
                };
                a.SubAttributes = (e.Sub ?? new List<AttributeEntry>()).SelectMany(s => Build(m, s, persAgg, a)).ToList();
                if (fieldId != -1 && !m.ByFieldId.TryAdd(fieldId, a))
                    throw new InvalidDataException($"Metadata: field id {fieldId} is given twice.");

                a.Native = NativeHeap.Allocate(a, 96, engineOwned: true);
                Marshal.WriteInt32(a.Native, 4, a.FieldId);
                Marshal.WriteByte(a.Native, 12, (byte)(a.Editable ? 1 : 0));
                WriteText(a.Native, 16, a.Name);
                WriteText(a.Native, 20, a.LongName);
                Marshal.WriteInt16(a.Native, 24, (short)a.DataTypeClassId);
                Marshal.WriteInt32(a.Native, 28, (int)a.Kind);
                WriteText(a.Native, 32, a.Attriplex);
                WriteText(a.Native, 36, a.AttriplexRoot);
                Marshal.WriteInt32(a.Native, 48, a.EnumShortFieldId);
                Marshal.WriteInt32(a.Native, 84, a.SpecialConnection);
                WriteText(a.Native, 88, a.ParentClass);
                WriteText(a.Native, 92, a.SetAttriplex);
                foreach (MetaSpecialAttribute s in a.SpecialAttributes)
                {
                    s.Native = NativeHeap.Allocate(s, 32, engineOwned: true);
                    WriteText(s.Native, 0, s.DestAttriplex);
                    WriteText(s.Native, 16, s.SrcAttplx1);
                    WriteText(s.Native, 20, s.SrcAttplx2);
                    Marshal.WriteInt32(s.Native, 24, s.SpecialType);
                }
                yield return a;
            }
        }

        private static MetaKeySegment KeySegment(Model m, MetaPersAgg persAgg, int fieldId)
        {
            MetaAttribute a = m.ByFieldId.TryGetValue(fieldId, out MetaAttribute found) && found.PersAgg == persAgg ? found
                : throw new InvalidDataException($"Metadata: key field {fieldId} is no attribute of '{persAgg.Name}'.");
            var segment = new MetaKeySegment { Attriplex = a.Attriplex };
            segment.Native = NativeHeap.Allocate(segment, 16, engineOwned: true);
            WriteText(segment.Native, 0, segment.Attriplex);
            Marshal.WriteInt32(segment.Native, 12, fieldId);
            return segment;
        }

        private static void WriteText(IntPtr record, int offset, string text)
        {
            Marshal.WriteInt32(record, offset, LowText.Get(text));
        }
    }
}
