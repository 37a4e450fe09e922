/*
 * Records what started the backup job, so the job can tell a manual run from a call made inside a
 * backup, during first setup, or in one of three copy variants. Values run implicitly from
 * eUndefined as 0 to eMdtKopieVariante3 as 6.
 */
using System;

//CC Enum: enum EMuspAusloeser
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    // Der Enum für den Vorgang "Mandantensicherung erzeugen"
    // gibt an, wodurch dieser Vorgang ausgelöst wurde
    public enum EMuspAusloeser
    {
        /// <summary>
        /// As 0, this is also the value of a field that was never assigned, so a caller that never
        /// sets the trigger reads eUndefined.
        /// </summary>
        eUndefined,  // nicht definiert

        eManuell,    // Der Vorgang wurde manuell in der Liste der
                     // Vorgänge zum Mandanten ausgelöst. Dies gilt insbesondere auch,
                     // wenn der Vorgang von anderen Vorgängen aus per RunDB, RunPre,
                     // RunPost etc. aufgerufen wird.

        eSicherung,  // Der Vorgang wurde aus einem Vorgang heraus aufgerufen, der eine
                     // Sicherung durchführt, er stellt also gewissermaßen bereits seinerseits
                     // eine Sicherung dar. Dies Problem ist z.B. dann gegeben, wenn der
                     // Vorgang "Mandantendatensicherung erzeugen" vor einem Mandantenkopierabend
                     // durchgeführt wurde (Sicherung des quell- und zielmandantenseitigen Berichtswesens)

        eErstbestueckung, // Vorgang "Mandantensicherung erzeugen" wurde als Teil der Erstbestückungsanwendung aufgerufen.

        eMdtKopieVariante1, // s. entsprechende Kommentare in der Definitionsdatei dieses Enums

        eMdtKopieVariante2, // s. entsprechende Kommentare in der Definitionsdatei dieses Enums

        eMdtKopieVariante3, // s. entsprechende Kommentare in der Definitionsdatei dieses Enums
    };

}
