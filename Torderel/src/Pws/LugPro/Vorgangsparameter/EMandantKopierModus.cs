/*
 * Copy modes numbered 1 to 3, so the default value 0 matches no member.
 */
using System;

namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    //CC Enum: enum EMandantKopierModus
    public enum EMandantKopierModus
    {
        eMandantAlles = 1,
        eMandantNeu,
        eMandantBestehend,

    };
}
