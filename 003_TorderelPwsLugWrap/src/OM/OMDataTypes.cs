/*
 * The object model's value classes: OMDataType (one attribute value, the polymorphic root of the
 * data types) with DTShort, DTChar, OMEnumeration and the set line OMStorableSet, OMOwnerSet. Each
 * keeps the managed object of its C++ base class in @base over the same native pointer.
 */
using System;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMDataType : NativeObjectWrapper
    {
        private OMObject @base;
        protected OMDataType() { }
        public OMObject Base { get { return @base; } }
        public static implicit operator OMObject(OMDataType inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    public partial class DTShort : NativeObjectWrapper
    {
        private OMDataType @base;
        protected DTShort() { }
        public OMDataType Base { get { return @base; } }
        public static implicit operator OMDataType(DTShort inst) { return inst?.@base; }
        public static implicit operator OMObject(DTShort inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    public partial class DTChar : NativeObjectWrapper
    {
        private OMDataType @base;
        protected DTChar() { }
        public OMDataType Base { get { return @base; } }
        public static implicit operator OMDataType(DTChar inst) { return inst?.@base; }
        public static implicit operator OMObject(DTChar inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    public partial class OMEnumeration : NativeObjectWrapper
    {
        private OMDataType @base;
        protected OMEnumeration() { }
        public OMDataType Base { get { return @base; } }
        public static implicit operator OMDataType(OMEnumeration inst) { return inst?.@base; }
        public static implicit operator OMObject(OMEnumeration inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    public partial class OMStorableSet : NativeObjectWrapper
    {
        private OMDataType @base;
        protected OMStorableSet() { }
        public OMDataType Base { get { return @base; } }
        public static implicit operator OMDataType(OMStorableSet inst) { return inst?.@base; }
        public static implicit operator OMObject(OMStorableSet inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }

    public partial class OMOwnerSet : NativeObjectWrapper
    {
        private OMStorableSet @base;
        protected OMOwnerSet() { }
        public OMStorableSet Base { get { return @base; } }
        public static implicit operator OMStorableSet(OMOwnerSet inst) { return inst?.@base; }
        public static implicit operator OMDataType(OMOwnerSet inst) { return inst?.@base; }
        public static implicit operator OMObject(OMOwnerSet inst) { return (OMDataType)inst; }
        protected override void DisposeBaseTypes() { ((IDisposable)@base)?.Dispose(); }
    }
}
