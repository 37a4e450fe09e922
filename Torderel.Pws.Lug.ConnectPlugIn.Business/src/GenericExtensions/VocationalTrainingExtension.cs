/*
 * Shortens the Id of each vocational training transfer object and adds the object directly to the
 * result list.
 */
using System;
using Torderel.Connect.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class VocationalTrainingExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(VocationalTraining);

        public override void OnDataTransferObjectCreated(RequestContext requestContext, ServiceBusObject dataTransferObject)
        {
            if (!(dataTransferObject is VocationalTraining currentTraining))
                return;

            // Keeps the last 12 characters and strips leading zeros, so "AB000000004711" becomes
            // "4711". A null Id stays null, an Id shorter than 12 characters throws
            // ArgumentOutOfRangeException, and twelve zeros give an empty string.
            currentTraining.Id = currentTraining.Id?.Substring(currentTraining.Id.Length - 12, 12).TrimStart('0');
            requestContext.ResultList.Add(dataTransferObject);
        }
    }
}
