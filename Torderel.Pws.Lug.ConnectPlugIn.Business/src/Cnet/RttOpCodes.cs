/*
 * Real-time-tracing operation codes of the plug-in, one per traced scope: the first argument of
 * TraceScope. The empty namespace below is one that LugBaseBusinessSubject imports.
 */
namespace Torderel.Pws.Lug.Cnet
{
    internal static class RttOpCodes
    {
        internal static class LugConnectPlugInComponent
        {
            internal static class LugConnectPlugInBusinessModule
            {
                public const int ExecuteBusinessSubject = 1;
                public const int InitLugEnvironment = 2;
                public const int DeinitLugEnvironment = 3;
            }
        }
    }
}

namespace Torderel.Pws.Lug.Cnet.DataPathConnection
{
}
