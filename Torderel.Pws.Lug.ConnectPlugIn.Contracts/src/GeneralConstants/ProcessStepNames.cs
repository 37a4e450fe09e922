/*
 * Gathers the dotted step names that a remote connector is asked to run, sorted into read,
 * create-or-update and delete groups plus a few productivity steps. Each value is a string made of
 * a dotted prefix, a group segment and the step name, so callers can pass these constants instead
 * of typing the text. Nothing here holds state or runs logic. The class is only a table of names,
 * and the order of its fields carries no meaning.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts;
public static partial class GeneralConstants
{
	/// <summary>
	/// Every member is a const string, so the compiler copies its text into each assembly that uses
	/// it. After a value changes, every assembly that refers to it must be rebuilt, or it keeps the
	/// old text.
	/// </summary>
	public static class ProcessStepNames
	{
		// read steps
		public const string ReadAccountableEmployees = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccountableEmployees";
		/// <summary>
		/// The read group is the widest. AccountableEmployees, CostCenters, Employees,
		/// ReasonsForAbsence, SalaryTypes and TaxCard have a read name here but no create-or-update
		/// or delete name.
		/// </summary>
		public const string ReadActivity = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadActivity";
		/// <summary>
		/// Traced through this value, the shared prefix ends in RemoteConnector.Steps, the group
		/// segment is ReadSteps, and the last segment, ReadAddress, repeats the field name.
		/// </summary>
		public const string ReadAddress = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAddress";
		public const string ReadCalendarRecords = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCalendarRecords";
		public const string ReadClients = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadStepsReadClients";
		public const string ReadCostCenters = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostCenters";
		public const string ReadCostUnits = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostUnits";
		public const string ReadEmployeeGroups = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployeeGroups";
		public const string ReadEmployees = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployees";
		public const string ReadEmploymentPeriods = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmploymentPeriods";
		public const string ReadGrossPayments = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadGrossPayments";
		public const string ReadHourlyWages = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadHourlyWages";
		public const string ReadMonthRecords = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadMonthRecords";
		public const string ReadAccount = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccount";
		public const string ReadPersonalData = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPersonalData";
		public const string ReadPrivateInsurance = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadPrivateInsurance";
		public const string ReadReasonsForAbsence = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadReasonsForAbsence";
		public const string ReadSalaryTypes = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSalaryTypes";
		public const string ReadSocialInsurance = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSocialInsurance";
		public const string ReadTaxCard = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxCard";
		public const string ReadTaxation = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadTaxation";
		public const string ReadVacationEntitlement = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVacationEntitlement";
		public const string ReadVocationalTrainings = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVocationalTrainings";
		public const string ReadVoluntaryInsurance = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadVoluntaryInsurance";

		// createOrUpdate steps
		public const string CreateOrUpdateAddress = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAddress";
		/// <summary>
		/// Every create-or-update name here has a read name for the same record kind, but six read
		/// names have no create-or-update partner.
		/// </summary>
		public const string CreateOrUpdateActivity = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateActivity";
		public const string CreateOrUpdateCalendarRecords = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecords";
		public const string CreateOrUpdateClients = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateClients";
		public const string CreateOrUpdateCostUnits = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCostUnits";
		public const string CreateOrUpdateEmployeeGroups = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateEmployeeGroups";
		public const string CreateOrUpdateEmploymentPeriods = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateEmploymentPeriods"; // sic
		public const string CreateOrUpdateGrossPayments = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateGrossPayments"; // sic
		public const string CreateOrUpdateHourlyWages = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateHourlyWages"; // sic
		public const string CreateOrUpdateMonthRecords = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateMonthRecords";
		public const string CreateOrUpdateAccount = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAccount";
		public const string CreateOrUpdatePersonalData = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePersonnelData";
		public const string CreateOrUpdatePrivateInsurance = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePrivateInsurance";
		public const string CreateOrUpdateSocialInsurance = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateSocialInsurance";
		public const string CreateOrUpdateTaxation = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateTaxation";
		public const string CreateOrUpdateVacationEntitlement = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVacationEntitlement";
		public const string CreateOrUpdateVocationalTrainings = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateVocationalTrainings"; 	// sic
		public const string CreateOrUpdateVoluntaryInsurance = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVoluntaryInsurance";

		// delete steps
		public const string DeleteCalendarRecord = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteCalendarRecord";
		/// <summary>
		/// Delete names exist for only four record kinds, and they use the singular form, while the
		/// read and create-or-update names for those kinds are plural.
		/// </summary>
		public const string DeleteMonthRecord = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteMonthRecord";
		public const string DeleteVocationalTraining = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteVocationalTraining";
		public const string DeleteEmploymentPeriod = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteEmploymentPeriod";

		// productivity dummy steps
		public const string SetInitialProductivityFromGuid = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
		/// <summary>
		/// The two productivity names sit directly under the Steps segment with no group segment.
		/// The IEO step after them uses a different prefix entirely, outside the RemoteConnector
		/// prefix that every other value here shares.
		/// </summary>
		public const string ReadProductivities = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

		// productivity IEO step
		public const string IeoProductivityStep = "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
	}
}
