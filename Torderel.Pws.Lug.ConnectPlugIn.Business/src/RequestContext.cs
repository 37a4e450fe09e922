/*
 * Holds the state of one connector request: its mode, reference date, central clients and metadata
 * tree. It also creates the request's own backend service, object hierarchy, context graph and
 * extensions, and collects results and types to remove. The hierarchy and the extensions receive
 * this context in their constructors. Messages go to the caller's action and are dropped when it
 * is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Message;
using Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
	internal sealed class RequestContext
	{
		private readonly Action<ProcessMessage> actionForMessageOutput;

		public RequestContext(StimMetaGroup stimMetaTree, RequestModes requestMode, Date referenceDate, IEnumerable<CentralClient> centralClientsList, Action<ProcessMessage> actionForMessageOutput)
		{
			this.RequestMode = requestMode;
			this.StimMetaTree = stimMetaTree;
			this.ContextGraph = new ContextGraph();
			this.CielMainService = CDLCIEL_MainService.CreateInstance();
			this.BusinessObjectHierarchy = new BusinessObjectHierarchy(this);
			this.ExtensionsCollection = new GenericExtensionsCollection(this);
			this.ReferenceDate = referenceDate;
			this.CentralClientList = centralClientsList;
			this.actionForMessageOutput = actionForMessageOutput;
			this.ResultList = new List<ServiceBusObject>();
			this.TypesToRemoveFromRepository = new List<Type>();
		}

		public BusinessObjectHierarchy BusinessObjectHierarchy { get; }

		public CDLCIEL_MainService CielMainService { get; }

		public ContextGraph ContextGraph { get; }

		public StimMetaGroup StimMetaTree { get; }

		public RequestModes RequestMode { get; }

		/// <summary>
		/// Not set by the constructor; callers must assign it before use.
		/// </summary>
		public ValueDictionary ValueDictionary { get; set; }

		public GenericExtensionsCollection ExtensionsCollection { get; }

		public Date ReferenceDate { get; set; }

		public IEnumerable<CentralClient> CentralClientList { get; }

		public ICollection<ServiceBusObject> ResultList { get; }

		public ICollection<Type> TypesToRemoveFromRepository { get; }

		public void HandleMessage(ProcessMessage message)
		{
			this.actionForMessageOutput?.Invoke(message);
		}

		/// <summary>
		/// Appends the data type of every hierarchy element. The list is never cleared, so calling
		/// this twice adds every type again.
		/// </summary>
		public void GatherTypesToRemoveFromRepository()
		{
			// HINT: an index loop is chosen to prevent copies of the big stim meta object data (to support 50.000 entries)
			for (var index = 0; index < this.BusinessObjectHierarchy.Count(); index++)
			{
				this.TypesToRemoveFromRepository.Add(this.BusinessObjectHierarchy.GetElementAt(index).DataType);
			}
		}
	}
}
