namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    /// <summary>
    /// Nutzdaten der Vorgangsschnittstelle IWorkOrderHandler.
    /// </summary>
    public class GenericCommand
    {
    }
}
