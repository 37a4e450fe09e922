/*
 * Pairs each native data type with a managed wrapper class that holds a typed pointer to the
 * native instance, and a managed subclass that adds conversions and value access on top. Every
 * wrapper starts with a null pointer and exposes it either as an IntPtr or as the typed pointer.
 * Both Dispose paths lead to ReleaseNativeInstance. The subclasses keep a private @base field with
 * the managed object they build on, and their implicit conversions walk that chain: a field type
 * such as Bezeichnung converts to its DTString, then to OMDataType through Base, then to OMObject
 * through Base.Base. DisposeBaseTypes overrides dispose that @base object, and Value and Assign on
 * the field types delegate to it.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap.OM;
namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTLongWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Typed pointer to the native DTLong this wrapper stands for. It starts null in the
        /// constructor and both accessors below hand it out unchanged, so any holder of it relies
        /// on the native object still existing when it is used.
        /// </summary>
        private unsafe DTLong* nativeInstance;
        /// <summary>
        /// Releases the native instance through the same ReleaseNativeInstance call that both
        /// branches of Dispose(bool) make.
        /// </summary>
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        /// <summary>
        /// Returns the pointer as an IntPtr for callers that treat every wrapper through
        /// WrapperBase. A null pointer, as the constructor leaves it, comes back as IntPtr.Zero, so
        /// callers can test for that before passing it on.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the raw DTLong pointer itself, not a copy of the native object. Writes through
        /// it change the instance this wrapper holds, and it must not be used once that instance
        /// has been released.
        /// </summary>
        public unsafe DTLong* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        /// <summary>
        /// Protected, so only subclasses such as OM.DTLong create wrappers. The pointer begins
        /// null, which makes GetWrappedNativeInstance return IntPtr.Zero until a pointer is stored.
        /// </summary>
        protected unsafe DTLongWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// The attribute lets handlers in this method catch corrupted-state exceptions, such as
        /// access violations raised in native code, which the runtime otherwise keeps from managed
        /// catch blocks. MarshalAs U1 makes the flag a one-byte boolean when the method is reached
        /// through native interop.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            // True is the path taken when a caller invokes Dispose(); false is the other path.
            // Each branch makes its own ReleaseNativeInstance call.
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        /// <summary>
        /// Public entry point for callers and using blocks. It runs the explicit release path first
        /// and only then suppresses finalization. If the release throws, SuppressFinalize is never
        /// reached and the object stays eligible for finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        public partial class DTLong : DTLongWrapper
        {

            /// <summary>
            /// Managed OMDataType this DTLong builds on. The conversions and Base read it, and
            /// DisposeBaseTypes disposes it.
            /// </summary>
            private OMDataType @base;
            protected DTLong() { }
            public static implicit operator OMDataType(DTLong inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator OMObject(DTLong inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            /// <summary>
            /// Gives the same OMDataType object that the implicit conversion returns, for callers
            /// who prefer an explicit property.
            /// </summary>
            public OMDataType Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Lets a DTLong stand where an int is expected: int n = field; reads field.Value(). No
            /// null check is made, so converting a null DTLong throws NullReferenceException rather
            /// than yielding 0.
            /// </summary>
            public static implicit operator int(DTLong inst)
            {
                return inst.Value();
            }
        }
    }
    public partial class DTStringWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native DTString pointer with the same life as in DTLongWrapper: null at construction,
        /// handed out by both accessors, released by either Dispose path.
        /// </summary>
        private unsafe DTString* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        /// <summary>
        /// IntPtr form of the pointer; IntPtr.Zero while nothing has been stored.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Same pointer without conversion, for code that needs DTString members directly; it
        /// carries no ownership of its own.
        /// </summary>
        public unsafe DTString* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe DTStringWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both values of the flag reach ReleaseNativeInstance. The attribute and one-byte
        /// marshaling work as in DTLongWrapper.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        /// <summary>
        /// Releases explicitly, then suppresses finalization; a throw in the release skips the
        /// suppression.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        public partial class DTString : DTStringWrapper
        {

            /// <summary>
            /// OMDataType under this string type. The field types Bezeichnung,
            /// Nationalitaetskennzeichen and Text_lang reach it through DTString.Base.
            /// </summary>
            private OMDataType @base;
            protected DTString() { }
            public static implicit operator OMDataType(DTString inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator OMObject(DTString inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public OMDataType Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// string text = s; calls s.Value(). Unlike the object conversions above, a null s
            /// throws instead of converting to a null string.
            /// </summary>
            public static implicit operator string(DTString inst)
            {
                return inst.Value();
            }
        }
    }
    public partial class DTDateWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native DTDate pointer; null until stored, returned as-is by both accessors, released
        /// through ReleaseNativeInstance.
        /// </summary>
        private unsafe DTDate* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        /// <summary>
        /// IntPtr.Zero comes back while the pointer is still null.
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe DTDate* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe DTDateWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Explicit and non-explicit disposal both lead to ReleaseNativeInstance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        /// <summary>
        /// Runs the explicit release, then suppresses finalization if the release returned
        /// normally.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        public partial class DTDate : DTDateWrapper
        {

            /// <summary>
            /// OMDataType the date builds on; read by the conversions and Base, disposed by
            /// DisposeBaseTypes.
            /// </summary>
            private OMDataType @base;
            protected DTDate() { }
            public static implicit operator OMDataType(DTDate inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator OMObject(DTDate inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public OMDataType Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// DateTime is a value type, so there is no null result to fall back on: converting a
            /// null DTDate throws NullReferenceException when Value() is called.
            /// </summary>
            public static implicit operator DateTime(DTDate inst)
            {
                return inst.Value();
            }
        }
    }
    public partial class DTDecimalWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native DTDecimal pointer; same null-start and release rules as the other wrappers here.
        /// </summary>
        private unsafe DTDecimal* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the stored pointer, null before one is set.
        /// </summary>
        public unsafe DTDecimal* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe DTDecimalWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Either flag value releases the native instance through the same call.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        /// <summary>
        /// Explicit release first, finalization suppressed after it returns.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        public partial class DTDecimal : DTDecimalWrapper
        {

            /// <summary>
            /// OMDataType under the decimal type; DisposeBaseTypes disposes it.
            /// </summary>
            private OMDataType @base;
            protected DTDecimal() { }
            public static implicit operator OMDataType(DTDecimal inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator OMObject(DTDecimal inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public OMDataType Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// The target is double, not decimal, so the result holds only what a double can
            /// represent; a value with more significant digits than a double carries comes back
            /// rounded. A null DTDecimal throws NullReferenceException.
            /// </summary>
            public static implicit operator double(DTDecimal inst)
            {
                return inst.Value();
            }
        }
    }
    public partial class OMUniqueIdWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native OMUniqueId pointer; null at construction and handed out unchanged by the
        /// accessors.
        /// </summary>
        private unsafe OMUniqueId* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe OMUniqueId* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        /// <summary>
        /// Protected; the pointer starts null, so the IntPtr form is IntPtr.Zero until one is
        /// stored.
        /// </summary>
        protected unsafe OMUniqueIdWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both branches release the native instance through ReleaseNativeInstance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        public partial class OMUniqueId : OMUniqueIdWrapper
        {

            protected OMUniqueId() { }
            /// <summary>
            /// Converts by calling Value(); uint n = id; therefore throws NullReferenceException
            /// when id is null.
            /// </summary>
            public static implicit operator UInt32(OMUniqueId inst)
            {
                return inst.Value();
            }
        }
    }
    public partial class OMObjectIdWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native OMObjectId pointer, following the same null-start and release rules.
        /// </summary>
        private unsafe OMObjectId* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe OMObjectId* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe OMObjectIdWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// The flag picks no different behavior; both paths release the native instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        /// <summary>
        /// Identifier type that builds on an OMDataType and turns it into text by delegating
        /// ConvToStr to it.
        /// </summary>
        public class OMObjectId : OMObjectIdWrapper
        {

            /// <summary>
            /// OMDataType that ConvToStr, the conversions and Base all read; ConvToStr needs it set
            /// or throws NullReferenceException.
            /// </summary>
            private OMDataType @base;
            protected OMObjectId() { }
            public static implicit operator OMDataType(OMObjectId inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator OMObject(OMObjectId inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public OMDataType Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Passes a null format, so the text is whatever OMDataType.ConvToStr returns when
            /// given no format.
            /// </summary>
            public string ConvToStr()
            {
                return this.@base.ConvToStr(null);
            }
            /// <summary>
            /// Forwards format unchanged, null included, so ConvToStr(null) gives the same text as
            /// ConvToStr().
            /// </summary>
            public string ConvToStr(string format)
            {
                return this.@base.ConvToStr(format);
            }
        }
    }
    public partial class OMDBKeyWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native OMDBKey pointer with the shared wrapper life: null at start, released through
        /// ReleaseNativeInstance.
        /// </summary>
        private unsafe OMDBKey* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe OMDBKey* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe OMDBKeyWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Explicit and non-explicit disposal release the native key the same way.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        /// <summary>
        /// Database key type that adds only a protected constructor to its wrapper; OMSortOrder
        /// holds one as its base.
        /// </summary>
        public class OMDBKey : OMDBKeyWrapper
        {

            protected OMDBKey() { }
        }
    }
    public partial class OMSortOrderWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native OMSortOrder pointer; IntPtr.Zero through GetWrappedNativeInstance until a pointer
        /// is stored.
        /// </summary>
        private unsafe OMSortOrder* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe OMSortOrder* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe OMSortOrderWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both flag values release the native sort order.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        /// <summary>
        /// Sort order that builds on an OMDBKey rather than an OMDataType, so its one conversion
        /// here leads to the key type.
        /// </summary>
        public class OMSortOrder : OMSortOrderWrapper
        {

            /// <summary>
            /// OMDBKey under this sort order. OMDBKey derives from OMDBKeyWrapper, which implements
            /// IDisposable, so DisposeBaseTypes can dispose it directly.
            /// </summary>
            private OMDBKey @base;
            protected OMSortOrder() { }
            /// <summary>
            /// Returns the held key itself; a null sort order gives null, as does one without a
            /// key.
            /// </summary>
            public static implicit operator OMDBKey(OMSortOrder inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public OMDBKey Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
        }
    }
    public partial class OMTransactionWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native OMTransaction pointer; null at construction and released by either Dispose path.
        /// </summary>
        private unsafe OMTransaction* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe OMTransaction* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe OMTransactionWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both branches reach ReleaseNativeInstance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace OM
    {
        public class OMTransaction : OMTransactionWrapper
        {
            /// <summary>
            /// Each state has a fixed int value from 0 to 3, so code that stores or exchanges
            /// states as integers keeps working only while these numbers stay as they are.
            /// </summary>
            public enum ETransactionState: int
            {
                eUndefined = 0,
                eUncommitted = 1,
                eCommitted = 2,
                eAborted = 3,
 
            }
            protected OMTransaction() { }
        }
    }
    public partial class BezeichnungWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native Bezeichnung pointer, with the shared rules: null at start, returned as-is,
        /// released through ReleaseNativeInstance.
        /// </summary>
        private unsafe Bezeichnung* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Bezeichnung* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe BezeichnungWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Either flag value releases the native instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace DT
    {
        /// <summary>
        /// Designation field type that stores its value in a DTString and forwards Assign and Value
        /// to it.
        /// </summary>
        public class Bezeichnung : BezeichnungWrapper
        {

            /// <summary>
            /// DTString holding the value. Assign, Value and the string conversion all go through
            /// it, so they need it set or throw NullReferenceException.
            /// </summary>
            private Torderel.Pws.Lug.Wrap.OM.DTString @base;
            protected Bezeichnung() { }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Bezeichnung inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Bezeichnung inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Bezeichnung inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base.Base;
            }
            public Torderel.Pws.Lug.Wrap.OM.DTString Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Stores input in the DTString and returns this, so b.Assign("x").Value() writes and
            /// then reads back through the same DTString.
            /// </summary>
            public Bezeichnung Assign(string input)
            {
                this.@base.Assign(input);
                return this;
            }
            public string Value()
            {
                return this.@base.Value();
            }
            public static implicit operator string(Bezeichnung inst)
            {
                return inst.@base.Value();
            }
        }
    }
    public partial class NationalitaetskennzeichenWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native Nationalitaetskennzeichen pointer; same null-start and release rules as the other
        /// wrappers.
        /// </summary>
        private unsafe Nationalitaetskennzeichen* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Nationalitaetskennzeichen* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe NationalitaetskennzeichenWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both branches release the native instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace DT
    {
        /// <summary>
        /// Nationality-code field type built on a DTString, with the same conversion chain and
        /// delegation as Bezeichnung.
        /// </summary>
        public class Nationalitaetskennzeichen : NationalitaetskennzeichenWrapper
        {

            private Torderel.Pws.Lug.Wrap.OM.DTString @base;
            protected Nationalitaetskennzeichen() { }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Nationalitaetskennzeichen inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Nationalitaetskennzeichen inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Nationalitaetskennzeichen inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                // Returns the OMObject two Base steps down; a non-null inst needs every link set.
                return inst.@base.Base.Base;
            }
            public Torderel.Pws.Lug.Wrap.OM.DTString Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Forwards the text to the DTString and returns this for chaining.
            /// </summary>
            public Nationalitaetskennzeichen Assign(string input)
            {
                this.@base.Assign(input);
                return this;
            }
            public string Value()
            {
                return this.@base.Value();
            }
            /// <summary>
            /// A null instance throws NullReferenceException instead of yielding a null string.
            /// </summary>
            public static implicit operator string(Nationalitaetskennzeichen inst)
            {
                return inst.@base.Value();
            }
        }
    }
    public partial class ShortNumberTwoWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native Nummer_2 pointer, handed out by the accessors and released by either Dispose
        /// path.
        /// </summary>
        private unsafe Nummer_2* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Nummer_2* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe ShortNumberTwoWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// The flag does not select a different release; both paths call ReleaseNativeInstance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace DT
    {
        /// <summary>
        /// Short-number field type that keeps its value in a DTShort and forwards Assign and Value
        /// to it.
        /// </summary>
        public class ShortNumberTwo : ShortNumberTwoWrapper
        {

            /// <summary>
            /// DTShort holding the number; every value call goes through it.
            /// </summary>
            private Torderel.Pws.Lug.Wrap.OM.DTShort @base;
            protected ShortNumberTwo() { }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTShort(ShortNumberTwo inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(ShortNumberTwo inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                // One Base step down from the DTShort; null only when inst is null.
                return inst.@base.Base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(ShortNumberTwo inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base.Base;
            }
            public Torderel.Pws.Lug.Wrap.OM.DTShort Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Takes a short, so callers must narrow wider values to the range -32768 to 32767
            /// first, e.g. Assign((short)12). Returns this for chaining.
            /// </summary>
            public ShortNumberTwo Assign(short input)
            {
                this.@base.Assign(input);
                return this;
            }
            public short Value()
            {
                return this.@base.Value();
            }
            public static implicit operator short(ShortNumberTwo inst)
            {
                return inst.@base.Value();
            }
        }
    }
    public partial class ShortNumberThreeWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native Nummer_3 pointer; the same life as Nummer_2 in ShortNumberTwoWrapper.
        /// </summary>
        private unsafe Nummer_3* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Nummer_3* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe ShortNumberThreeWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both flag values release the native instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace DT
    {
        /// <summary>
        /// Built like ShortNumberTwo on a DTShort; the two types differ only in which native
        /// pointer their wrapper holds.
        /// </summary>
        public class ShortNumberThree : ShortNumberThreeWrapper
        {

            private Torderel.Pws.Lug.Wrap.OM.DTShort @base;
            protected ShortNumberThree() { }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTShort(ShortNumberThree inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(ShortNumberThree inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(ShortNumberThree inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                // Walks @base.Base.Base to the OMObject; a null link below inst throws.
                return inst.@base.Base.Base;
            }
            public Torderel.Pws.Lug.Wrap.OM.DTShort Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Stores the short in the DTShort and returns this, so calls can be chained.
            /// </summary>
            public ShortNumberThree Assign(short input)
            {
                this.@base.Assign(input);
                return this;
            }
            public short Value()
            {
                return this.@base.Value();
            }
            /// <summary>
            /// Throws NullReferenceException for a null instance, since short cannot be null.
            /// </summary>
            public static implicit operator short(ShortNumberThree inst)
            {
                return inst.@base.Value();
            }
        }
    }
    public partial class SchalterWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native Schalter pointer; null at construction, released by either Dispose path.
        /// </summary>
        private unsafe Schalter* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Schalter* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe SchalterWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both branches release the native instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace DT
    {
        /// <summary>
        /// Switch field type that keeps a single signed byte in a DTChar and forwards Assign and
        /// Value to it.
        /// </summary>
        public class Schalter : SchalterWrapper
        {

            /// <summary>
            /// DTChar holding the switch value; all value access goes through it.
            /// </summary>
            private Torderel.Pws.Lug.Wrap.OM.DTChar @base;
            protected Schalter() { }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTChar(Schalter inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Schalter inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Schalter inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                // Reaches OMObject through two Base steps; only inst is checked for null.
                return inst.@base.Base.Base;
            }
            public Torderel.Pws.Lug.Wrap.OM.DTChar Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Takes an sbyte, so the value must lie in -128 to 127; a char such as 'J' needs an
            /// explicit cast, e.g. Assign((sbyte)'J'), which keeps it since its code is below 128.
            /// </summary>
            public Schalter Assign(sbyte input)
            {
                this.@base.Assign(input);
                return this;
            }
            public sbyte Value()
            {
                return this.@base.Value();
            }
            public static implicit operator sbyte(Schalter inst)
            {
                return inst.@base.Value();
            }
        }
    }
    public partial class TextLangWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native Text_lang pointer with the shared rules: null at start, returned unchanged,
        /// released through ReleaseNativeInstance.
        /// </summary>
        private unsafe Text_lang* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Text_lang* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe TextLangWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Either flag value releases the native instance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
    namespace DT
    {
        /// <summary>
        /// Long-text field type built on a DTString, with the same conversions and delegation as
        /// Bezeichnung.
        /// </summary>
        public class Text_lang : TextLangWrapper
        {

            private Torderel.Pws.Lug.Wrap.OM.DTString @base;
            protected Text_lang() { }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Text_lang inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Text_lang inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                return inst.@base.Base;
            }
            public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Text_lang inst)
            {
                if (ReferenceEquals(null, inst))
                {
                    return null;
                }
                // Two Base steps down to OMObject; a non-null inst needs its DTString and that
                // object's OMDataType set.
                return inst.@base.Base.Base;
            }
            public Torderel.Pws.Lug.Wrap.OM.DTString Base { get { return this.@base; } }
            protected override void DisposeBaseTypes()
            {
                @base?.Dispose();
            }
            /// <summary>
            /// Forwards the text to the DTString and returns this for chaining.
            /// </summary>
            public Text_lang Assign(string input)
            {
                this.@base.Assign(input);
                return this;
            }
            public string Value()
            {
                return this.@base.Value();
            }
            public static implicit operator string(Text_lang inst)
            {
                return inst.@base.Value();
            }
        }
    }
    public partial class NationalitaetWrapper : WrapperBase, IDisposable 
    {

        private Boolean disposed = false;
        /// <summary>
        /// Native Nationalitaet pointer; null at construction and handed out unchanged by both
        /// accessors.
        /// </summary>
        private unsafe Nationalitaet* nativeInstance;
        private void Destroy()
        {
            ReleaseNativeInstance();
        }
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the stored pointer, null until one is set.
        /// </summary>
        public unsafe Nationalitaet* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe NationalitaetWrapper() : base() 
        {
            nativeInstance = null;
        }
        /// <summary>
        /// Both branches release the native instance through ReleaseNativeInstance.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
        {
            if (explicitDisposing == true)
            {
                this.ReleaseNativeInstance();
            }
            else
            {
                this.ReleaseNativeInstance();
            }
        }
        /// <summary>
        /// Explicit release first; finalization is suppressed only if that release returns
        /// normally.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // stop this object from being enqueued for finalizing. 
        }
    }
}
