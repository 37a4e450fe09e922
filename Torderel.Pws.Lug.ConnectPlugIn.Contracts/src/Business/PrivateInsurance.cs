/*
 * Carries an employee's private health and nursing insurance status and monthly premiums as a
 * serializable contract under hr/v1/private-insurance. The two bool flags are the only properties
 * marked mandatory to create. The three premium amounts are nullable doubles, so null means not
 * given while 0 is a real amount.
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
    /// LugHistPersAgg names 12423 as its reference-date field, the same id as the class-level
    /// LugFieldInfo, and uses sort index 1. The two flags are non-nullable, so an unset flag reads
    /// as false rather than null.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    [RestResourceObject("hr", "v1", "private-insurance")]
    [LugFieldInfo(12423, true, false)]
    [LugHistPersAgg(12423, 1)]
    public sealed class PrivateInsurance : ServiceBusObject
    {
        /// <summary>
        /// Ja, wenn der Mitarbeiter eine private Krankenversicherung hat.
        /// </summary>
        [DataMember]
        [LugFieldInfo(12424, false, true)]
        public bool IsPrivateHealthInsured { get; set; }
        
        /// <summary>
        /// Ja, wenn der Mitarbeiter eine private Pflegeversicherung hat.
        /// </summary>
        [DataMember]
        [LugFieldInfo(12432, false, true)]
        public bool IsPrivateNursingInsured { get; set; }
        
        /// <summary>
        /// Die Bruttomonatsprämie den Mitarbeiters für die private Krankenversicherung.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5954, false, false)]
        public double? MonthlyPremiumForPrivateHealthInsurance { get; set; }
        
        /// <summary>
        /// Die monatliche Fixprämie (Basistarif) zur Krankenversicherung, die vom Versicherungsnehmer an das private Krankenversicherungsunternehmen zu entrichten ist.
        /// </summary>
        [DataMember]
        [LugFieldInfo(14955, false, false)]
        public double? MonthlyContributionToBasicHealthInsurance { get; set; }
        
        /// <summary>
        /// Die Bruttomonatsprämie den Mitarbeiters für die private Pflegeversicherung.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5961, false, false)]
        public double? MonthlyPremiumForPrivateNursingInsurance { get; set; }
    }
}
