/*
 * Binds the list GET routes of the "hr" "v1" contract to an element type and the same four-step
 * chain used for single reads. Each sealed class overrides ExpectedResultType and
 * GetProcessStepNames of ListResourceOperation and holds no state. Every class yields the shared
 * three steps first and then a type-specific read step. Except for accountable employees, each
 * list's final step name is the same one yielded by the matching single-record operation.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadListOperations
{
	/// <summary>
	/// Serviceproxy-Operation zum Lesen einer Liste von <see cref="Client"/>-Objekten. 
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients")]
	public sealed class ReadClientListOperation : ListResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// For a list operation this still names the element type Client, not a collection
				// type.
				return typeof(Client);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// This read step name matches ReadSingleClientOperation, so changing it here without
			// changing it there would split the two routes onto different steps.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadStepsReadClients";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen einer Liste von <see cref="AccountableEmployee"/>-Objekten. 
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/accountable-employees")]
	public sealed class ReadAccountableEmployeeListOperation : ListResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// AccountableEmployee appears only as a list in these two files, and the route is
				// nested under one client.
				return typeof(AccountableEmployee);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// This is the only list read step in this file that no single-record operation also
			// yields.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccountableEmployees";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen einer Liste von <see cref="CalendarRecord"/>-Objekten. 
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/calendar-records")]
	public sealed class ReadCalendarRecordListOperation : ListResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				return typeof(CalendarRecord);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// Shared with ReadSingleCalendarRecordOperation, so the same step serves the route
			// with and without {calendar-record-id}.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCalendarRecords";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen einer Liste von <see cref="CostCenter"/>-Objekten. 
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/cost-centers")]
	public sealed class ReadCostCenterListOperation : ListResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				return typeof(CostCenter);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// Shared with ReadSingleCostCenterOperation.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostCenters";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen einer Liste von <see cref="CostUnit"/>-Objekten. 
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/cost-units")]
	public sealed class ReadCostUnitListOperation : ListResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				return typeof(CostUnit);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// Shared with ReadSingleCostUnitOperation, and this is the last list route in the
			// file.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostUnits";
		}
	}
}
