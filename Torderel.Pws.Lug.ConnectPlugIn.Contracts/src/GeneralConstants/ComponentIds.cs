/*
 * Component identifier strings for Lug and LugCompact, shared as constants.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts;
public static partial class GeneralConstants
{
    public static class ComponentIds
    {
        public const string Lug = "P0000000";
        public const string LugCompact = "P0000041";
    }
}
