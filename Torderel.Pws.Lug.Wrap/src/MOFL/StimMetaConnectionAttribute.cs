/*
 * Wraps a native connection attribute and pairs it with a StimMetaAttribute view held in @base.
 * One object therefore offers both connection-specific fields, read at fixed offsets, and the
 * general attribute, reached through Base, the implicit conversion and SubAttributeArray.
 * DisposeBaseTypes disposes that base view, and the wrapper part releases its native instance
 * through Dispose, whether Dispose is called directly or runs from the finalizer.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Engine.Meta;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public class StimMetaConnectionAttribute : StimMetaConnectionAttributeWrapper
    {
        /// <summary>
        /// General-attribute view of the same attribute; Base, the conversion to StimMetaAttribute
        /// and SubAttributeArray all go through it.
        /// </summary>
        private StimMetaAttribute @base;

        protected StimMetaConnectionAttribute()
        {
        }

        /// <summary>The connection view of an attribute record; the engine owns the record.</summary>
        public static StimMetaConnectionAttribute CreateInstance(IntPtr nativeInst)
        {
            return NativeLifecycle.Wrap<StimMetaConnectionAttribute>(nativeInst, false);
        }

        /// <summary>Values copied into the connection: SrcAttplx2 of SrcAttplx1 goes to DestAttriplex.</summary>
        public IEnumerable<StimMetaSpecialAttribute> SpecialattributeArray
        {
            get { return NativeHeap.Get<MetaAttribute>(GetWrappedNativeInstance()).SpecialAttributes.Select(s => NativeLifecycle.Wrap<StimMetaSpecialAttribute>(s.Native, false)).ToList(); }
        }

        public static implicit operator StimMetaAttribute(StimMetaConnectionAttribute inst)
        {
            // A null connection attribute converts to null instead of throwing, so a possibly null
            // value can be assigned to a StimMetaAttribute variable.
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base;
        }

        public StimMetaAttribute Base
        {
            get { return @base; }
        }

        protected override void DisposeBaseTypes()
        {
            // The cast to IDisposable followed by the null test skips a base that was never set.
            IDisposable disposable = @base;
            if (disposable != null)
                disposable.Dispose();
        }

        public string ParentClass
        {
            get
            {
                // Offset 88 holds the address of a UTF-16 string; 0 yields null.
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 88);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string SetAttriplex
        {
            get
            {
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 92);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public ESpecialConnection SpecialConnection
        {
            // Unchecked cast: a stored 1 reads as eNation, and a number above 10 reads as an
            // unnamed value.
            get { return (ESpecialConnection)Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 84); }
        }

        public System.Collections.Generic.IEnumerable<StimMetaAttribute> SubAttributeArray
        {
            // Forwards to the base attribute, so the base must be set before this property is
            // read.
            get { return @base.SubAttributeArray;}
        }

        public enum ESpecialConnection {
            eNone,
            eNation,
            eKostenStellenVerteilung,
            eFilter,
            eMdtFilter,
            eAusgeuebteTaetigkeit,
            assignment,
            assignmentOneToOne,
            idConnection,
            updateConnection,
            updateConnectionOneToOne,
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class StimMetaConnectionAttributeWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        public override IntPtr GetWrappedNativeInstance()
        {
            return nativeInstance;
        }

        public IntPtr GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected StimMetaConnectionAttributeWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~StimMetaConnectionAttributeWrapper()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            // Dispose(true) releases the native instance, and SuppressFinalize then keeps the
            // finalizer from releasing it again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
