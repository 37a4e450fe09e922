/*
 * Carries the maximal premiums for voluntary health and nursing insurance under
 * hr/v1/voluntary-insurance. Both are strings and both are flagged mandatory to create.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// The LugHistPersAgg reference-date field 12569 matches the class field id and uses sort index
    /// 1.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    [RestResourceObject("hr", "v1", "voluntary-insurance")]
    [LugFieldInfo(12569, true, false)]
    [LugHistPersAgg(12569, 1)]
    public sealed class VoluntaryInsurance : ServiceBusObject
    {
        [DataMember]
        [LugFieldInfo(17664, false, true)]
        public string MaximalPremiumForVoluntaryHealthInsurance { get; set; }
        
        [DataMember]
        [LugFieldInfo(9580, false, true)]
        public string MaximalPremiumForVoluntaryNursingInsurance { get; set; }
    }
}
