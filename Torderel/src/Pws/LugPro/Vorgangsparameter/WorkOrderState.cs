/*
 * Six job states numbered 0 to 5; Idle is 0, so an unassigned state value reads Idle.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    /// <summary>
    /// Stellt die verfügbaren Vorgangszustände dar
    /// </summary>
    public enum WorkOrderState
    {
        Idle,       // Aktueller Zustand undefiniert
        Starting,   // Vorgang im Starteprozess
        Running,    // Vorgang läuft gerade
        Canceling,  // Vorgang ist im Abbruch
        Canceled,   // Vorgang ist zurückgezogen
        Waiting,    // Es wird gerade gewartet
    }

}
