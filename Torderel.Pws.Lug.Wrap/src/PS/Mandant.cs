/*
 * Represents the Mandant aggregate as a managed object holding a Persistente_Aggregate. It
 * converts to each ancestor down to OMObject by one Base step per level. Filtering, positioning,
 * stepping, attaching and detaching are forwarded unchanged to the OMPersAgg two Base steps below
 * the held aggregate, so they share its selection, current record and registration. Disposing the
 * instance also disposes the held aggregate.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS
{
    /// <remarks>
    /// This is the persistent aggregate for Information concerning the person doing the accounting for the client.
    /// </remarks>
    public class Mandant : MandantWrapper
    {
        /// <summary>Internal pointer to managed type.</summary>
        private Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate @base;

        #region constructor section
        /// <summary>
        /// Protected; this class does not assign the held aggregate itself.
        /// </summary>
        protected Mandant() { }
        #endregion

        #region cast operations
        public static implicit operator Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate(Mandant inst)
        {
            // A null wrapper converts to null at every level.
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.BW.Protokoll_Persistente_Aggregate(Mandant inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // Reading Base throws NullReferenceException when the held aggregate is null, so from
            // this level on, a wrapper without one fails instead of yielding null.
            return inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Mandant inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Mandant inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Mandant inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Mandant inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Mandant inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // OMObject is reached after six Base steps and is the root of the chain.
            return inst.@base.Base.Base.Base.Base.Base.Base;
        }
        #endregion

        #region accessors
        public Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate Base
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

        /// <summary>
        /// Diese Methode grenzt den aktuellen internen Auswahlbereich des Aggregates in Abhängigkeit des angegeben Filters ein, dabei wird das Aggregat nach dem im Parameter übergebenen Key sortiert
        /// </summary>
        /// <param name="keyNr">Id des Schlüssels</param>
        /// <param name="filterString">Filter</param>
        /// <param name="pos">Positionierung</param>
        /// <param name="update">Das Objekt nach der Filterung sofort schreibend sperren</param>
        public short /* bool */ SelectFilter(Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr,
                                             string filterString,
                                             Torderel.Pws.Lug.Wrap.TL.EPosition pos,
                                             [MarshalAs(UnmanagedType.U1)] bool update)
        {
            // Key, filter string, position and lock flag are passed through without any check
            // here, and the OMPersAgg's short result is returned as is.
            return @base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
        }

        /// <summary>
        /// Diese Methode positioniert das Objekt auf einem Eintrag anhand des jeweilig angegebenen Schlüssels.
        /// </summary>
        /// <param name="pos">Positionierung</param>
        /// <param name="keyNr">Id des Schlüssels</param>
        /// <param name="update">Das Objekt nach der Positionierung sofort schreibend sperren</param>
        public short /* bool */ SelectPosition(Torderel.Pws.Lug.Wrap.TL.EPosition pos,
                                               Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr,
                                               [MarshalAs(UnmanagedType.U1)] bool update)
        {
            // Acts on the same OMPersAgg as SelectFilter and SelectStep; the result is returned
            // unchanged.
            return @base.Base.Base.SelectPosition(pos, keyNr, update);
        }

        /// <summary>
        /// Diese Methode führt einen Schrittbefehl im aktuell Aggregat aus
        /// </summary>
        /// <param name="pos">Schrittposition</param>
        public short /* bool */ SelectStep(Torderel.Pws.Lug.Wrap.TL.EPosition pos)
        {
            // Passes only the position; unlike SelectPosition, no key or lock flag is given.
            return @base.Base.Base.SelectStep(pos);
        }

        /// <summary>
        /// Diese Methode weist verschiedene Objekte, anhand derer das Objekt am DataStore-Modell angemeldet sein soll.
        /// </summary>
        /// <param name="set">Objekte, anhand derer das Objekt angemeldet sein soll</param>
        public void Attach(Torderel.Pws.Lug.Wrap.OM.OMStorableSet set)
        {
            // A typed owner set such as OMTypedOwnerSet_Kostenstelle converts implicitly to
            // OMStorableSet and can be passed here directly.
            @base.Base.Base.Attach(set);
        }

        /// <summary>
        /// Hebt die Anmeldung des Objekts am DataStore-Modell auf, indem alle angemeldeten Objekte auf NULL gesetzt werden
        /// </summary>
        public void Detach()
        {
            // Acts on the same OMPersAgg that Attach registers with, so it undoes an Attach made
            // on this instance.
            @base.Base.Base.Detach();
        }

        #endregion
    }

}
