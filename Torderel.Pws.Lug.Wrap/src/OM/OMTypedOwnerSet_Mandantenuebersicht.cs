/*
 * Presents a typed owner set as its chain of base types: @base holds the OMOwnerSet, and each
 * further Base step reaches OMStorableSet, OMDataType and then OMObject. The implicit conversions
 * let the set be passed wherever one of these types is expected. DisposeBaseTypes disposes the
 * OMOwnerSet together with the wrapper.
 */
using Torderel.Pws.Lug.Wrap.OM;
using System;


namespace Torderel.Pws.Lug.Wrap.OM
{
    public class OMTypedOwnerSet_Mandantenuebersicht : OMTypedOwnerSetMandantenuebersichtWrapper
    {
        /// <summary>
        /// Start of the base chain; every conversion and every read of Base goes through it.
        /// </summary>
        private OMOwnerSet @base;

        protected OMTypedOwnerSet_Mandantenuebersicht()
        {
        }

        public static implicit operator OMOwnerSet(OMTypedOwnerSet_Mandantenuebersicht inst)
        {
            // A null set converts to null instead of throwing.
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base;
        }

        public static implicit operator OMStorableSet(OMTypedOwnerSet_Mandantenuebersicht inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base;
        }

        public static implicit operator OMDataType(OMTypedOwnerSet_Mandantenuebersicht inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            // Two Base steps from the owner set, OMOwnerSet to OMStorableSet to OMDataType; if any
            // link in between is null, reading its Base throws.
            return inst.@base.Base.Base;
        }

        public static implicit operator OMObject(OMTypedOwnerSet_Mandantenuebersicht inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base.Base;
        }

        public OMOwnerSet Base
        {
            get { return @base; }
        }

        protected override void DisposeBaseTypes()
        {
            // The OMOwnerSet is disposed here, and a base that was never set is skipped.
            IDisposable disposable = @base;
            if (disposable != null)
                disposable.Dispose();
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMTypedOwnerSetMandantenuebersichtWrapper : WrapperBase, IDisposable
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

        protected OMTypedOwnerSetMandantenuebersichtWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~OMTypedOwnerSetMandantenuebersichtWrapper()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
