/*
 * Remote WCF contract that adds Ping and a process-id exchange to all the handler operations it
 * inherits, under the same contract namespace.
 */
using System.ServiceModel;
using Torderel.Pws.LugPro.Vorgangsparameter;


namespace Torderel.Pws.LugW32Pro.WorkOrderModel.Remote
{
    [ServiceContract(Namespace = "http://xml.torderel.de/Pws/LugPro/WorkOrderModel/Remote/v01")]
    public interface IRemoteWorkOrderService
        : IWorkOrderHandlerMultiSync
    {
        /// <summary>
        /// Request-reply, so a call that returns shows that the service answered.
        /// </summary>
        [OperationContract]
        void Ping();

        // Ab E4.5 nur noch genutzt für den STIM.exe-Aufruf ohne LuG-Anbindung
        [OperationContract]
        void SetProcessIdOfLugProServer(int processIdOfLugProServer);

        // Ab E4.5 nur noch genutzt für den STIM.exe-Aufruf ohne LuG-Anbindung
        [OperationContract]
        int GetProcessId();
    }
}
