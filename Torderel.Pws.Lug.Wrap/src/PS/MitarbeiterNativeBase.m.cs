/*
 * Wraps a native Mitarbeiter whose base parts form a seven-link chain starting at the
 * Persistente_Aggregate held in @base. Repeated Base reads reach Protokoll_Persistente_Aggregate,
 * OMPersAgg, OMAggregate, OMOwner, OMAddressable and OMObject. Each implicit conversion returns
 * one link, or null for a null instance. SelectPosition, SelectStep and Detach all forward to the
 * OMPersAgg link at @base.Base.Base. They therefore act on the same object the OMPersAgg
 * conversion returns, and DisposeBaseTypes disposes the head.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Framework;
using Torderel.Pws.Lug.Wrap.DT;
namespace Torderel.Pws.Lug.Wrap.PS
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    using TL = global::Torderel.Pws.Lug.Wrap.TL;
    using BW = global::Torderel.Pws.Lug.Wrap.BW;
    
    public class Mitarbeiter : MitarbeiterNativeBase
    {
        /// <summary>
        /// Head of the chain; every conversion, the Base property and the three forwarding methods
        /// dereference it, so none of them works while it is null.
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate @base;

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected Mitarbeiter()
            : base()
        {
        }
        
        public static implicit operator global::Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter inst)
        {
            global::Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate ret;
            // Identity test against null, independent of any operator overloads, so a null
            // Mitarbeiter converts to null without reading @base.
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

        public static implicit operator global::Torderel.Pws.Lug.Wrap.BW.Protokoll_Persistente_Aggregate(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter inst)
        {
            global::Torderel.Pws.Lug.Wrap.BW.Protokoll_Persistente_Aggregate ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                // One hop: the Base of Persistente_Aggregate is its
                // Protokoll_Persistente_Aggregate part.
                ret = inst.@base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                // Two hops reach OMPersAgg, the object that SelectPosition, SelectStep and Detach
                // forward to.
                ret = inst.@base.Base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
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

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMOwner(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMOwner ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                ret = inst.@base.Base.Base.Base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMAddressable ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                ret = inst.@base.Base.Base.Base.Base.Base;
            }
            return ret;
        }

        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMObject(global::Torderel.Pws.Lug.Wrap.PS.Mitarbeiter inst)
        {
            global::Torderel.Pws.Lug.Wrap.OM.OMObject ret;
            if (global::System.Object.ReferenceEquals(null, inst))
            {
                ret = null;
            }
            else
            {
                // Six Base hops lead Persistente_Aggregate to Protokoll_Persistente_Aggregate to
                // OMPersAgg to OMAggregate to OMOwner to OMAddressable to OMObject. A null link
                // anywhere throws NullReferenceException.
                ret = inst.@base.Base.Base.Base.Base.Base.Base;
            }
            return ret;
        }

        /// <summary>
        /// Explicit Base type Access
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.BW.Persistente_Aggregate Base { get { return this.@base; } }

        protected override void DisposeBaseTypes()
        {
            this.@base?.Dispose();
        }

        /// <summary>
        /// short SelectPosition( EPosition pos, OMKeyId keyNr, Boolean update)
        /// </summary>
        /// <param name="pos">gibt an, wie die Position regelwerksorientiert ermittelt werden soll</param>
        /// <param name="keyNr">Sortierung die zur Ermittlung der Position verwendet wird</param>
        /// <param name="update">TRUE=PosNr merken, FALSE=PosNr nicht merken</param>
        /// <returns>CIEL_OK: positionieren OK CIEL_EOF: kein Datensatz gefunden, bei CIEL_OK_EOF: positionieren OK, erster Satz (First) oder letzter Satz (last) ist erreicht. Position undefiniert, sonst = Ciel-Fehlercode, Position undefiniert</returns>
        public short SelectPosition( global::Torderel.Pws.Lug.Wrap.TL.EPosition pos, global::Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr, [MarshalAs(UnmanagedType.U1)] Boolean update)
        {
            // Forwards to the OMPersAgg part two Base hops down. pos, keyNr and update arrive
            // exactly as given, and the short result is returned untouched.
            return this.@base.Base.Base.SelectPosition(
                pos,
                keyNr,
                update
                );
        }

        /// <summary>
        /// short SelectStep( EPosition pos)
        /// </summary>
        /// <param name="pos">aktuell verwendete Sortierung, gemeinsam mit einer ggf. zusätzlich angegebenen Filterbedingung, determinieren die gesuchte Datensatzmenge </param>
        /// <returns>einzelner Datensatz wurde gefunden, Fortfahren wäre zulässig 0 Öffnen der gesuchten Datensatzmenge ist nicht zulässig, bzw. ein anderer Fehler, Fehlerwert</returns>
        public short SelectStep( global::Torderel.Pws.Lug.Wrap.TL.EPosition pos)
        {
            // Same two-hop target as SelectPosition, so stepping and positioning operate on one
            // object; pos is passed through unchanged and the short result returned as is.
            return this.@base.Base.Base.SelectStep(
                pos
                );
        }

        /// <summary>
        /// void Detach()
        /// </summary>
        public void Detach()
        {
            // Calls Detach on the OMPersAgg part. This method itself changes neither @base nor the
            // native pointer held by this wrapper.
            this.@base.Base.Base.Detach(
                );
        }
    }
}
