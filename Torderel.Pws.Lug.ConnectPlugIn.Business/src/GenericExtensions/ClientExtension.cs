/*
 * Maps Client resources between the API and the payroll side. When the incoming client has an Id,
 * OnCompleteContextGraph swaps the Client graph element for one keyed by the client number.
 * OnDataTransferObjectCreated gives each outgoing client the Id of the central client with the
 * same number and then adds it to the results.
 */
using System;
using System.Linq;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class ClientExtension : BusinessObjectExtensionBase
	{
		public override Type BusinessObjectType
		{
			get
			{
				return typeof(Client);
			}
		}

		public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
		{
			Client client = repository.GetSingularContent<Client>();
			if (!string.IsNullOrEmpty(client.Id))
			{
				requestContext.ContextGraph.ReplaceElementByType(typeof(Client), new ContextGraphElement(typeof(Client), client.Number.ToString()));
			}
		}

		public override void OnDataTransferObjectCreated(RequestContext requestContext, Torderel.Connect.Contracts.ServiceBusObject dataTransferObject)
		{
			Client client = dataTransferObject as Client;
			if (client != null)
			{
				// A client with no matching central client is reported through HandleMessage and
				// left out of ResultList. Objects that are not a Client are not added either.
				CentralClient centralClient = requestContext.CentralClientList.FirstOrDefault((CentralClient c) => c.ClientNumber == client.Number);
				if (centralClient == null)
				{
					requestContext.HandleMessage(GeneralConstants.Messages.NoCentralGuidForClient(client.Number));
				}
				else
				{
					client.Id = centralClient.Id;
					requestContext.ResultList.Add(dataTransferObject);
				}
			}
		}
	}
}
