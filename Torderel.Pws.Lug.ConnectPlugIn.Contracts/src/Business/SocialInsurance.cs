/*
 * Holds an employee's social insurance settings: contribution classes for health, pension,
 * unemployment and nursing insurance, the childless nursing surcharge switch, allocation method,
 * legal treatment of contributory pension income, and the health insurer's company and branch
 * numbers. It is exposed under hr/v1/social-insurance and shares class field id 6993 with
 * PersonalData, Taxation and TaxCard. No property is flagged mandatory to create, and all are
 * writable.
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
    [RestResourceObject("hr", "v1", "social-insurance")]
    [LugFieldInfo(6993, true, false)]
    public sealed class SocialInsurance : ServiceBusObject
    {
        /// <summary>
        /// Die Beitragsgruppe des Arbeitnehmers für die Krankenversicherung.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5874, false, false)]
        public string ContributionClassHealthInsurance { get; set; }

        /// <summary>
        /// Die Beitragsgruppe des Arbeitnehmers für die Rentenversicherung.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5875, false, false)]
        public string ContributionClassPensionInsurance { get; set; }

        /// <summary>
        /// Die Beitragsgruppe des Arbeitnehmers für die Arbeitslosenversicherung.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5876, false, false)]
        public string ContributionClassUnemploymentInsurance { get; set; }

        /// <summary>
        /// Die Beitragsgruppe des Arbeitnehmers für die Pflegeversicherung.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5877, false, false)]
        public string ContributionClassNursingInsurance { get; set; }

        /// <summary>
        /// Non-nullable, unlike its neighbours, so an unset value reads as false and cannot be told
        /// apart from an explicit no.
        /// </summary>
        [DataMember]
        [LugFieldInfo(9579, false, false)]
        public bool IsAdditionalContributionToNursingInsuranceForChildlessIgnored { get; set; }

        /// <summary>
        /// Die Umlageverfahren des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5889, false, false)]
        public string AllocationMethod { get; set; }

        /// <summary>
        /// Die rechtliche Behandlung des beitragspflichtigen Versorgungsbezugs in der Kranken- und Pflegeversicherung.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5928, false, false)]
        public string LegalTreatment { get; set; }

        /// <summary>
        /// The health insurer is identified by two numbers: a company number as int? and a branch
        /// office as short?. Each is null when not given. The short type caps the branch value at
        /// 32767.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5930, false, false)]
        public int? CompanyNumberOfHealthInsurer { get; set; }

        [DataMember]
        [LugFieldInfo(5931, false, false)]
        public short? BranchOfficeOfHealthInsurer { get; set; }
    }
}
