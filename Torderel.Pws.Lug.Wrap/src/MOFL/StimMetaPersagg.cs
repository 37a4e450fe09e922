/*
 * Reads native metadata of a persistent aggregate at fixed byte offsets: Name at 0, ClassId at 4,
 * SetAttriplex at 12 and SelectFilter at 16. Each string property takes the 32-bit value at its
 * offset as the address of a UTF-16 string and returns null for zero, so an absent filter reads as
 * null rather than as an empty string. Key segments and owner group come from the engine's
 * metadata object behind the same pointer.
 */
using Torderel.Pws.Lug.Wrap;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Engine.Meta;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public class StimMetaPersagg : StimMetaPersaggWrapper
    {
        protected StimMetaPersagg()
        {
        }

        public string SetAttriplex
        {
            get
            {
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 12);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string SelectFilter
        {
            get
            {
                // A zero at offset 16 means no select filter is stored, so callers must test the
                // result for null.
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 16);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public string Name
        {
            get
            {
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 0);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public int ClassId
        {
            get { return Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 4); }
        }

        /// <summary>Erstellt eine Liste der KeySegmente des MetaPersAggs.</summary>
        public IEnumerable<StimMetaKeySegment> GetSelectkeySegmentArray()
        {
            return NativeHeap.Get<MetaPersAgg>(GetWrappedNativeInstance()).KeySegments.Select(k => NativeLifecycle.Wrap<StimMetaKeySegment>(k.Native, false)).ToList();
        }

        /// <summary>The group of this aggregate; its attributes and those of the aggregates below it are found there.</summary>
        public StimMetaGroup OwnerGroup
        {
            get { return NativeLifecycle.Wrap<StimMetaGroup>(NativeHeap.Get<MetaPersAgg>(GetWrappedNativeInstance()).Group.Native, false); }
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class StimMetaPersaggWrapper : WrapperBase, IDisposable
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

        protected StimMetaPersaggWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~StimMetaPersaggWrapper()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            // Dispose releases the native instance at once; suppressing finalization keeps the
            // finalizer from releasing it a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
