/*
 * Adds one more level to the aggregate chain. @base is a Protokoll_Persistente_Aggregate whose
 * Base is the OMPersAgg, and further Base steps reach OMAggregate, OMOwner, OMAddressable and
 * OMObject. The implicit conversions to each of these six types return null for null input and
 * otherwise walk the chain, so the deepest one, to OMObject, takes five Base reads after @base.
 * DisposeBaseTypes disposes the protocol aggregate held in @base.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.BW;
using Torderel.Pws.Lug.Wrap.OM;
using System;

namespace Torderel.Pws.Lug.Wrap.BW
{
    public class Persistente_Aggregate : PersistenteAggregateWrapper
    {
        private Protokoll_Persistente_Aggregate @base;

        protected Persistente_Aggregate()
        {
        }

        public static implicit operator Protokoll_Persistente_Aggregate(Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base;
        }

        public static implicit operator OMPersAgg(Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            // One step: the Base of the protocol aggregate is the OMPersAgg.
            return inst.@base.Base;
        }

        public static implicit operator OMAggregate(Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator OMOwner(Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator OMAddressable(Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator OMObject(Persistente_Aggregate inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            // Trace: @base is the protocol aggregate, and successive Base reads give OMPersAgg,
            // OMAggregate, OMOwner, OMAddressable and finally OMObject.
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public Protokoll_Persistente_Aggregate Base
        {
            get { return @base; }
        }

        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = @base;
            // Only the direct base is disposed here; the OMPersAgg below it is handled by the
            // DisposeBaseTypes of Protokoll_Persistente_Aggregate.
            if (disposable != null)
                disposable.Dispose();
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class PersistenteAggregateWrapper : WrapperBase, IDisposable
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

        protected PersistenteAggregateWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~PersistenteAggregateWrapper()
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
