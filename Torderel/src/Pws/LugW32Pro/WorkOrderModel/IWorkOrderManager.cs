using Torderel.Pws.LugPro.Vorgangsparameter;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    /// <summary>
    /// Das WorkOrderManagement stellt alle Anwendungsfunktionen bereit,
    /// die zur Ausführung eines Vorgangs notwendig sind.
    ///
    /// Es enthält die gleichen Vorgangsfunktionen wie das WorkOrderBusinessLayer,
    /// allerdings mit folgenden signifikanten Unterschieden:
    ///
    /// (1) Die Funktionen die nach Start aufgerufen werden, sind nicht mehr blockierend
    /// (2) Die Funktionen, die bei anderen Funktionen einen Datenaustausch in die Anwendung benötigen, rufen einen Callback auf
    /// (3) Es sind keine Datentypen mehr enthalten, die eine Bindung an die Gegebenheiten in den LuG-Anwendungen gibt
    /// </summary>
    public interface IWorkOrderManager
    {
        /// <summary>
        /// Erzeugt ein neues WorkOrderHandler Objekt
        /// </summary>
        string CreateNewWorkOrderHandler(GenericCommand genericCommand, object contextInformation);

        /// <summary>
        /// Gibt ein existierendes WorkOrderHandler Objekt zurück
        /// </summary>
        IWorkOrderHandler GetWorkOrderHandler(string guidWorkOrderHandler);

        /// <summary>
        /// Löscht einen WorkOrderHandler
        /// </summary>
        bool DeleteWorkOrderHandler(string guidWorkOrderHandler);
    }
}
