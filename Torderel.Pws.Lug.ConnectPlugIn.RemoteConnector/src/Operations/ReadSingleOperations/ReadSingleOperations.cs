/*
 * Binds each single-record GET route of the "hr" "v1" contract to a result type and a fixed,
 * ordered chain of process step names, with one sealed class per record kind. Each class overrides
 * only two members of SingleResourceOperation. ExpectedResultType names the business type the
 * chain should produce, and GetProcessStepNames lazily yields four fully qualified step names. The
 * first three names are identical in every class and always come first; only the last,
 * type-specific read step differs. The classes hold no fields, so every call returns the same type
 * and the same sequence of names.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadSingleOperations
{
	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="Client"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}")]
	public sealed class ReadSingleClientOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			// The getter has no state to consult, so repeated calls always return the same Type
			// object.
			get
			{
				// Keep this type in step with the read step named last in GetProcessStepNames,
				// because the two together decide what a request on "clients/{client-id}" yields.
				return typeof(Client);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			// Step names are plain strings that are handed to the caller. The compiler therefore
			// cannot catch a misspelt or renamed step here, and a change to a step's namespace or
			// class name has to be copied into every operation in both operation files.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			// Unlike the other three names, this step's namespace lies outside the plug-in's own
			// RemoteConnector namespace.
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			// The three shared names appear in this same order in every operation of both files,
			// so any change to their order or content should be made in all classes alike.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// Only this last name differs between classes. ReadClientListOperation yields the same
			// name, so one read step serves both a single client and the client list.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadStepsReadClients";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="EmployeeGroup"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employee-groups/{employee-group-id}")]
	public sealed class ReadSingleEmployeeGroupOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			// The route nests the group under a client, so a request carries both {client-id} and
			// {employee-group-id}.
			get
			{
				return typeof(EmployeeGroup);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// As with most read steps here, the name is plural even though this route addresses
			// one group by its id.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployeeGroups";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="Employee"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}")]
	public sealed class ReadSingleEmployeeOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Employee is also the first segment of most employee-level routes below, all of
				// which keep {client-id} ahead of {employee-id}.
				return typeof(Employee);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// Only this final step differs from the other operations; the three steps before it
			// are the shared prefix.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployees";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="EmploymentPeriod"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/employment-periods/{employment-period-id}")]
	public sealed class ReadSingleEmploymentPeriodOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// This route has three levels of ids, client, employee and employment period,
				// which is the deepest nesting in this file along with gross payments, hourly
				// wages and vocational trainings.
				return typeof(EmploymentPeriod);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// The plural step name serves a route that ends in one specific
			// {employment-period-id}.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmploymentPeriods";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="PersonalData"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/personal-data")]
	public sealed class ReadSinglePersonalDataOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// The route ends in "personal-data" with no id of its own, so the client and
				// employee ids alone pick the record.
				return typeof(PersonalData);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// This step name matches the singular resource path rather than a plural list form.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPersonalData";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="ReasonForAbsence"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/reasons-for-absence/{reason-for-absence-id}")]
	public sealed class ReadSingleReasonForAbsenceOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Reasons for absence hang directly under a client, not under an employee, so only
				// {client-id} and the reason's own id appear in the route.
				return typeof(ReasonForAbsence);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadReasonsForAbsence";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="VacationEntitlement"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/vacation-entitlement")]
	public sealed class ReadSingleVacationEntitlementOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Like personal data, the vacation entitlement route has no id segment of its own,
				// so one entitlement is addressed per employee.
				return typeof(VacationEntitlement);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// The step name is singular, matching a route that returns one entitlement per
			// employee.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVacationEntitlement";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="MonthRecord"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/month-records/{month-record-id}")]
	public sealed class ReadSingleMonthRecordOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Month records are client-level resources addressed by {month-record-id}.
				return typeof(MonthRecord);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadMonthRecords";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="CalendarRecord"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/calendar-records/{calendar-record-id}")]
	public sealed class ReadSingleCalendarRecordOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Calendar records are client-level resources addressed by {calendar-record-id}.
				return typeof(CalendarRecord);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// ReadCalendarRecordListOperation yields this same step name, so the step serves both
			// the single and the list route.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCalendarRecords";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="CostCenter"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/cost-centers/{cost-center-id}")]
	public sealed class ReadSingleCostCenterOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Cost centres sit directly under the client and are picked by {cost-center-id}.
				return typeof(CostCenter);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// The same read step name appears in ReadCostCenterListOperation.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostCenters";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="CostUnit"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/cost-units/{cost-unit-id}")]
	public sealed class ReadSingleCostUnitOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Cost units, like cost centres, are client-level resources picked by their own
				// id.
				return typeof(CostUnit);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// The same read step name appears in ReadCostUnitListOperation.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostUnits";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="GrossPayment"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/gross-payments/{gross-payment-id}")]
	public sealed class ReadSingleGrossPaymentOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Gross payments are employee-level records that also carry their own
				// {gross-payment-id}, so an employee can have several.
				return typeof(GrossPayment);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadGrossPayments";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="HourlyWage"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/hourly-wages/{hourly-wage-id}")]
	public sealed class ReadSingleHourlyWageOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Hourly wages follow the same three-id pattern as gross payments: client,
				// employee and wage.
				return typeof(HourlyWage);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadHourlyWages";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="PrivateInsurance"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/private-insurance")]
	public sealed class ReadSinglePrivateInsuranceOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			// The route has no id after "private-insurance", so the employee id alone selects the
			// record.
			get
			{
				return typeof(PrivateInsurance);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPrivateInsurance";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="SalaryType"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/salary-types/{salary-type-id}")]
	public sealed class ReadSingleSalaryTypeOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Salary types belong to the client, not to an employee, and are selected by
				// {salary-type-id}.
				return typeof(SalaryType);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSalaryTypes";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="SocialInsurance"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/social-insurance")]
	public sealed class ReadSingleSocialInsuranceOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Like private insurance, social insurance is reached without an id of its own
				// beneath the employee.
				return typeof(SocialInsurance);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSocialInsurance";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="Taxation"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/taxation")]
	public sealed class ReadSingleTaxationOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Taxation is addressed once per employee; the route has no taxation id.
				return typeof(Taxation);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxation";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="TaxCard"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/tax-card")]
	public sealed class ReadSingleTaxCardOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// The tax card route also ends without an id, so one tax card is addressed per
				// employee.
				return typeof(TaxCard);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// The step name is singular, matching the single tax card this route addresses.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxCard";
		}
	}

	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="VocationalTraining"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id}")]
	public sealed class ReadSingleVocationalTrainingOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Vocational trainings carry their own {vocational-training-id}, so several can
				// exist for one employee.
				return typeof(VocationalTraining);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVocationalTrainings";
		}
	}


	/// <summary>
	/// Serviceproxy-Operation zum Lesen eines einzelnen <see cref="VoluntaryInsurance"/>-Objektes.
	/// </summary>
	[CLSCompliant(false)]
	[OperationContract(OperationMethod.Get, "hr", "v1",
		"clients/{client-id}/employees/{employee-id}/voluntary-insurance")]
	public sealed class ReadSingleVoluntaryInsuranceOperation : SingleResourceOperation
	{
		/// <inheritdoc />
		public override Type ExpectedResultType
		{
			get
			{
				// Voluntary insurance, like the other insurance routes here, has no id segment of
				// its own below the employee.
				return typeof(VoluntaryInsurance);
			}
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetProcessStepNames()
		{
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
			yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
			// This is the last operation in the file, and it ends with the same three shared steps
			// followed by its own read step.
			yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVoluntaryInsurance";
		}
	}
}
