namespace Torderel.Pws.LugPro.Access
{
    /// <summary>
    /// Class that manages application rights
    /// 
    /// Availabe keys:
    /// 
    /// Torderel.Pws.LugPro.BeraterMandant
    /// Torderel.Pws.LugPro.BeraterMandantPersonalnummer
    /// Torderel.Pws.LugPro.Lohnabrechnung
    /// Torderel.Pws.LugPro.DatenuebernahmeDurchfuehren
    /// Torderel.Pws.LugPro.BewegungsdatenBearbeiten
    /// Torderel.Pws.LugPro.PersonaldatenBearbeiten
    /// Torderel.Pws.LugPro.MandantendatenBearbeiten
    /// Torderel.Pws.LugPro.AbrechnungDurchfuehren
    /// Torderel.Pws.LugPro.DatenweitergabeDurchfuehren
    /// Torderel.Pws.LugPro.ExtrasBearbeiten
    /// Torderel.Pws.LugPro.Auswertungen
    /// Torderel.Pws.LugPro.Bescheinigungen
    /// Torderel.Pws.LugPro.AnalyseUndPlanung
    /// Torderel.Pws.LugPro.Administration
    /// Torderel.Pws.LugPro.Test
    /// </summary>
    public interface IAccessManager
    {
        /// <summary>
        /// Prüft, ob eine Applikationsaktion erlaubt ist
        /// </summary>
        bool IsFunctionAllowed(AccessKey functionKey);

        /// <summary>
        /// Prüft, ob eine Benuterzmaske geöffnet werden darf
        /// </summary>
        bool IsOpenMaskAllowed(string maskName);

        /// <summary>
        /// Wander Objekte können an Vorgängen teilnehmen
        /// 
        /// a) Es kann geprüft werden, ob ein Vorgang ausgeführt werden darf
        /// b) Es kann in einer Threadumgebung auf der aktuellen WorkOrderID geprüft werden
        /// </summary>
        bool IsExecuteWorkOrderAllowed(int workOrderId);

        /// <summary>
        /// Es kann geprüft werden, ob auf ein Objekt zugegriffen werden darf
        /// </summary>
        bool IsReadObjectAllowed(object bo);

        /// <summary>
        /// Es kann geprüft werden, ob auf ein Objekt geschrieben werden darf
        /// </summary>
        bool IsWriteObjectAllowed(object bo);

        /// <summary>
        /// Ermittelt den Namen des angemeldeten Benutzers.
        /// </summary>
        /// <returns>Benutzername.</returns>
        string CurrentUserName();

        /// <summary>
        /// Ermittelt den Computernamen des Clients, auf dem die Datenbank läuft
        /// </summary>
        string ClientMachineId();

        /// <summary>
        /// Assoziiert eine WorkOrder mit AccessRights
        /// </summary>
        void RegisterWorkOrderAccessRightsKey(int workOrderId, AccessKey accessRightsKey);
    }
}
