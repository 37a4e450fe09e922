/*
 * The object model's value classes: OMDataType (one attribute value, the polymorphic root of the
 * data types) with DTShort, DTChar, OMEnumeration and the set line OMStorableSet, OMOwnerSet. Each
 * keeps the managed object of its C++ base class in @base over the same native pointer. The value
 * itself is the engine's data-type value of the native object, shared by every wrapper over it;
 * IsOfType and Upcast test and cast the class the value was created as.
 */
using System;
using System.Runtime.CompilerServices;
using Torderel.Pws.Lug.Engine;
using Store = Torderel.Pws.Lug.Engine.Store;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMDataType : NativeObjectWrapper
    {
        /// <summary>
        /// Managed wrapper of the C++ base class. It is filled over the same native pointer as this
        /// wrapper, so both wrappers read one engine value, and it is disposed together with this
        /// wrapper.
        /// </summary>
        private OMObject @base;
        protected OMDataType() { }
        public OMObject Base { get { return @base; } }
        protected override void DisposeBaseTypes() { @base?.Dispose(); }

        /// <summary>
        /// Every wrapper over the pointer shares one engine value, so SetUndefined through any of
        /// them makes IsDefined false for all of them.
        /// </summary>
        public bool IsDefined() { return !Data(this).IsUndefined; }
        /// <summary>
        /// Passes a null format, so this overload always returns null.
        /// </summary>
        public TL.TLOutputFormat ConvToOFL(out string buffer, TL.TLOutputFormat.EDevice device) { return ConvToOFL(out buffer, device, null); }
        public TL.TLOutputFormat ConvToOFL(out string buffer, TL.TLOutputFormat.EDevice device, TL.TLOutputFormat format)
        {
            // The text is produced by the engine value for the device that DeviceOf picks. The
            // format argument is handed back unchanged as the result.
            buffer = Data(this).ConvToOFL(DeviceOf(device));
            return format;
        }
        /// <summary>
        /// Always converts for the database device, whatever the format argument holds.
        /// </summary>
        public string ConvToStr(string format) { return Data(this).ConvToOFL(Store.Device.Database); }
        public void SetUndefined() { Data(this).SetUndefined(); }
        /// <summary>Reads the text of any output device; false if the data type rejects it.</summary>
        public bool SetFromOFL(string text, bool checkOnly, TL.TLOutputFormat format) { return Data(this).SetFromOFL(text); }

        /// <summary>A new undefined value of the data-type class the meta information names.</summary>
        public static OMDataType Upcast(OMMeta meta) { return Create(new Store.DataValue(NativeHeap.Get<Tuple<int>>(meta.GetWrappedNativeInstance()).Item1)); }

        /// <summary>The engine value of a data-type wrapper.</summary>
        internal static Store.DataValue Data(WrapperBase inst) { return NativeHeap.Get<Store.DataValue>(inst.GetWrappedNativeInstance()); }

        /// <summary>A native object for the value, created as the class of its kind and seen as OMDataType.</summary>
        internal static OMDataType Create(Store.DataValue value)
        {
            // Picks the wrapper class from the engine kind of the value. For example, Kind.Month
            // yields a DT.Abrechnungsdatum and Kind.Date a DT.Datum. Any kind not listed falls
            // through to DTString, so a new engine kind is wrapped as a string until it gets a
            // case here.
            switch (value.Kind)
            {
                case Store.Kind.Long: return NativeLifecycle.CreateInstance<DTLong>(value);
                case Store.Kind.Short: return NativeLifecycle.CreateInstance<DTShort>(value);
                case Store.Kind.Char: return NativeLifecycle.CreateInstance<DTChar>(value);
                case Store.Kind.Wahrheit: return NativeLifecycle.CreateInstance<DT.Wahrheit>(value);
                case Store.Kind.Schalter: return NativeLifecycle.CreateInstance<DT.Schalter>(value);
                case Store.Kind.Decimal: return NativeLifecycle.CreateInstance<DTDecimal>(value);
                case Store.Kind.Date: return NativeLifecycle.CreateInstance<DT.Datum>(value);
                case Store.Kind.Month: return NativeLifecycle.CreateInstance<DT.Abrechnungsdatum>(value);
                case Store.Kind.Enumeration: return NativeLifecycle.CreateInstance<OMEnumeration>(value);
                case Store.Kind.ObjectId: return NativeLifecycle.CreateInstance<OMObjectId>(value);
                case Store.Kind.SvNummer: return NativeLifecycle.CreateInstance<DT.SV_Nummer>(value);
                default: return NativeLifecycle.CreateInstance<DTString>(value);
            }
        }

        /// <summary>
        /// Maps the wrapper's output device to the engine's device. Only three devices are mapped
        /// by name, and every other device, the display device included, converts as
        /// Store.Device.Display.
        /// </summary>
        private static Store.Device DeviceOf(TL.TLOutputFormat.EDevice device)
        {
            switch (device)
            {
                case TL.TLOutputFormat.EDevice.Device_Database: return Store.Device.Database;
                case TL.TLOutputFormat.EDevice.OUT_Logging: return Store.Device.Logging;
                case TL.TLOutputFormat.EDevice.eEditFeld: return Store.Device.EditField;
                default: return Store.Device.Display;
            }
        }
    }

    public partial class DTShort : NativeObjectWrapper
    {
        private OMDataType @base;
        protected DTShort() { }
        public OMDataType Base { get { return @base; } }
        /// <summary>
        /// Converting returns the separate base wrapper, not this object. A null DTShort converts
        /// to null.
        /// </summary>
        public static implicit operator OMDataType(DTShort inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { @base?.Dispose(); }

        public void Assign(short value) { OMDataType.Data(this).Assign(value); }
        /// <summary>
        /// An undefined value (null) reads as 0. Convert.ToInt16 throws OverflowException when the
        /// stored number is outside the short range, e.g. 40000.
        /// </summary>
        public short Value() { return Convert.ToInt16(OMDataType.Data(this).Value ?? 0L); }
        public bool IsCorrect(short value) { return OMDataType.Data(this).IsCorrect(value); }
        /// <summary>
        /// True only when the value was created as a DTShort, as Create does for Kind.Short.
        /// </summary>
        public static bool IsOfType(OMDataType value) { return NativeLifecycle.IsOfType<DTShort>(value); }
        /// <summary>
        /// Casts the OMDataType to the DTShort class it was created as.
        /// </summary>
        public static DTShort Upcast(OMDataType value) { return NativeLifecycle.Upcast<DTShort>(value); }
    }

    public partial class DTChar : NativeObjectWrapper
    {
        private OMDataType @base;
        protected DTChar() { }
        public OMDataType Base { get { return @base; } }
        public static implicit operator OMDataType(DTChar inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { @base?.Dispose(); }

        /// <summary>
        /// The sbyte goes to the shared engine value, so every wrapper over the pointer sees it.
        /// </summary>
        public void Assign(sbyte value) { OMDataType.Data(this).Assign(value); }
        /// <summary>
        /// Unboxing succeeds only if the engine holds a boxed sbyte. A value boxed as another
        /// numeric type throws InvalidCastException, and null reads as 0.
        /// </summary>
        public sbyte Value() { return (sbyte)(OMDataType.Data(this).Value ?? (sbyte)0); }
        public static bool IsOfType(OMDataType value) { return NativeLifecycle.IsOfType<DTChar>(value); }
        public static DTChar Upcast(OMDataType value) { return NativeLifecycle.Upcast<DTChar>(value); }
    }

    public partial class OMEnumeration : NativeObjectWrapper
    {
        private OMDataType @base;
        protected OMEnumeration() { }
        public OMDataType Base { get { return @base; } }
        public static implicit operator OMDataType(OMEnumeration inst) { return inst?.@base; }
        protected override void DisposeBaseTypes() { @base?.Dispose(); }

        /// <summary>
        /// True only for values created for Kind.Enumeration.
        /// </summary>
        public static bool IsOfType(OMDataType value) { return NativeLifecycle.IsOfType<OMEnumeration>(value); }
    }

    public partial class OMStorableSet : NativeObjectWrapper
    {
        private OMDataType @base;
        protected OMStorableSet() { }
        public OMDataType Base { get { return @base; } }
        /// <summary>
        /// OMStorableSet has no conversion operator, so its base is reached only through Base.
        /// </summary>
        protected override void DisposeBaseTypes() { @base?.Dispose(); }
    }

    public partial class OMOwnerSet : NativeObjectWrapper
    {
        private OMStorableSet @base;
        protected OMOwnerSet() { }
        public OMStorableSet Base { get { return @base; } }
        /// <summary>
        /// Disposing an OMOwnerSet also disposes its OMStorableSet base, which in turn disposes
        /// that set's OMDataType base.
        /// </summary>
        protected override void DisposeBaseTypes() { @base?.Dispose(); }
    }
}

namespace Torderel.Pws.Lug.Wrap.OM
{
    // The value accessors of the data types declared in Dt.cs.
    public partial class DTLong
    {
        public void Assign(int value) { OMDataType.Data(this).Assign(value); }
        /// <summary>
        /// An undefined value reads as 0. Convert.ToInt32 throws OverflowException for stored
        /// numbers outside the int range.
        /// </summary>
        public int Value() { return Convert.ToInt32(OMDataType.Data(this).Value ?? 0L); }
        public static bool IsOfType(OMDataType value) { return NativeLifecycle.IsOfType<DTLong>(value); }
        public static DTLong Upcast(OMDataType value) { return NativeLifecycle.Upcast<DTLong>(value); }
    }

    public partial class DTString
    {
        public void Assign(string value) { OMDataType.Data(this).Assign(value); }
        /// <summary>
        /// An undefined value reads as the empty string, so Value alone cannot tell an undefined
        /// string from an empty one.
        /// </summary>
        public string Value() { return (string)OMDataType.Data(this).Value ?? string.Empty; }
        public bool IsCorrect(string value) { return OMDataType.Data(this).IsCorrect(value); }
        public static bool IsOfType(OMDataType value) { return NativeLifecycle.IsOfType<DTString>(value); }
        public static DTString Upcast(OMDataType value) { return NativeLifecycle.Upcast<DTString>(value); }
    }

    public partial class DTDate
    {
        public void Assign(DateTime value) { OMDataType.Data(this).Assign(value); }
        /// <summary>
        /// An undefined value reads as DateTime's default value. Use IsDefined to tell the two
        /// apart.
        /// </summary>
        public DateTime Value() { return (DateTime)(OMDataType.Data(this).Value ?? default(DateTime)); }
        public static bool IsOfType(OMDataType value) { return NativeLifecycle.IsOfType<DTDate>(value); }
        public static DTDate Upcast(OMDataType value) { return NativeLifecycle.Upcast<DTDate>(value); }
    }

    public partial class DTDecimal
    {
        public void Assign(double value) { OMDataType.Data(this).Assign(value); }
        /// <summary>
        /// An undefined value reads as 0. The cast requires the engine to hold a boxed double.
        /// </summary>
        public double Value() { return (double)(OMDataType.Data(this).Value ?? 0d); }
        public bool IsCorrect(double value) { return OMDataType.Data(this).IsCorrect(value); }
        public static bool IsOfType(OMDataType value) { return NativeLifecycle.IsOfType<DTDecimal>(value); }
        public static DTDecimal Upcast(OMDataType value) { return NativeLifecycle.Upcast<DTDecimal>(value); }
    }

    /// <summary>Unique id: the number of an object id within its client (state: the full object id).</summary>
    public partial class OMUniqueId
    {
        /// <summary>
        /// The stored number is the full object id, and the remainder by IdRange strips the client
        /// part. For example, GetMin(c) stores c*IdRange+1 and yields 1, while GetMax(c) yields
        /// IdRange-1. Math.Min caps the remainder at uint.MaxValue.
        /// </summary>
        public uint Value() { return (uint)Math.Min(NativeHeap.Get<Tuple<long>>(GetWrappedNativeInstance()).Item1 % Store.DataValue.IdRange, uint.MaxValue); }
        /// <summary>The client's smallest unique id.</summary>
        public static OMUniqueId GetMin(int clientId) { return NativeLifecycle.CreateInstance<OMUniqueId>(Tuple.Create(clientId * Store.DataValue.IdRange + 1)); }
        /// <summary>The client's largest unique id.</summary>
        public static OMUniqueId GetMax(int clientId) { return NativeLifecycle.CreateInstance<OMUniqueId>(Tuple.Create(clientId * Store.DataValue.IdRange + Store.DataValue.IdRange - 1)); }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMObjectIdWrapper
    {
        /// <summary>
        /// Creates a new undefined object id of the object-id class, the same value
        /// OMPersAgg.objectId falls back to.
        /// </summary>
        public static OM.OMObjectId CreateInstance() { return NativeLifecycle.CreateInstance<OM.OMObjectId>(new Store.DataValue(Store.DataValue.ObjectIdClassId)); }
        public static bool IsOfType(OM.OMDataType value) { return NativeLifecycle.IsOfType<OM.OMObjectId>(value); }
        public static OM.OMObjectId Upcast(OM.OMDataType value) { return NativeLifecycle.Upcast<OM.OMObjectId>(value); }
        /// <summary>Reads the SQL form: client number followed by 12 digits.</summary>
        public bool SetFromSQL(string text) { return OM.OMDataType.Data(this).SetFromSQL(text) && !OM.OMDataType.Data(this).IsUndefined; }
        /// <summary>
        /// The SQL text is produced by the shared engine value. SetFromSQL is its inverse.
        /// </summary>
        public string ConvToSQL() { return OM.OMDataType.Data(this).ConvToSQL(); }
        public OM.OMObjectId Assign(OM.OMUniqueId id)
        {
            // Copies the full stored id number of the unique id into this object id and returns
            // this object as an OMObjectId so calls can be chained.
            OM.OMDataType.Data(this).Assign(NativeHeap.Get<Tuple<long>>(id.GetWrappedNativeInstance()).Item1);
            return (OM.OMObjectId)this;
        }
    }

    /// <summary>Transaction of the open data path: saves and deletes reach the data file at EndTransaction; disposed without it, they are rolled back.</summary>
    public partial class OMTransactionWrapper
    {
        /// <summary>
        /// The state box starts at the enum's default value, so a transaction that was never begun
        /// is not rolled back on dispose.
        /// </summary>
        public static OM.OMTransaction CreateInstance() { return NativeLifecycle.CreateInstance<OM.OMTransaction>(new StrongBox<OM.OMTransaction.ETransactionState>()); }
        public void BeginTransaction()
        {
            // The state changes only after the store has begun. If BeginTransaction throws, the
            // state is left as it was and disposing does not roll back.
            Store.DataStore.BeginTransaction();
            State.Value = OM.OMTransaction.ETransactionState.eUncommitted;
        }
        public void EndTransaction()
        {
            try
            {
                // Any failure of the store is rethrown as a NativeLugException. The state then
                // stays eUncommitted, so a later dispose rolls the changes back.
                Store.DataStore.EndTransaction();
            }
            catch (Exception e)
            {
                throw Cnet.NativeLugException.Of(e);
            }
            State.Value = OM.OMTransaction.ETransactionState.eCommitted;
        }
        protected override void DisposeBaseTypes()
        {
            // Rollback runs only for a begun and uncommitted transaction. Committed or aborted
            // transactions, and a missing state box, do nothing on dispose.
            if (State?.Value == OM.OMTransaction.ETransactionState.eUncommitted)
            {
                Store.DataStore.Rollback();
                State.Value = OM.OMTransaction.ETransactionState.eAborted;
            }
        }
        /// <summary>
        /// Read from the native heap on each access, so every wrapper over the same pointer sees
        /// one shared state.
        /// </summary>
        private StrongBox<OM.OMTransaction.ETransactionState> State { get { return NativeHeap.Get<StrongBox<OM.OMTransaction.ETransactionState>>(GetWrappedNativeInstance()); } }
    }
}
