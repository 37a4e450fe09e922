/*
 * Translates between the AccessKey enum and the fixed text names of access rights, in both
 * directions. Each public constant is a shared dotted prefix followed by the identifier of the
 * matching enum member, and MapKeyToName and MapNameToKey are inverse lookups over those
 * constants. For every named member k, MapNameToKey(MapKeyToName(k), out x) returns true with x
 * equal to k. Both methods are static and keep no state between calls. A new key needs a constant,
 * a case in MapKeyToName and a check in MapNameToKey, or the round trip breaks for that key.
 */
using Torderel.LohnT.Include;
using System;

namespace Torderel.Pws.LugPro.Access
{
    public static class AccessKeyMapper
    {
        /// <summary>
        /// Each constant is the shared prefix plus the identifier of the matching AccessKey member.
        /// Because they are const, the texts are compiled into calling assemblies, so a changed
        /// text reaches only callers that are rebuilt.
        /// </summary>
        public const string BeraterMandant = "Torderel.Pws.LugPro.BeraterMandant";
        public const string BeraterMandantPersonalnummer = "Torderel.Pws.LugPro.BeraterMandantPersonalnummer";
        public const string Lohnabrechnung = "Torderel.Pws.LugPro.Lohnabrechnung";
        public const string DatenuebernahmeDurchfuehren = "Torderel.Pws.LugPro.DatenuebernahmeDurchfuehren";
        public const string BewegungsdatenBearbeiten = "Torderel.Pws.LugPro.BewegungsdatenBearbeiten";
        public const string PersonaldatenBearbeiten = "Torderel.Pws.LugPro.PersonaldatenBearbeiten";
        public const string MandantendatenBearbeiten = "Torderel.Pws.LugPro.MandantendatenBearbeiten";
        public const string AbrechnungDurchfuehren = "Torderel.Pws.LugPro.AbrechnungDurchfuehren";
        public const string DatenweitergabeDurchfuehren = "Torderel.Pws.LugPro.DatenweitergabeDurchfuehren";
        public const string ExtrasBearbeiten = "Torderel.Pws.LugPro.ExtrasBearbeiten";
        public const string Auswertungen = "Torderel.Pws.LugPro.Auswertungen";
        public const string Bescheinigungen = "Torderel.Pws.LugPro.Bescheinigungen";
        public const string AnalyseUndPlanung = "Torderel.Pws.LugPro.AnalyseUndPlanung";
        public const string Administration = "Torderel.Pws.LugPro.Administration";
        /// <summary>
        /// Name for AccessKey.Test, the member with the explicit value -100, which lies outside the
        /// run of the other keys.
        /// </summary>
        public const string Test = "Torderel.Pws.LugPro.Test";


        /// <summary>
        /// Konvertiert einen AccessKey in einen String
        /// </summary>
        public static string MapKeyToName(AccessKey key)
        {
            // Test is answered before the switch, which has no case for it; without this line Test
            // would reach the default branch and map to an empty string.
            if (key == AccessKey.Test) return Test;

            switch (key)
            {
                case AccessKey.BeraterMandant:
                    return BeraterMandant;
                case AccessKey.BeraterMandantPersonalnummer:
                    return BeraterMandantPersonalnummer;
                case AccessKey.Lohnabrechnung:
                    return Lohnabrechnung;
                case AccessKey.DatenuebernahmeDurchfuehren:
                    return DatenuebernahmeDurchfuehren;
                case AccessKey.BewegungsdatenBearbeiten:
                    return BewegungsdatenBearbeiten;
                case AccessKey.PersonaldatenBearbeiten:
                    return PersonaldatenBearbeiten;
                case AccessKey.MandantendatenBearbeiten:
                    return MandantendatenBearbeiten;
                case AccessKey.AbrechnungDurchfuehren:
                    return AbrechnungDurchfuehren;
                case AccessKey.DatenweitergabeDurchfuehren:
                    return DatenweitergabeDurchfuehren;
                case AccessKey.ExtrasBearbeiten:
                    return ExtrasBearbeiten;
                case AccessKey.Auswertungen:
                    return Auswertungen;
                case AccessKey.Bescheinigungen:
                    return Bescheinigungen;
                case AccessKey.AnalyseUndPlanung:
                    return AnalyseUndPlanung;
                case AccessKey.Administration:
                    return Administration;
                // Reached only for values outside the named members, such as (AccessKey)42
                // produced by a cast. Debug.Assert is compiled only into builds with DEBUG
                // defined, so release builds skip it and fall through to the empty result.
                default:
                    System.Diagnostics.Debug.Assert(false, "");
                    break;
            }

            // An empty result means the key had no name; passing it on to MapNameToKey returns
            // false, because empty input is rejected there.
            return string.Empty;
        }


        /// <summary>
        /// Konvertiert einen String in einen AccessKey
        /// </summary>
        public static bool MapNameToKey(string name, out AccessKey key)
        {
            // Null and empty input skip every comparison and end in the failure branch at the
            // bottom.
            if (!string.IsNullOrEmpty(name))
            {
                // Comparisons are ordinal and ignore case but must match the whole string. An
                // all-lower-case copy of a name still matches, while a name with surrounding
                // spaces, or just the prefix, does not. Because the whole string must match,
                // BeraterMandant never catches BeraterMandantPersonalnummer, and the order of
                // these checks does not change the result.
                if (name.Equals(BeraterMandant, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.BeraterMandant;
                    return true;
                }

                if (name.Equals(BeraterMandantPersonalnummer, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.BeraterMandantPersonalnummer;
                    return true;
                }

                if (name.Equals(Lohnabrechnung, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.Lohnabrechnung;
                    return true;
                }

                if (name.Equals(DatenuebernahmeDurchfuehren, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.DatenuebernahmeDurchfuehren;
                    return true;
                }

                if (name.Equals(BewegungsdatenBearbeiten, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.BewegungsdatenBearbeiten;
                    return true;
                }

                if (name.Equals(PersonaldatenBearbeiten, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.PersonaldatenBearbeiten;
                    return true;
                }

                if (name.Equals(MandantendatenBearbeiten, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.MandantendatenBearbeiten;
                    return true;
                }

                if (name.Equals(AbrechnungDurchfuehren, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.AbrechnungDurchfuehren;
                    return true;
                }

                if (name.Equals(DatenweitergabeDurchfuehren, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.DatenweitergabeDurchfuehren;
                    return true;
                }

                if (name.Equals(ExtrasBearbeiten, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.ExtrasBearbeiten;
                    return true;
                }

                if (name.Equals(Auswertungen, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.Auswertungen;
                    return true;
                }

                if (name.Equals(Bescheinigungen, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.Bescheinigungen;
                    return true;
                }

                if (name.Equals(AnalyseUndPlanung, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.AnalyseUndPlanung;
                    return true;
                }

                if (name.Equals(Administration, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.Administration;
                    return true;
                }

                if (name.Equals(Test, StringComparison.OrdinalIgnoreCase))
                {
                    key = AccessKey.Test;
                    return true;
                }
            }

            // The out parameter must be assigned on every path, so a failed lookup also sets
            // BeraterMandant, which is a real key with value 0; callers must decide by the return
            // value, not by the key.
            key = AccessKey.BeraterMandant;
            return false;
        }
    }





}
