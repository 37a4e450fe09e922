/*
 * Local, non-WCF extension of the handler whose StartWorkOrderTryExecSync reports through
 * WorkOrderExecMode whether the synchronous or the one-way start path was used.
 */
using System.ServiceModel;
using Torderel.Pws.LugPro.Vorgangsparameter;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    /// <summary>
    /// Zweck: 
    /// Exec IWorkOrderHandlerMultiSync.StartWorkOrderExecSync
    /// </summary>
    public interface IWorkOrderHandlerMultiSyncProxy : IWorkOrderHandler
    {
        WorkOrderExecMode StartWorkOrderTryExecSync(GenericCommand command);
    }

    /// <summary>
    /// Sync is 0, the default value.
    /// </summary>
    public enum WorkOrderExecMode
    {
        Sync, // Exec ~ WorkOrderSrv.IWorkOrderHandlerMultiSync.StartWorkOrderExecSync(...)
        Async // Exec ~ WorkOrderSrv.IWorkOrderHandler.StartWorkOrder(...)
    }
}
