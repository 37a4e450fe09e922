/*
 * Binds a CreateWithId on hr v1 clients/{client-id}/employee-groups/{employee-group-id}, taking
 * the group's id from the route. EmployeeGroup is the declared result type, and
 * ShouldWriteObjectOfExpectedTypeToResponse is true. GetProcessStepNames yields the shared
 * productivity prefix and then the employee-group create-or-update step; each enumeration starts
 * again at the first name.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single employee group resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.CreateWithId,
        "hr",
        "v1",
        "clients/{client-id}/employee-groups/{employee-group-id}")]
    public sealed class CreateSingleEmployeeGroupOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(EmployeeGroup);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // This is a string literal, so the compiler does not check that a step type with this
            // full name exists.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateEmployeeGroups";
        }
    }
}
