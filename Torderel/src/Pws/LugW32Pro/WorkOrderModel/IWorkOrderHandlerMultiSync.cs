/*
 * Adds a request-reply start, so unlike the one-way StartWorkOrder, the caller waits for the reply
 * and receives faults.
 */
using System.ServiceModel;
using Torderel.Pws.LugPro.Vorgangsparameter;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    [ServiceContract(Namespace = "http://xml.torderel.de/Pws/LugPro/WorkOrderModel/Remote/v01")]
    public interface IWorkOrderHandlerMultiSync : IWorkOrderHandler
    {
        [OperationContract]
        void StartWorkOrderExecSync(GenericCommand command);
    }
}
