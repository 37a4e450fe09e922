/*
 * Lets a Mitarbeiter_Allgemein wrapper be used as any of its native base types by following Base
 * references from the @base field. The order is OMAggregate, then OMOwner, OMAddressable and
 * OMObject. A null instance converts to null, a non-null one walks the chain, and DisposeBaseTypes
 * disposes the OMAggregate head.
 */
using System;

using Torderel.Framework;
using Torderel.Pws.Lug.Wrap.DT;
namespace Torderel.Pws.Lug.Wrap.PS
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    using TL = global::Torderel.Pws.Lug.Wrap.TL;
    using BW = global::Torderel.Pws.Lug.Wrap.BW;
    
    public class Mitarbeiter_Allgemein : MitarbeiterAllgemeinNativeBase
    {
        /// <summary>
        /// Start of the chain for every conversion and for Base. It must be non-null before a
        /// non-null instance is converted, otherwise the walk throws NullReferenceException.
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected Mitarbeiter_Allgemein()
            : base()
        {
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter_Allgemein inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
            // ReferenceEquals checks identity regardless of any operator overloads, so null maps
            // to null before @base is read.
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

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMOwner(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter_Allgemein inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMOwner ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                ret = inst.@base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter_Allgemein inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMAddressable ret;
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

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMObject(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter_Allgemein inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMObject ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                // Three hops, OMAggregate to OMOwner to OMAddressable to OMObject; any null link
                // throws.
                ret = inst.@base.Base.Base.Base;
            }
            return ret;
        }

        /// <summary>
        /// Explicit Base type Access
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.OM.OMAggregate Base { get { return this.@base; } }

        protected override void DisposeBaseTypes()
        {
            this.@base?.Dispose();
        }
    }
}
