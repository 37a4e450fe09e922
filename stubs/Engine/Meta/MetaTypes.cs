/*
 * Stand-in for the native engine's metadata objects (the stim tree): groups, persistent aggregates
 * with their key segments, attributes with their sub, connection and special attributes. Each
 * object keeps the address of its engine-owned native record, which the wrapper reads at the
 * fixed offsets given at each class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Pws.Lug.Engine.Meta
{
    /// <summary>Same order as the wrapper's StimMetaAttribute.EAttributeType.</summary>
    public enum AttributeKind { Normal, Connection, HistArray }

    /// <summary>A group of the stim tree: the root, or one per persistent aggregate below its parent's group.</summary>
    public sealed class MetaGroup
    {
        public MetaPersAgg PersAgg { get; internal set; }
        public MetaGroup Parent { get; internal set; }
        public List<MetaGroup> Children { get; } = new List<MetaGroup>();
        public IntPtr Native { get; internal set; }

        public IEnumerable<MetaGroup> Subtree => new[] { this }.Concat(Children.SelectMany(c => c.Subtree));

        public bool Contains(MetaGroup group)
        {
            for (; group != null; group = group.Parent)
                if (group == this)
                    return true;
            return false;
        }

        public MetaAttribute FindAttributeByFieldId(int fieldId)
        {
            MetaAttribute attribute = Metadata.FindAttributeByFieldId(fieldId);
            return attribute != null && Contains(attribute.PersAgg.Group) ? attribute : null;
        }

        /// <summary>By address ("attr" or "attr von owner"), in this group's aggregate and, if recursive, below.</summary>
        public MetaAttribute FindAttributeByAttriplex(string attriplex, bool recursive)
        {
            foreach (MetaGroup group in recursive ? Subtree : new[] { this })
            {
                MetaAttribute attribute = group.PersAgg?.FindAttribute(attriplex);
                if (attribute != null)
                    return attribute;
            }
            return null;
        }

        public MetaPersAgg GetPersAgg(string name)
        {
            return Subtree.Select(g => g.PersAgg).FirstOrDefault(p => p != null && p.Name == name);
        }
    }

    /// <summary>Native record: int→text Name @0, int ClassId @4, int→text SetAttriplex @12, int→text SelectFilter @16.</summary>
    public sealed class MetaPersAgg
    {
        public int ClassId { get; internal set; }
        public string Name { get; internal set; }
        public string SetAttriplex { get; internal set; }
        public string SelectFilter { get; internal set; }
        public IReadOnlyList<MetaKeySegment> KeySegments { get; internal set; }
        /// <summary>The top-level attributes; owned ones hang below them.</summary>
        public IReadOnlyList<MetaAttribute> Attributes { get; internal set; }
        public MetaGroup Group { get; internal set; }
        public IntPtr Native { get; internal set; }

        public IEnumerable<MetaAttribute> AllAttributes => Attributes.SelectMany(a => a.WithSubAttributes);

        /// <summary>The attribute addressed as "attr", "attr von owner" or "attr von owner von …".</summary>
        public MetaAttribute FindAttribute(string attriplex)
        {
            return AllAttributes.FirstOrDefault(a => a.Address == attriplex);
        }
    }

    /// <summary>Native record: int→text Attriplex @0, int FieldId @12.</summary>
    public sealed class MetaKeySegment
    {
        public string Attriplex { get; internal set; }
        public IntPtr Native { get; internal set; }
    }

    /// <summary>
    /// Native record (96 bytes): int FieldId @4, byte Editable @12, int→text Name @16, LongName @20,
    /// short DataTypeClassId (a connection's target class id) @24, int Kind @28, int→text Attriplex
    /// @32, AttriplexRoot @36, int EnumShortFieldId @48; a connection adds int SpecialConnection @84,
    /// int→text ParentClass @88 and SetAttriplex @92.
    /// </summary>
    public sealed class MetaAttribute
    {
        public int FieldId { get; internal set; }
        public string Attriplex { get; internal set; }
        public string AttriplexRoot { get; internal set; }
        public string Name { get; internal set; }
        public string LongName { get; internal set; }
        public int DataTypeClassId { get; internal set; }
        public AttributeKind Kind { get; internal set; }
        /// <summary>-1 unless the attribute holds an enumeration.</summary>
        public int EnumShortFieldId { get; internal set; }
        public bool Editable { get; internal set; }
        public MetaAttribute Owner { get; internal set; }
        public MetaPersAgg PersAgg { get; internal set; }
        public IReadOnlyList<MetaAttribute> SubAttributes { get; internal set; }
        public int TargetClassId { get; internal set; }
        public string ParentClass { get; internal set; }
        public string SetAttriplex { get; internal set; }
        /// <summary>Value of the wrapper's StimMetaConnectionAttribute.ESpecialConnection.</summary>
        public int SpecialConnection { get; internal set; }
        public IReadOnlyList<MetaSpecialAttribute> SpecialAttributes { get; internal set; }
        public IntPtr Native { get; internal set; }

        /// <summary>How the store addresses the value: "attr", or "attr von owner" for an owned one.</summary>
        public string Address => Owner == null ? Attriplex : Attriplex + " von " + Owner.Address;

        public IEnumerable<MetaAttribute> WithSubAttributes => new[] { this }.Concat(SubAttributes.SelectMany(s => s.WithSubAttributes));
    }

    /// <summary>Native record: int→text DestAttriplex @0, SrcAttplx1 @16, SrcAttplx2 @20, int SpecialType @24.</summary>
    public sealed class MetaSpecialAttribute
    {
        public string DestAttriplex { get; internal set; }
        public string SrcAttplx1 { get; internal set; }
        public string SrcAttplx2 { get; internal set; }
        public int SpecialType { get; internal set; }
        public IntPtr Native { get; internal set; }
    }
}
