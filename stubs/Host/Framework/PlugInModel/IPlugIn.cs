/*
 * Stand-in for the host's plug-in contract: the host creates each plug-in, injects its services,
 * calls Connect once at start and Disconnect at the end.
 */
namespace Torderel.Framework.PlugInModel
{
    public interface IPlugIn
    {
        void Connect();

        void Disconnect();
    }
}
