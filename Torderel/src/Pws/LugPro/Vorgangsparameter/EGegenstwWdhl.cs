/*
 * Four modes, implicitly numbered 0 to 3, that decide which employees may be entered; the default
 * value 0 is eKeineMa. The two personnel-area modes, eExclPersBereich (2) and eInclPersBereich
 * (3), are inverses of each other, and both work on a personnel area given alongside the mode.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    //CC Enum: enum EGegenstwWdhl
    public enum EGegenstwWdhl
    {   //Steuert die Behandlung der Gegenseitigen Wohnungsberuecksichtigung
        eKeineMa,           //Es sind keine Mitarbeiter fuer die Wohnungs-
                            //berücksichtigung des Mitarbeiters einzutragen
        eAlleMa,            //Alle Mitarbeiter sind berücksichtigungs-
                            //moeglich, auch wenn noch nicht fuer die Be-
                            //rechnung stichtagsbewertet. Es sollten aber
                            //nur die in Frage kommen, wo fuer eine
                            //Stichtagsberechnung auch noch Bedarf besteht!
        eExclPersBereich,   //Hier kann ein, im Mandanten bereits an 
                            //anderer Stelle benutzter, Personalbereich
                            //eingegeben werden. Dann sind die Mitarbeiter
                            //dieses Personalbereiches nicht fuer eine
                            //Wohnungsberücksichtigung einzutragen
        eInclPersBereich    //Es sind nur die Mitarbeiter des angegebenen
                            //Personalbereiches eintragbar!
    };
}
