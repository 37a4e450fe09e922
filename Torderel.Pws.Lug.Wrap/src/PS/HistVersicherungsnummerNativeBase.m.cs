/*
 * Presents a Hist_Versicherungsnummer wrapper as any of five native base types. Each is reached
 * from the @base field one Base hop at a time: Historische_Felder, then OMAggregate, OMOwner,
 * OMAddressable and OMObject. Every conversion turns a null instance into null and otherwise
 * follows the hops. DisposeBaseTypes disposes the Historische_Felder part that heads the chain.
 */
using System;

using Torderel.Framework;
using Torderel.Pws.Lug.Wrap.DT;
namespace Torderel.Pws.Lug.Wrap.PS
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    using TL = global::Torderel.Pws.Lug.Wrap.TL;
    using BW = global::Torderel.Pws.Lug.Wrap.BW;
    
    public class Hist_Versicherungsnummer : HistVersicherungsnummerNativeBase
    {
        /// <summary>
        /// Only link to the base parts: the five conversions and the Base property all start here.
        /// If it is null, every conversion of a non-null instance throws.
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.DT.Historische_Felder @base;

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected Hist_Versicherungsnummer()
            : base()
        {
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.DT.Historische_Felder(global::Torderel.Pws.Lug.Wrap.PS.Hist_Versicherungsnummer inst)
        {
            global::Torderel.Pws.Lug.Wrap.DT.Historische_Felder ret;
            // Identity comparison with null, unaffected by any operator overloads, so a null
            // wrapper converts to null without touching @base.
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                ret = inst.@base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(global::Torderel.Pws.Lug.Wrap.PS.Hist_Versicherungsnummer inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                // One hop: the Base of Historische_Felder is its OMAggregate part.
                ret = inst.@base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMOwner(global::Torderel.Pws.Lug.Wrap.PS.Hist_Versicherungsnummer inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMOwner ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                ret = inst.@base.Base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(global::Torderel.Pws.Lug.Wrap.PS.Hist_Versicherungsnummer inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMAddressable ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                ret = inst.@base.Base.Base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMObject(global::Torderel.Pws.Lug.Wrap.PS.Hist_Versicherungsnummer inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMObject ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                // Five hops, @base.Base.Base.Base.Base, ending at OMObject. Each hop reads the
                // Base of the previous part, so a missing link anywhere throws
                // NullReferenceException.
                ret = inst.@base.Base.Base.Base.Base;
            }
            return ret;
        }

        /// <summary>
        /// Explicit Base type Access
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.DT.Historische_Felder Base { get { return this.@base; } }

        protected override void DisposeBaseTypes()
        {
            this.@base?.Dispose();
        }
    }
}
