/*
 * Describes an employee's personal master data as a serializable contract: names, birth data,
 * nationality, marital status, sex, social security number and first entry date. Data-contract and
 * service-bus attributes let it be serialized, and RestResourceObject places it under area hr,
 * version v1, resource personal-data. LugFieldInfo tags the class and every property with a
 * numeric field id plus read-only and mandatory-to-create flags. Each property uses the
 * three-argument LugFieldInfo form, so one id serves read, write and delete requests alike. Every
 * property is a string or a nullable value, so an unset field is null rather than a default number
 * or date.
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
    /// The class-level LugFieldInfo marks the record read-only and not mandatory, and its id 6993
    /// is shared with SocialInsurance, Taxation and TaxCard. Every property is flagged writable
    /// (readOnly false). InitialDayOfEntrance is the only property flagged mandatory to create.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    [RestResourceObject("hr", "v1", "personal-data")]
    [LugFieldInfo(6993, true, false)]
    public sealed class PersonalData : ServiceBusObject
    {
        /// <summary>
        /// Der Vorname des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5742, false, false)]
        public string FirstName { get; set; }

        /// <summary>
        /// Der Nachname des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5738, false, false)]
        public string Surname { get; set; }
        
        /// <summary>
        /// Das Namenszusatz des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5744, false, false)]
        public string NameAffix { get; set; }
        
        /// <summary>
        /// Der Titel des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5743, false, false)]
        public string AcademicTitle { get; set; }
       
        /// <summary>
        /// Die Anrede des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5745, false, false)]
        public string NamePrefix { get; set; }
        
        /// <summary>
        /// Der Geburtsname des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5741, false, false)]
        public string BirthName { get; set; }
        
        /// <summary>
        /// Die Namenszusätze des Geburtsnamens des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5756, false, false)]
        public string BirthNameAffix { get; set; }

        /// <summary>
        /// Die Namenszusätze des Geburtsnamens des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5757, false, false)]
        public string BirthNamePrefix { get; set; }
        
        /// <summary>
        /// Das Geburtsdatum des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5758, false, false)]
        public Date? DateOfBirth { get; set; }

        /// <summary>
        /// Der Geburtsort des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5759, false, false)]
        public string PlaceOfBirth { get; set; }
       
        /// <summary>
        /// Das Geburtsland des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5761, false, false)]
        public string CountryOfBirth { get; set; }

        /// <summary>
        /// Die Staatsangehörigkeit des Arbeitnehmers (ISO Country Code)
        /// </summary>
        [DataMember]
        [LugFieldInfo(5768, false, false)]
        public short? Nationality { get; set; }
        
        /// <summary>
        /// Der Familienstand des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5766, false, false)]
        public string MartialStatus { get; set; }

        /// <summary>
        /// Das Geschlecht des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5764, false, false)]
        public string Sex { get; set; }
      
        /// <summary>
        /// Die Sozialversicherungsnummer des Arbeitnehmers.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5765, false, false)]
        public string SocialSecurityNumber { get; set; }

        /// <summary>
        /// Der Zeitpunkt, an dem der Arbeitnehmer ersmals für das Termbine eingestellt wird.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5785, false, true)]
        public Date? InitialDayOfEntrance { get; set; }
    }
}
