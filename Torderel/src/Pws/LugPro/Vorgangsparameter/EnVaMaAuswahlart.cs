/*
 * Five selection modes, 0 to 4; eEinzelne (2) and eEinzelner (4) differ by one letter.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    //CC Enum: enum EnVaMaAuswahlart
    public enum EnVaMaAuswahlart
    {
        eAlle,
        eAlleGefiltert,
        eEinzelne,
        eGruppen,
        eEinzelner
    };
}
