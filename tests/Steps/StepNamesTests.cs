/*
 * Checks that each process step name yielded by an operation contract of the plug-in is served by
 * a work item of the plug-in or of the ServiceBusHost assembly. Served names are indexed by their
 * WorkItemAttribute name, and each operation type is instantiated and asked for its step names.
 */
using System.Linq;
using System.Reflection;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus.Hosting;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Steps
{
    public class StepNamesTests
    {
        [Fact]
        public void EveryStepNameAnOperationYieldsIsServed()
        {
            Assembly plugIn = typeof(PwsRemoteProcessStep).Assembly;
            // Served names of the plug-in and the host stand-in (the foreign productivity step); ToDictionary fails on a name served twice.
            var served = new[] { plugIn, typeof(ServiceBusHost).Assembly }.SelectMany(a => a.GetTypes())
                .Where(t => t.GetCustomAttribute<WorkItemAttribute>() != null)
                .ToDictionary(t => t.GetCustomAttribute<WorkItemAttribute>().Name);
            var operations = plugIn.GetTypes().Where(t => t.IsDefined(typeof(OperationContractAttribute), false)).ToList();

            // Pins the number of operation types, so adding or removing one fails here.
            Assert.Equal(68, operations.Count);
            var unserved = operations
                .SelectMany(t => ((ResourceOperation)System.Activator.CreateInstance(t)).GetProcessStepNames()
                    .Where(n => !served.ContainsKey(n)).Select(n => t.Name + ": " + n));
            Assert.Empty(unserved);
        }
    }
}
