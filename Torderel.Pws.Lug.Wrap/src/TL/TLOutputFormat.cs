/*
 * Declares a result constant and the TLOutputFormat wrapper with its format-type and output-device
 * enums. The protected constructor means instances come from subclasses or from
 * GetOrCreateWrapper, which uses non-public constructors.
 */
namespace Torderel.Pws.Lug.Wrap.TL
{
    /// <summary>
    /// Namespace TL datatype TLConstants
    /// </summary>
    public class TLConstants
    {
        /// <summary>
        /// 0 is the value that counts as success.
        /// </summary>
        public const int TLIOk = 0;
    }

    public class TLOutputFormat : OutputFormatWrapperBase
    {
        protected TLOutputFormat()
        {
        }

    	/// <summary>
    	/// The value 6 has no name, so casting 6 to this enum gives an unnamed value, and the
    	/// invalid marker is 7.
    	/// </summary>
    	public enum EOutputFormatType
    	{
	    	/// <summary>
            /// Standardformat
            /// </summary>
            eDefault = 0,

            /// <summary>
            /// Ausgabeformat als Datum
            /// </summary>
            eDate = 1,
    		
            /// <summary>
            /// Ausgabeformat als Zeit
            /// </summary>
            eTime = 2,

            /// <summary>
            /// Ausgabeformat numerisch
            /// </summary>
            eNumeric = 3,

            /// <summary>
            /// Ausgabeformat alphanumerisch
            /// </summary>
            eAlphaNum = 4,
            
            /// <summary>
            /// Ausgabeformat als Aufzählung
            /// </summary>
            eEnumeration = 5,

            /// <summary>
            /// Ungültiges Ausgabeformat
            /// </summary>
            eInvalide = 7,

            /// <summary>
            /// Ausgabeformat als Text (OFL-Text eines Werts)
            /// </summary>
            TLP_T = 8,
    	}
	    
    	/// <summary>
        /// Ausgabe-Medium
        /// </summary>
        public enum EDevice
        {
            /// <summary>
            /// Ausgabeformat für Druckerausgabe.
            /// </summary>
            ePrinter = 0,

            /// <summary>
            /// Ausgabeformat für Bildschirmansicht
            /// </summary>
            eScreen = 1,

            /// <summary>
            /// Ausgabeformat für Eingabefelder
            /// </summary>
            eEditFeld = 2,

            /// <summary>
            /// Ausgabeformat für Protokollierung
            /// </summary>
            OUT_Logging = 3,

            /// <summary>
            /// Ausgabeformat für die Datenbank
            /// </summary>
            Device_Database = 4
        }
    }
}
