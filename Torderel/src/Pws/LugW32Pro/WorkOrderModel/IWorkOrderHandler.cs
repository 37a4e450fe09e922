/*
 * WCF contract for driving one job remotely without a callback channel. Open and Close report
 * success as a bool and pass any error text back in an out parameter. StartWorkOrder is one-way,
 * so the client gets neither a return value nor a fault from it, and a failed start shows only in
 * later GetWorkOrderInformation or GetWorkOrderResult calls. Requests for data from the client are
 * pulled through GetCallbackCommand and answered through SetCallbackResult.
 */
using System.ServiceModel;
using Torderel.Pws.LugPro.Vorgangsparameter;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    /// <summary>
    /// Client and service must use this same namespace, because WCF puts it into the message names;
    /// changing it breaks existing clients.
    /// </summary>
    [ServiceContract(Namespace = "http://xml.torderel.de/Pws/LugPro/WorkOrderModel/Remote/v01")]
    public interface IWorkOrderHandler
    {
        /// <summary>
        /// Öffnet eine Datenbank mit den angegebenen Anmeldinformationen
        /// </summary>
        [OperationContract]
        bool Open(out string strErrorText);

        /// <summary>
        /// Schließt eine Datenbank
        /// </summary>
        [OperationContract]
        bool Close(out string strErrorText);

        /// <summary>
        /// Bereitet das Ausführen eines Vorgangs vor
        /// </summary>
        [OperationContract]
        void PrepareStartWorkOrder();

        /// <summary>
        /// Starten des Vorganges
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void StartWorkOrder(GenericCommand command);

        /// <summary>
        /// Bricht den Vorgang ab
        /// </summary>
        [OperationContract]
        void CancelWorkOrder();

        /// <summary>
        /// Fragt das Ergebnis des Vorgang ab
        /// </summary>
        [OperationContract]
        GenericResult GetWorkOrderResult();

        /// <summary>
        /// Liefert Informationen zum Status des Vorgangs
        /// </summary>
        [OperationContract]
        WorkOrderInformation GetWorkOrderInformation();

        /// <summary>
        /// Welche Funktion wird als nächstes aufgerufen
        /// </summary>
        [OperationContract]
        GenericCommand GetCallbackCommand();

        /// <summary>
        /// Rückgabewert des Callbacks
        /// </summary>
        [OperationContract]
        void SetCallbackResult(GenericResult callbackResult);
    }
}
