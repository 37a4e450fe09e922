/*
 * Represents the Kostenrechnung aggregate. Unlike the other aggregates here, it holds an
 * OMAggregate directly rather than a Persistente_Aggregate, so its conversion chain has only four
 * levels: OMAggregate, OMOwner, OMAddressable and OMObject. It forwards no navigation or save
 * calls, and disposing it also disposes the held aggregate.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS
{
    /// <remarks>
    /// Diese Klasse repräsentiert das Persönliche-Aggregat für die Kostenrechnung (Die Basisnummernkreise für die Kostentraeger und Kostenstellen).
    /// </remarks>
    public class Kostenrechnung : KostenrechnungWrapper
    {
        /// <summary>Internal pointer to managed type.</summary>
        private Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

        #region constructor section
        protected Kostenrechnung() { }
        #endregion

        #region cast operations
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Kostenrechnung inst)
        {
            // A null wrapper converts to null at every level.
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Kostenrechnung inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // One Base step reaches OMOwner, the form Kostenstelle.Save takes as part; a null held
            // aggregate makes this and the deeper conversions throw NullReferenceException.
            return inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Kostenrechnung inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kostenrechnung inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base;
        }
        #endregion

        #region accessors
        public Torderel.Pws.Lug.Wrap.OM.OMAggregate Base
		{
            get { return @base; }
		}
        #endregion

        #region methodes
        protected override void DisposeBaseTypes()
        {
            // Disposes the held aggregate through IDisposable and skips it when null.
            IDisposable disp_Base = @base;
            if (disp_Base != null) disp_Base.Dispose();

        }
        #endregion
    }

}
