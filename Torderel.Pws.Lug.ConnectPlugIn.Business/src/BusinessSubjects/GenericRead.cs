/*
 * Reads payroll records from the store and returns them as transfer objects. PreExecute prepares
 * the request context and context graph the same way as for deletes. DoExecute builds the
 * hierarchy, gathers the types to remove and walks the selected rows. PostExecute first cleans the
 * repository and then stores requestContext.ResultList, which the extensions'
 * OnDataTransferObjectCreated hooks fill.
 */
using System;
using System.Linq;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.Wrap.CIEL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    [CLSCompliant(false)]
    [BusinessSubject("Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead")]
    public sealed class GenericRead : LugBaseBusinessSubject
    {
        private RequestContext requestContext;

        protected override void PreExecute()
        {
            var operation = Repository.GetSingularContent<TorderelConnectOperation>();
            var requestMode = GetRequestMode(Repository.GetSingularContent<Torderel.Connect.Contracts.Parameters.Parameter>().RequestMode);
            var date = GetDateFromCustomParameter();

            requestContext = new RequestContext(StimMetadata, requestMode, date, CentralClientsList, HandleMessage);
            requestContext.ContextGraph.FillContextGraph(operation.Context);

            foreach (var element in requestContext.ContextGraph.ToList())
                requestContext.ExtensionsCollection.OnCompleteContextGraph(element.DataType, Repository);
        }

        protected override void DoExecute()
        {
            requestContext.BusinessObjectHierarchy.CreatePrimaryBusinessObjectHierarchy();
            requestContext.GatherTypesToRemoveFromRepository();
            CollectAndStoreResults();
        }

        protected override void PostExecute()
        {
            CleanRepository(requestContext.TypesToRemoveFromRepository);
            StoreResultsInRepository(requestContext.ResultList);
        }

        public override void Rollback()
        {
        }

        private void CollectAndStoreResults()
        {
            var resourceElement = requestContext.BusinessObjectHierarchy.GetRestResourceElement();
            // This hook runs once before the loop, so a filter it selects on the handle, as
            // MonthRecordExtension does for non-create modes, governs every row that follows.
            requestContext.ExtensionsCollection.BeforeStoreBusinessObject(resourceElement.DataType);
            int returnValue;
            // The body runs before the first SelectNext, so at least one transfer object is always
            // created. The first return code other than WRAP_CIEL_OK ends the loop. Example: three
            // rows give OK, OK and then another code, producing three objects.
            do
            {
                requestContext.BusinessObjectHierarchy.CreateSubBusinessHierarchyObjectLists();
                var transferObject = CreateDataTransferObject(requestContext);

                requestContext.ExtensionsCollection.OnDataTransferObjectCreated(resourceElement.DataType, transferObject);

                returnValue = requestContext.CielMainService.SelectNext(resourceElement.PersAggHandle);
            } while (returnValue == CIELDefines.WRAP_CIEL_OK);
        }
    }
}
