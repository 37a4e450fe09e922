/*
 * Gives a protocol persistent aggregate the conversions of its base chain. @base holds an
 * OMPersAgg, and walking Base from there yields OMAggregate, OMOwner, OMAddressable and OMObject.
 * Each implicit conversion returns null for a null input and otherwise follows that many Base
 * steps, so the chain must be complete for the deeper conversions. DisposeBaseTypes disposes the
 * OMPersAgg, and the wrapper part releases the native instance.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;
using System;

namespace Torderel.Pws.Lug.Wrap.BW
{
    public class Protokoll_Persistente_Aggregate : ProtokollPersistenteAggregateWrapper
    {
        /// <summary>
        /// Head of the chain; Persistente_Aggregate reaches this OMPersAgg through this class's
        /// Base property.
        /// </summary>
        private OMPersAgg @base;

        protected Protokoll_Persistente_Aggregate()
        {
        }

        public static implicit operator OMPersAgg(Protokoll_Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base;
        }

        public static implicit operator OMAggregate(Protokoll_Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base;
        }

        public static implicit operator OMOwner(Protokoll_Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator OMAddressable(Protokoll_Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            // Three steps: OMPersAgg to OMAggregate, to OMOwner, to OMAddressable.
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator OMObject(Protokoll_Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            // Four Base steps, ending at OMObject, the last link of the chain.
            return inst.@base.Base.Base.Base.Base;
        }

        public OMPersAgg Base
        {
            get { return @base; }
        }

        protected override void DisposeBaseTypes()
        {
            // Disposes the OMPersAgg, and skips it if it was never set.
            IDisposable disposable = @base;
            if (disposable != null)
                disposable.Dispose();
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class ProtokollPersistenteAggregateWrapper : WrapperBase, IDisposable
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

        protected ProtokollPersistenteAggregateWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~ProtokollPersistenteAggregateWrapper()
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
