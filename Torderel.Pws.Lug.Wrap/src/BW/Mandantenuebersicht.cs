/*
 * Presents the client overview as a managed object that holds a Persistente_Aggregate and exposes
 * it under each of its ancestor types. The implicit conversions walk the Base chain one step per
 * level, from Persistente_Aggregate down to OMObject, so an instance can be passed wherever any of
 * those types is expected. Positioning, attaching and detaching all go to the same object two Base
 * steps below the held aggregate, the OMPersAgg, so they share its current record and
 * registration. The held aggregate is disposed in DisposeBaseTypes, next to the native release
 * done by the inherited wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.BW
{
    /// <remarks>
    /// Die Mandantenübersicht dient als generelle Übersicht über Mandanten, ggf. Berater und deren Attribute. Sind mehrere Verfahren an die Rechnungswesen-Datenbank angebunden, ist die Mandantenübersicht das Steuerungselement für die Wahl der gewünschten Anwendung. Sie zeigt alle angebundenen Verfahren in einer Rollup-Box an.<br>
    /// <p class="note">Aktuell steht als Datenbasis für die Mandantenübersicht lediglich die Datenhaltung zur Verfügung, es wird kein eigener Datenbestand mitgebracht.
    /// </p>
    /// </remarks>
    public class Mandantenuebersicht : MandantenuebersichtWrapper
    {
        /// <summary>Internal pointer to managed type.</summary>
        private Persistente_Aggregate @base;

        #region constructor section
        /// <summary>
        /// Protected, so only derived types or members of this class can create an instance; the
        /// held aggregate is not assigned here.
        /// </summary>
        protected Mandantenuebersicht() { }
        #endregion

        #region cast operations
        public static implicit operator Persistente_Aggregate(Mandantenuebersicht inst)
        {
            // A null wrapper converts to null at every level instead of throwing.
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base;
        }

        public static implicit operator Protokoll_Persistente_Aggregate(Mandantenuebersicht inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // Persistente_Aggregate.Base is the Protokoll level; if the held aggregate is null,
            // this and every deeper conversion throw NullReferenceException, while the first one
            // returns null.
            return inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Mandantenuebersicht inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Mandantenuebersicht inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Mandantenuebersicht inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Mandantenuebersicht inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Mandantenuebersicht inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // OMObject is reached after six Base steps and is the root of the chain.
            return inst.@base.Base.Base.Base.Base.Base.Base;
        }
        #endregion

        #region accessors
        public Persistente_Aggregate Base
		{
            get { return @base; }
		}
        #endregion

        #region methodes
        protected override void DisposeBaseTypes()
        {
            // Goes through the IDisposable interface and skips a null aggregate, so disposing an
            // instance without one does not throw here.
            IDisposable disp_Base = @base;
            if (disp_Base != null) disp_Base.Dispose();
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
            // Passes the arguments unchanged to the OMPersAgg (@base.Base.Base, per the
            // conversions above) and returns its short result as is.
            return @base.Base.Base.SelectPosition(pos, keyNr, update);
        }

        /// <summary>
        /// Diese Methode weist verschiedene Objekte, anhand derer das Objekt am DataStore-Modell angemeldet sein soll.
        /// </summary>
        /// <param name="set">Objekte, anhand derer das Objekt angemeldet sein soll</param>
        public void Attach(Torderel.Pws.Lug.Wrap.OM.OMStorableSet set)
        {
            // A typed owner set such as OMTypedOwnerSet_Mitarbeiter converts implicitly to
            // OMStorableSet, so it can be passed here directly.
            @base.Base.Base.Attach(set);
        }

        /// <summary>
        /// Hebt die Anmeldung des Objekts am DataStore-Modell auf, indem alle angemeldeten Objekte auf NULL gesetzt werden
        /// </summary>
        public void Detach()
        {
            @base.Base.Base.Detach();
        }

        #endregion
    }

}
