/*
 * Holds an employee's tax card values under hr/v1/tax-card: tax class, child allowances, factor,
 * the denominations of employee and spouse, and monthly and annual allowances. Every field is
 * optional and is either a string or nullable. The class uses field id 6993 like the other
 * employee records.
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
    [RestResourceObject("hr", "v1", "tax-card")]
    [LugFieldInfo(6993, true, false)]
    public sealed class TaxCard : ServiceBusObject
    {
        /// <summary>
        /// short? keeps the tax class nullable, so null means no class was given.
        /// </summary>
        [DataMember]
        [LugFieldInfo(5998, false, false)]
        public short? TaxClass { get; set; }
        
        [DataMember]
        [LugFieldInfo(5999, false, false)]
        public double? ChildTaxAllowances { get; set; }
        
        [DataMember]
        [LugFieldInfo(14787, false, false)]
        public double? Factor { get; set; }
        
        [DataMember]
        [LugFieldInfo(6000, false, false)]
        public string Denomination { get; set; }
        
        [DataMember]
        [LugFieldInfo(6001, false, false)]
        public string SpousesDenomination { get; set; }
        
        /// <summary>
        /// Monthly and annual allowances are separate fields with their own ids; nothing here
        /// derives one from the other.
        /// </summary>
        [DataMember]
        [LugFieldInfo(6003, false, false)]
        public double? MonthlyTaxAllowance { get; set; }

        [DataMember]
        [LugFieldInfo(6002, false, false)]
        public double? AnnualTaxAllowance { get; set; }
    }
}
