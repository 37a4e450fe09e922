/*
 * Extends the group wrapper with EMdtOrMa, which picks the kind of data record, and with a
 * parameterless CreateAllStimMeta that forwards to its one-argument overload with 0. The wrapper
 * part holds the native pointer and releases it on Dispose or at finalization. The tree and its
 * searches are the engine's metadata; every wrapper handed out here is over an engine-owned
 * record, which its Dispose does not free.
 */
using Torderel.Pws.Lug.Wrap;
using System;
using Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Engine.Meta;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public partial class StimMetaGroup : StimMetaGroupWrapper
    {
        protected StimMetaGroup()
        {
        }

        ///<summary>Welcher MDT- bzw. MA-Datensatz gemeint ist in Kommunikationsprozess/Stammdatenimport</summary>
        public enum EMdtOrMa {
            ///<summary>BW-Datensatz</summary>
            eKA,
            ///<summary>MDT-Datensatz</summary>
            eMDT,
            ///<summary>MA-Datensatz</summary>
            eMA,
        }
        public static StimMetaGroup CreateAllStimMeta() {
            // Returns whatever the overload returns for 0; what that argument selects is decided
            // in the overload.
            return CreateAllStimMeta(0);
        }

        /// <summary>The root group of the metadata tree; the stand-in's tree holds every kind the flags may ask for.</summary>
        public static StimMetaGroup CreateAllStimMeta(int flags)
        {
            return NativeLifecycle.Wrap<StimMetaGroup>(Metadata.Root.Native, false);
        }

        /// <summary>The attribute with the field id in this group or below it, or null.</summary>
        public StimMetaAttribute FindAttributeByFieldId(int fieldId)
        {
            return Wrap<StimMetaAttribute>(EngineGroup().FindAttributeByFieldId(fieldId)?.Native);
        }

        /// <summary>The attribute addressed as "attr" or "attr von owner" in this group (and below it if recursive), or null.</summary>
        public StimMetaAttribute FindAttributeByAttriplex(string attriplex, bool recursive)
        {
            return Wrap<StimMetaAttribute>(EngineGroup().FindAttributeByAttriplex(attriplex, recursive)?.Native);
        }

        /// <summary>The persistent aggregate named like the attriplex root, in this group or below it, or null.</summary>
        public StimMetaPersagg GetMetaPersAgg(string attriplexRoot)
        {
            return Wrap<StimMetaPersagg>(EngineGroup().GetPersAgg(attriplexRoot)?.Native);
        }

        private MetaGroup EngineGroup()
        {
            return NativeHeap.Get<MetaGroup>(GetWrappedNativeInstance());
        }

        private static T Wrap<T>(IntPtr? nativeInst) where T : WrapperBase
        {
            return NativeLifecycle.Wrap<T>(nativeInst ?? IntPtr.Zero, false);
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class StimMetaGroupWrapper : WrapperBase, IDisposable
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

        protected StimMetaGroupWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~StimMetaGroupWrapper()
        {
            // Runs only if Dispose was not called, because Dispose suppresses finalization.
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
