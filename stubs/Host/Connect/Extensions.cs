/*
 * Stand-in for the connect contracts' extensions: API field names in snake case, and the operation
 * result that belongs to a request.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torderel.Connect.Contracts.ServiceBus.Crosscut;
using Torderel.Framework.ServiceBus;

namespace Torderel.Connect.Contracts.Extensions
{
    public static class ConnectExtensions
    {
        private static readonly ConditionalWeakTable<ServiceRequest, TorderelConnectOperationResult> Results = new ConditionalWeakTable<ServiceRequest, TorderelConnectOperationResult>();

        /// <summary>"PostalCode" gives "postal_code", the name the API uses.</summary>
        public static string ToSnakeCase(this string name) => JsonNamingPolicy.SnakeCaseLower.ConvertName(name);

        public static TorderelConnectOperationResult GetTorderelConnectOperationResult(this ServiceRequest request)
            => Results.GetValue(request, _ => new TorderelConnectOperationResult());
    }
}
