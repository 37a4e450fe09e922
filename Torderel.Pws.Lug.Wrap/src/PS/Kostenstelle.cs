/*
 * Represents the Kostenstelle aggregate as a managed object holding a Persistente_Aggregate. It
 * converts to each ancestor down to OMObject by one Base step per level. Filtering, positioning,
 * stepping, creating, saving and detaching all go to the OMPersAgg two Base steps below the held
 * aggregate, so they share its selection, current record and registration. SelectNew is the only
 * call that adapts its result, turning a bool into 0 or 1. Disposing the instance also disposes
 * the held aggregate.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS
{
    /// <remarks>
    /// Diese Klasse repräsentiert das Persönliche-Aggregat für die Kostenstellen.
    /// </remarks>
    public class Kostenstelle : KostenstelleWrapper
    {
        /// <summary>Internal pointer to managed type.</summary>
        private Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate @base;

        #region constructor section
        /// <summary>
        /// Protected; this class does not assign the held aggregate itself.
        /// </summary>
        protected Kostenstelle() { }
        #endregion

        #region cast operations
        public static implicit operator Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate(Kostenstelle inst)
        {
            // A null wrapper converts to null at every level.
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.BW.Protokoll_Persistente_Aggregate(Kostenstelle inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // Reading Base throws NullReferenceException when the held aggregate is null, so from
            // this level on, a wrapper without one fails instead of yielding null.
            return inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Kostenstelle inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Kostenstelle inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Kostenstelle inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Kostenstelle inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kostenstelle inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // Six Base steps reach OMObject, the root of the chain.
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
            IDisposable disp_Base = @base;
            // Disposes the held aggregate through IDisposable and skips it when null.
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
            // Arguments reach the OMPersAgg without any check here, and its short result is
            // returned as is.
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
            // Targets the same OMPersAgg as SelectFilter, so both calls work on one current
            // record.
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
        /// Diese Methode erzeugt eine neue Instanz des Aggregats, welches das Aggregat selbst sowie das OM-Objekt einschließt
        /// </summary>
        public short /* bool */ SelectNew()
        {
            // Here the OMPersAgg answers with a bool, which is mapped to the short the other calls
            // return: true gives 1, false gives 0.
            return (short)(@base.Base.Base.SelectNew() ? 1 : 0);
        }

        /// <summary>
        /// Diese Methode speichert entweder alle angemeldeten Teile in das Aggregat ab, oder nur ein benutzerdefiniertes Teil, das mit Übergabewert part benannt wird.
        /// </summary>
        /// <param name="part">gewünschtes Teil</param>
        /// <param name="currentObject">speichert nur Teile, die bereits einmal geladen wurden</param>
        public short /* bool */ Save(Torderel.Pws.Lug.Wrap.OM.OMOwner part,
                                     [MarshalAs(UnmanagedType.U1)] bool currentObject)
        {
            // Any wrapper in this library with an OMOwner conversion, such as a Kostenrechnung or
            // a Kostenstelle, can be passed as part through that implicit conversion; the result
            // is returned unchanged.
            return @base.Base.Base.Save(part, currentObject);
        }

        /// <summary>
        /// Hebt die Anmeldung des Objekts am DataStore-Modell auf, indem alle angemeldeten Objekte auf NULL gesetzt werden
        /// </summary>
        public void Detach()
        {
            // Forwards to the same OMPersAgg the navigation and save calls use.
            @base.Base.Base.Detach();
        }
        #endregion
    }

}
