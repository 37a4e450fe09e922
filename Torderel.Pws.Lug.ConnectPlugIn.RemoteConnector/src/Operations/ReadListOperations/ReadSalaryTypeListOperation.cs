/*
 * Maps a GET on hr v1 clients/{client-id}/salary-types to a list operation whose declared result
 * type is SalaryType. The class holds no fields, and each call to GetProcessStepNames returns a
 * fresh lazy sequence of the same four step names.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;


namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadListOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that reads a list of <see cref="SalaryType"/>s.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/salary-types")]
    public sealed class ReadSalaryTypeListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(SalaryType);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Start of the three-name prefix repeated in every operation here, so a change to it
            // has to be made in each file.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadSalaryTypes";
        }
    }
}
