/*
 * Tells a job whether, and where, the local wage tax table must be updated. e_Undefiniert is fixed
 * at 0, so an unset field reads as not chosen, and the other members follow as 1 to 3.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    // Beschreibt, ob und ggf. wie die Ortslohnsteuer-Parameter an RZ und DIAL.NET zu übergeben sind
    //
    // Bis einschließlich E4KMW1 erfolgten die Aktionen auf dem DIAL.NET und dem RZ über den Vorgang [EDatRev/NNNNNNNN/Mandantd.vor]
    // in das bei einem BAKA-/BAK-Vorgang erzeugte Paket mit den Datenübernahmedateien.
    // 
    // Ab der Mandantenstatus-Version 46 ist die Ortslohnsteuer-Tabelle arbeitnehmerbezogen. Daher entfällt für die ausschließlich bei der Länderdifferenzierung der elektronsichen Lohnsteuerbescheinigung zu erfolgenden Aktualisierung des RZ die Neuerzeugung und Übertragung eines RZ-Datenübernahmepakets. Hier reicht die Zuweisung der neuen Ortslohnsteuerschlüssel aus.

    public enum EnumMdtProgVariantenInfoOrtAktualisierung
    {
        e_Undefiniert = 0,          // Undefiniert, also nicht aktiv gewählt
        e_KeineAktualisierung,      // Keine Aktualisierung der Ortslohnsteuertabelle erforderlich (z. B. neuer Mandant)
        e_NurDatenbank,             // Aktualisierung nur auf der Datenbank erforderlich (Vorgehensweise ab Mandantenstatusversion 46)
        /// <summary>
        /// Only this value, 3, adds the RZ step; e_NurDatenbank (2) updates the database alone, and
        /// e_KeineAktualisierung (1) updates neither.
        /// </summary>
        e_DatenbankUndRZ            // Aktualisierung auf Datenbank und RZ erforderlich ^= Mandantenstatusversionen vor V46
    }
}
