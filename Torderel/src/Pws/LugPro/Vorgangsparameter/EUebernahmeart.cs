/*
 * Kind of account takeover for a job, with eUeberLohnartenliste explicitly 0 and the rest
 * following as 1 to 5. The first three choose which wage types' period accounts are taken over;
 * the last three copy from another client, add newly inserted wage types, or delete unused ones.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    //CC Enum: enum EUebernahmeart
    // Spezifiziert die Art der BuLos-Kontenübernahme (ab E4KMW1)
    public enum EUebernahmeart
    {   
        eUeberLohnartenliste = 0,              // Zeitraumkonten aller Lohnarten in der Lohnartenliste (BuLoAnl.lal) dieser Firm, die das Flag XPotBulo gesetzt haben                       :=  JA
        eNurAutomatiklohnarten,                // Zeitraumkonten aller Lohnarten, die automatisch die Zeitraumkonten erzeugen, d.h. die, die in der Tabelle xpta das Flag BuloStd oder BuloSum ungleich 0 haben  :=  optional
        eNurTorderelStandardlohnarten,            // Zeitraumkonten aller Lohnarten, die Torderel StandarSachkontonummern führen                                                                        :=  optional
                                               // (Demomandant 99999, Mandant 3003 im vorliegenden Datenbestand
        eUebernahmeAusAnderenMandant,          // Übernahme von Baulohnartenbestimmungen aus einem anderen Mandanten
        /// <summary>
        /// Value 4; because the numbering is implicit, inserting a member above it would renumber
        /// this member and every later one.
        /// </summary>
        eBaulohnartenNachziehen,               // Zeitraumkonten aller Lohnarten ermitteln, die neu in die Lohnartenliste (aufgrund von [PS/BAHA.Exe]) oder als Sonderlohnart (aufgrund von [BAUS.Exe]) eingefügt wurden
        eNichtVerwendeteLohnartenLoeschen      // Alle in der Lohnartenliste (BuLoAnl.lal) dieses Mandanten stehenden Lohnarten prüft, ob die in der aktuell freigegebenen Abrechnungsliste (LALA.lal) stehen. Wenn nicht, wird diese Lohnart aus der Lohnartenliste gelöscht
    };
}
