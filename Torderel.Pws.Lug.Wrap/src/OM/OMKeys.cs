/*
 * Small object-model classes passed along as parameters: the sort-key id of a persistent
 * aggregate, an attriplex (attribute path), the check intensity of service calls and the meta
 * information of a class. The engine state of each is the tuple of its values.
 */
using System;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMKeyId : NativeObjectWrapper
    {
        protected OMKeyId() { }
        /// <summary>Sort key number sortIndex of the class.</summary>
        public static OMKeyId CreateInstance(ushort classId, byte sortIndex) { return NativeLifecycle.CreateInstance<OMKeyId>(Tuple.Create((int)classId, (int)sortIndex)); }
    }

    public partial class OMAttriplex : NativeObjectWrapper
    {
        protected OMAttriplex() { }
    }

    public partial class OMMeta : NativeObjectWrapper
    {
        protected OMMeta() { }
        /// <summary>Meta information of the data-type class classId.</summary>
        public static OMMeta CreateInstance(ushort classId) { return NativeLifecycle.CreateInstance<OMMeta>(Tuple.Create((int)classId)); }
    }

    /// <summary>
    /// Prüfintensität der Service-Methoden (Validate, SetAttribute, ...).
    /// </summary>
    public partial class OMCheckIntensity : NativeObjectWrapper
    {
        protected OMCheckIntensity() { }
        public static OMCheckIntensity CreateInstance(ECheckIntensity intensity) { return NativeLifecycle.CreateInstance<OMCheckIntensity>(Tuple.Create(intensity)); }

        public enum ECheckIntensity
        {
            /// <summary>keine Prüfung</summary>
            NO_CHECK_INTENSITY = 0,
            /// <summary>vereinfachte Prüfung</summary>
            INTENSITY_SIMPLIFIED = 1,
            /// <summary>Prüfstufe 1</summary>
            STRENGTH_1 = 2,
            /// <summary>interne Prüfung</summary>
            E_CHECK_INHOUSE = 3,
            /// <summary>doppelte Prüfung</summary>
            eDualCheck = 4,
            /// <summary>vollständige Prüfung</summary>
            eFullCheck = 5,
            eFull = eFullCheck,
            CheckIntensity_Full = eFullCheck,
            /// <summary>optimale Prüfung vor dem Speichern</summary>
            MiPdmCheckIntensityOptimal = 6
        }
    }
}
