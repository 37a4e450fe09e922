/*
 * Exposes a Personenname wrapper as any of its native base types by walking a chain of Base
 * references that starts at the @base field. The chain runs OMAggregate, then OMOwner,
 * OMAddressable and OMObject. Every implicit conversion maps a null instance to null and otherwise
 * follows the chain. The Base property returns the head, and DisposeBaseTypes disposes it.
 */
using System;

using Torderel.Framework;
using Torderel.Pws.Lug.Wrap.DT;
namespace Torderel.Pws.Lug.Wrap.PS
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    using TL = global::Torderel.Pws.Lug.Wrap.TL;
    using BW = global::Torderel.Pws.Lug.Wrap.BW;
    
    public class Personenname : PersonennameNativeBase
    {
        /// <summary>
        /// Head of the base-type chain; all conversions and Base start here. It must be set before
        /// a non-null instance is converted, or the walk throws NullReferenceException.
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected Personenname()
            : base()
        {
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(global::Torderel.Pws.Lug.Wrap.PS.Personenname inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
            // ReferenceEquals tests identity whatever operators the type defines, so a null inst
            // returns null instead of reaching the dereference below.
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

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMOwner(global::Torderel.Pws.Lug.Wrap.PS.Personenname inst)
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

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(global::Torderel.Pws.Lug.Wrap.PS.Personenname inst)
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

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMObject(global::Torderel.Pws.Lug.Wrap.PS.Personenname inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMObject ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                // Three Base hops lead from OMAggregate to OMOwner to OMAddressable to OMObject; a
                // null link anywhere on the way throws.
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
