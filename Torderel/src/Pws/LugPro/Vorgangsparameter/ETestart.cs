/*
 * Selects the kind of test run, numbered 0 to 3, with Standard as the default value 0.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    //CC Enum: enum ETestart
    public enum ETestart
    {   // Legt die Testart fest
        Standard,       // Normaler Test
        ManyProgresses, // Aufruf ProgressInit mit vielen Zeichen und CallBack
        Parametertest,  // Es werden die Felder getestet die gefüllt sind
        Callbacktest    // Fortschrittsanzeige wird geschickt durch die Engine (PwPS.exe)
    };
}
