/*
 * Application identifiers and a build number as const strings; their values are compiled into each
 * reading assembly, so a change needs those callers rebuilt.
 */
namespace Torderel.LohnT.Include
{
    public struct Define
    {
        public const string LtProject = "LOHN";
        public const string LtAnwendungsKuerzel = "P0000000";
        public const string LtAnwendungsKuerzelIntern = "P0000000";
        public const string LtKomponentenId = "P0000000";
        public const string LtBuildLabel = "1381";       //Lfd. Nr. Gesamtbuild
        public const string LtProduktkuerzelDb = "LUG";  //Datenbankprojektname
    }
}
