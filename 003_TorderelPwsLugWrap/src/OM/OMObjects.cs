/*
 * The object model's root classes: OMObject and the aggregate line OMAddressable, OMOwner,
 * OMAggregate and OMPersAgg. Like the other wrappers, each holds the native object and keeps the
 * managed object of its C++ base class in @base (filled by the lifecycle half over the same native
 * pointer); Base and the implicit conversions walk that chain to every ancestor.
 */
using System;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMObject : NativeObjectWrapper
    {
        protected OMObject() { }
    }

    public partial class OMAddressable : NativeObjectWrapper
    {
        private OMObject @base;
        protected OMAddressable() { }
        public OMObject Base { get { return @base; } }
        public static implicit operator OMObject(OMAddressable inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    public partial class OMOwner : NativeObjectWrapper
    {
        private OMAddressable @base;
        protected OMOwner() { }
        public OMAddressable Base { get { return @base; } }
        public static implicit operator OMAddressable(OMOwner inst) { return inst?.@base; }
        public static implicit operator OMObject(OMOwner inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    public partial class OMAggregate : NativeObjectWrapper
    {
        private OMOwner @base;
        protected OMAggregate() { }
        public OMOwner Base { get { return @base; } }
        public static implicit operator OMOwner(OMAggregate inst) { return inst?.@base; }
        public static implicit operator OMAddressable(OMAggregate inst) { return inst?.@base; }
        public static implicit operator OMObject(OMAggregate inst) { return (OMAddressable)inst; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    /// <summary>
    /// Persistent aggregate: the object that PS.Mandant, PS.Kostenstelle, ... forward their
    /// Select/Save/Attach/Detach calls to.
    /// </summary>
    public partial class OMPersAgg : NativeObjectWrapper
    {
        private OMAggregate @base;
        protected OMPersAgg() { }
        public OMAggregate Base { get { return @base; } }
        public static implicit operator OMAggregate(OMPersAgg inst) { return inst?.@base; }
        public static implicit operator OMOwner(OMPersAgg inst) { return inst?.@base; }
        public static implicit operator OMAddressable(OMPersAgg inst) { return (OMOwner)inst; }
        public static implicit operator OMObject(OMPersAgg inst) { return (OMOwner)inst; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
        /// <summary>No sort key: records in the order of their object ids.</summary>
        public static OMKeyId NoKey { get { return OMKeyId.CreateInstance(0, 0); } }
    }
}
