/*
 * Carries an employee's tax data under hr/v1/taxation: tax identification number, employment type,
 * requested annual allowance and the two-percent flat-rate switch. It shares class field id 6993
 * with the other employee records, and no field is mandatory to create.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    [RestResourceObject("hr", "v1", "taxation")]
    [LugFieldInfo(6993, true, false)]
    public sealed class Taxation : ServiceBusObject
    {
        /// <summary>
        /// Die individuelle Steuer-ID des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(12808, false, false)]
        public string TaxIdentificationNumber { get; set; }

        /// <summary>
        /// Hauptberufliche Beschaeftigung im Inland oder Werkstudent:
        /// 1 – Hauptberuflich im Inland (normaler Mitarbeiter)
        /// 2 - Hauptberuflich in der Schweiz
        /// 3 – Sonstiges Ausland
        /// </summary>
        [DataMember]
        [LugFieldInfo(15712, false, false)]
        public string EmploymentType { get; set; }

        /// <summary>
        /// Nullable, so null means no allowance was requested while 0 is an explicit amount.
        /// </summary>
        [DataMember]
        [LugFieldInfo(15713, false, false)]
        public double? RequestedAnnualAllowance { get; set; }

        /// <summary>
        /// A plain bool, so an unset value reads as false.
        /// </summary>
        [DataMember]
        [LugFieldInfo(9225, false, false)]
        public bool IsTwoPercentFlatRateTaxation { get; set; }
    }
}
