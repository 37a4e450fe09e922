/*
 * Stand-in for the service bus's productivity contract, shared between products: the targets
 * (program number and client) a request runs for, which the productivity step resolves to data path,
 * client number and consultant number.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Framework.ServiceBus.Contracts
{
    public sealed class InitialProductivity : BusinessObject
    {
        public List<TargetProductivity> TargetProductivities { get; set; }
    }

    public sealed class TargetProductivity
    {
        public TargetProductivity(string programNumber)
        {
            ProgramNumber = programNumber;
        }

        public string ProgramNumber { get; }

        public Guid ClientGuid { get; set; }

        public Guid DataPathGuid { get; internal set; }

        public int ClientNumber { get; internal set; }

        public int ConsultantNumber { get; internal set; }
    }
}
