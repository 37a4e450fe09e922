/*
 * Outcome of the estimation dialog as passed with a job. The explicit 0 on eUndefined makes an
 * unset field read as undefined, and the other members follow as 1 to 3.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    public enum ENStatusDlgBnwSchaetzungImMowe
    {
        // ENStatusDlgBnwSchaetzungImMowe = Enum-/Enumerator-Typ
        // E                              = kennzeichnet einen Enum- bzw. Enumerator-Typ
        // NStatus                        = Prefix für die Enumerator-Werte (Namenskonvention)
        // DlgBnwSchaetzungImMowe         = Hinter dem "kaufmännischen und" vor dem Wert "eUndefined" spezifiziert diesen Enumerator-Typ.

        // Definition der Enum-Werte
        eUndefined = 0,           // Diese hier zugewiesene 0 ist eine willkürliche Festlegung zur besseren
                                  // Handhabung in den Case-Anweisungen
        eKeinDialogAufruf,        // vom Anwender wurde kein Dialog zur BNW-Schätzung durchgeführt
        /// <summary>
        /// Values 2 and 3 both mean a dialog took place; only 2 lets the entered estimates be
        /// passed on.
        /// </summary>
        eDialogWeitergeben,       // vom Anwender wurden erfasste BNW-Schätzungen zur Weitergabe an öDEclipse übernommen
        eDialogLoeschen,          // vom Anwender wurden erfasste BNW-Schätzungen abgelehnt, daher dürfen die BNW-Werten nicht übernommen werden
    };
}
