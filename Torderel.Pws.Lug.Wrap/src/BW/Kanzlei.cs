/*
 * Gives a firm record the full aggregate chain. @base holds a Persistente_Aggregate, and Base
 * steps from there reach Protokoll_Persistente_Aggregate, OMPersAgg, OMAggregate, OMOwner,
 * OMAddressable and OMObject, each offered as an implicit conversion that maps null to null.
 * objectId and SelectPosition are forwarded to the OMPersAgg two steps below @base, so a Kanzlei
 * can be positioned and identified without an explicit cast. DisposeBaseTypes disposes the
 * Persistente_Aggregate.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;
using System;

namespace Torderel.Pws.Lug.Wrap.BW
{
    public class Kanzlei : KanzleiWrapper
    {
        /// <summary>
        /// Direct base of this class; all conversions, objectId and SelectPosition start here.
        /// </summary>
        private Persistente_Aggregate @base;

        protected Kanzlei()
        {
        }

        public static implicit operator Persistente_Aggregate(Kanzlei inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base;
        }

        public static implicit operator Protokoll_Persistente_Aggregate(Kanzlei inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base;
        }

        public static implicit operator OMPersAgg(Kanzlei inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator OMAggregate(Kanzlei inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator OMOwner(Kanzlei inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator OMAddressable(Kanzlei inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public static implicit operator OMObject(Kanzlei inst)
        {
            if (Object.ReferenceEquals(null, inst))
                return null;
            // Six Base reads after @base: protocol aggregate, OMPersAgg, OMAggregate, OMOwner,
            // OMAddressable and OMObject.
            return inst.@base.Base.Base.Base.Base.Base.Base;
        }

        public Persistente_Aggregate Base
        {
            get { return @base; }
        }

        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = @base;
            if (disposable != null)
                disposable.Dispose();
        }

        public OMObjectId objectId 
        {
            // @base.Base is the protocol aggregate and its Base is the OMPersAgg, so this returns
            // the objectId of the OMPersAgg; it throws if either link is null.
            get { return @base.Base.Base.objectId; }
        }

        public Int16 SelectPosition(EPosition pos, OMKeyId keyNr, bool update) 
        {
            // Passes pos, keyNr and update unchanged to the OMPersAgg and returns its Int16 result
            // as it is.
            return @base.Base.Base.SelectPosition(pos, keyNr, update);
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class KanzleiWrapper : WrapperBase, IDisposable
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

        protected KanzleiWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~KanzleiWrapper()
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
