/*
 * The object model's root classes: OMObject and the aggregate line OMAddressable, OMOwner,
 * OMAggregate and OMPersAgg. Like the other wrappers, each holds the native object and keeps the
 * managed object of its C++ base class in @base (filled by the lifecycle half over the same native
 * pointer); Base walks that chain, and OMAddressable, OMOwner and OMAggregate also convert to their
 * direct base. The engine state of an OMPersAgg is the store cursor of its aggregate (the one of a
 * CDLCIEL_HandleAggHandle over the same pointer); its Select, Save, Attach and Detach calls return
 * that cursor's CIEL status code, WRAP_CIEL_INVALID_HANDLE without one. Key ids and lock flags do
 * not change the result.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Engine;
using Store = Torderel.Pws.Lug.Engine.Store;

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
        protected override void DisposeBaseTypes() { @base?.Dispose(); }
    }

    public partial class OMOwner : NativeObjectWrapper
    {
        private OMAddressable @base;
        protected OMOwner() { }
        public OMAddressable Base { get { return @base; } }
        public static implicit operator OMAddressable(OMOwner inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { @base?.Dispose(); }
    }

    public partial class OMAggregate : NativeObjectWrapper
    {
        private OMOwner @base;
        protected OMAggregate() { }
        public OMOwner Base { get { return @base; } }
        public static implicit operator OMOwner(OMAggregate inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { @base?.Dispose(); }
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
        protected override void DisposeBaseTypes() { @base?.Dispose(); }
        /// <summary>No sort key: records in the order of their object ids.</summary>
        public static OMKeyId NoKey { get { return OMKeyId.CreateInstance(0, 0); } }

        /// <summary>Object id of the current record; undefined before its first save or without a position.</summary>
        public OMObjectId objectId
        {
            get
            {
                Store.DataValue id = null;
                Cursor(this)?.GetAttribute("objectId", out id);
                return NativeLifecycle.CreateInstance<OMObjectId>(id ?? new Store.DataValue(Store.DataValue.ObjectIdClassId));
            }
        }

        /// <summary>First or last row of the selection, or a step from the current one; EOF past either end.</summary>
        public short SelectPosition(TL.EPosition pos, OMKeyId keyNr, [MarshalAs(UnmanagedType.U1)] bool update) { return Run(this, c => c.Move((int)pos)); }
        public short SelectStep(TL.EPosition pos) { return Run(this, c => c.Move((int)pos)); }

        /// <summary>Selects the aggregates the filter text matches (empty: all of the owner) and positions on the first, for eLast on the last.</summary>
        public short SelectFilter(OMKeyId keyNr, string filterString, TL.EPosition pos, [MarshalAs(UnmanagedType.U1)] bool update)
        {
            return Run(this, c =>
            {
                int code = c.Select(Store.Filter.Parse(filterString));
                return code == CIEL.CIELDefines.WRAP_CIEL_OK && pos == TL.EPosition.eLast ? c.Move((int)pos) : code;
            });
        }

        /// <summary>Starts a new aggregate below the owner and positions on it; false if it cannot.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SelectNew() { return Run(this, c => c.SelectNew()) == CIEL.CIELDefines.WRAP_CIEL_OK; }

        /// <summary>Validates and saves the current record of the given part's aggregate, without one of this aggregate.</summary>
        public short Save(OMOwner part, [MarshalAs(UnmanagedType.U1)] bool currentObject) { return Run(part ?? (WrapperBase)this, c => c.Save()); }

        /// <summary>Registers the aggregate at an owner set: it takes the set's class and owner and selects all its aggregates.</summary>
        public void Attach(OMStorableSet set) { Cursor(this)?.Attach(set == null ? null : Cursor(set)); }
        /// <summary>Removes the registration: the aggregate has no class, owner or selection until it is attached again.</summary>
        public void Detach() { Cursor(this)?.Detach(); }

        private static Store.Cursor Cursor(WrapperBase inst) { return NativeHeap.Get<Store.Cursor>(inst.GetWrappedNativeInstance()); }
        private static short Run(WrapperBase inst, Func<Store.Cursor, int> step)
        {
            Store.Cursor cursor = Cursor(inst);
            return (short)(cursor == null ? CIEL.CIELDefines.WRAP_CIEL_INVALID_HANDLE : step(cursor));
        }
    }
}
