/*
 * Origin of a send request, numbered 0 to 4 from eUndefined, so code reached from several places
 * can branch on where sending started.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    /// <summary>
    /// Gibt die "Herkunft" E-rRZ-Senden an. So können Programmstellen diese Bedingungen unterscheiden
    /// </summary>
    public enum ESendeherkunft
    {
        eUndefined,  // nicht definiert

        eDialogDatenSenden, // Der Dialog zum Senden über Single-/Multiclient wurde aufgerufen  [können auch Offline-User starten!]              
        
        /// <summary>
        /// eDialogOffeneRZAuftrage is value 2, between the two dialog origins and the two eVast
        /// origins.
        /// </summary>
        eDialogOffeneRZAuftrage,
        
        eVastDirektsenden, // "Direktes Senden" im Vorgang "AbrechnungKontrollvorlauf" [können auch Offline-User starten!]
        
        eVastMonatswechsel // im Schritt des Monatswechsel, sofern es einen abzuholenden VQ von der lfd.abr.Lohnart gibt (Sending fällig)

    };
}
