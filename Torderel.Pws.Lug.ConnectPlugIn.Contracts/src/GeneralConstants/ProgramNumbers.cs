/*
 * Holds the product numbers of the two payroll programs as strings.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts;
public static partial class GeneralConstants
{
    public static class ProgramNumbers
    {
        public const string Lug = "301";
        public const string LugCompact = "304";
    }
}
