/*
 * Extends the group wrapper with EMdtOrMa, which picks the kind of data record, and with a
 * parameterless CreateAllStimMeta that forwards to its one-argument overload with 0. The wrapper
 * part holds the native pointer and releases it on Dispose or at finalization.
 */
using Torderel.Pws.Lug.Wrap;
using System;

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
