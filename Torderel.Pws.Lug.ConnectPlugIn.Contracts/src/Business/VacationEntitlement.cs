/*
 * Carries an employee's vacation entitlement under hr/v1/vacation-entitlement: the basic yearly
 * entitlement, this year's entitlement and days left over from the previous year. All three are
 * nullable doubles, so fractional days fit and null means not given.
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
    /// Unlike in PrivateInsurance, the LugHistPersAgg reference-date field 50302 differs from the
    /// class field id 17245. BasicVacationEntitlement is the only property flagged mandatory to
    /// create.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    [RestResourceObject("hr", "v1", "vacation-entitlement")]
    [LugFieldInfo(17245, true, false)]
    [LugHistPersAgg(50302, 1)]
    public sealed class VacationEntitlement : ServiceBusObject
    {
        /// <summary>
        /// Der volle Tagesanspruch für ein volles Kalenderjahr (wie im Arbeitsrecht vorgesehen) nach folgender Formel: Arbeitstage pro Woche/6 * 24
        /// </summary>
        [DataMember]
        [LugFieldInfo(17246, false, true)]
        public double? BasicVacationEntitlement { get; set; }
        
        [DataMember]
        [LugFieldInfo(6074, false, false)]
        public double? CurrentYearVacationEntitlement { get; set; }

        [DataMember]
        [LugFieldInfo(6075, false, false)]
        public double? RemainingDaysOfVacationPreviousYear { get; set; }
    }
}
