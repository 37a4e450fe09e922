/*
 * Publishes the CIEL result codes, a default sort key and fixed parameter strings as static
 * members; the protected constructor limits instantiation to derived classes. The integer codes
 * are plain static fields that the static constructor fills once, and the runtime runs it before
 * any of them is first read. The sort key and strings are getters that produce their value on each
 * read. WRAP_CIEL_DEFAULT_SORT_KEY simply returns whatever OMPersAgg.NoKey returns.
 */
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    using System.Runtime.CompilerServices;
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    
    /// <summary>
    /// Klasse CIELDefines Defines
    /// </summary>
    public class CIELDefines
    {
        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_OK
        /// </summary>
        public static System.Int32 WRAP_CIEL_OK;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_EOF
        /// </summary>
        public static System.Int32 WRAP_CIEL_EOF;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INVALID_POSITION
        /// </summary>
        public static System.Int32 WRAP_CIEL_INVALID_POSITION;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_ERROR
        /// </summary>
        public static System.Int32 WRAP_CIEL_ERROR;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_SELECT_FAILED
        /// </summary>
        public static System.Int32 WRAP_CIEL_SELECT_FAILED;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_PARENT_RECORD_POS_INVALID
        /// </summary>
        public static System.Int32 WRAP_CIEL_PARENT_RECORD_POS_INVALID;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_ATTRIBUTE_INCORRECT
        /// </summary>
        public static System.Int32 WRAP_CIEL_ATTRIBUTE_INCORRECT;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_OK_NOTE
        /// </summary>
        public static System.Int32 WRAP_CIEL_OK_NOTE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_AGG_INCORRECT
        /// </summary>
        public static System.Int32 WRAP_CIEL_AGG_INCORRECT;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_CON_INCORRECT
        /// </summary>
        public static System.Int32 WRAP_CIEL_CON_INCORRECT;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_OK_AGG_INCORRECT
        /// </summary>
        public static System.Int32 WRAP_CIEL_OK_AGG_INCORRECT;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_DUPLICATE_KEY
        /// </summary>
        public static System.Int32 WRAP_CIEL_DUPLICATE_KEY;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_ATT_IS_NOT_A_DATATYPE
        /// </summary>
        public static System.Int32 WRAP_CIEL_ATT_IS_NOT_A_DATATYPE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_ATT_IS_NOT_A_ZI_CONNECTION
        /// </summary>
        public static System.Int32 WRAP_CIEL_ATT_IS_NOT_A_ZI_CONNECTION;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_REC_NOT_EDITABLE
        /// </summary>
        public static System.Int32 WRAP_CIEL_REC_NOT_EDITABLE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_ATT_NOT_EDITABLE
        /// </summary>
        public static System.Int32 WRAP_CIEL_ATT_NOT_EDITABLE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_ATT_IS_NOT_PART_OF_CONNECTION
        /// </summary>
        public static System.Int32 WRAP_CIEL_ATT_IS_NOT_PART_OF_CONNECTION;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_MORE_THAN_ONE_RECORD_FOUND
        /// </summary>
        public static System.Int32 WRAP_CIEL_MORE_THAN_ONE_RECORD_FOUND;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_HIST_FULL_ERROR
        /// </summary>
        public static System.Int32 WRAP_CIEL_HIST_FULL_ERROR;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_HIST_UPDATE
        /// </summary>
        public static System.Int32 WRAP_CIEL_HIST_UPDATE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_HIST_INSERT
        /// </summary>
        public static System.Int32 WRAP_CIEL_HIST_INSERT;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_HIST_NO_CHANGE
        /// </summary>
        public static System.Int32 WRAP_CIEL_HIST_NO_CHANGE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_MISSING_DATE
        /// </summary>
        public static System.Int32 WRAP_CIEL_MISSING_DATE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INVALID_HANDLE
        /// </summary>
        public static System.Int32 WRAP_CIEL_INVALID_HANDLE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INVALID_FILTER
        /// </summary>
        public static System.Int32 WRAP_CIEL_INVALID_FILTER;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INVALID_TEXT_ATTPLX
        /// </summary>
        public static System.Int32 WRAP_CIEL_INVALID_TEXT_ATTPLX;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_PERSAGG_DATA_NOT_VALID
        /// </summary>
        public static System.Int32 WRAP_CIEL_PERSAGG_DATA_NOT_VALID;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INVALID_PERSAGG_CLASSID
        /// </summary>
        public static System.Int32 WRAP_CIEL_INVALID_PERSAGG_CLASSID;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INVALID_SORT_KEY
        /// </summary>
        public static System.Int32 WRAP_CIEL_INVALID_SORT_KEY;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_NUKO_CHECK_FAILED
        /// </summary>
        public static System.Int32 WRAP_CIEL_NUKO_CHECK_FAILED;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_MULTIUSER_ACCESS_CHECK_FAILED
        /// </summary>
        public static System.Int32 WRAP_CIEL_MULTIUSER_ACCESS_CHECK_FAILED;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_NEW_MDT_ERROR
        /// </summary>
        public static System.Int32 WRAP_CIEL_NEW_MDT_ERROR;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_NEW_MA_ERROR
        /// </summary>
        public static System.Int32 WRAP_CIEL_NEW_MA_ERROR;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_DEFAULT_SORT_KEY
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.OMKeyId WRAP_CIEL_DEFAULT_SORT_KEY
        { get {return Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_FM_PARAM_PROP_PAGE
        /// </summary>
        public static System.String WRAP_CIEL_FM_PARAM_PROP_PAGE
        { get {return "PP="; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_FM_PARAM_BETRIEBSSTAETTE
        /// </summary>
        public static System.String WRAP_CIEL_FM_PARAM_BETRIEBSSTAETTE
        { get {return "BS="; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_MASK_NO_PROP_PAGE
        /// </summary>
        public static System.Int32 WRAP_CIEL_MASK_NO_PROP_PAGE;

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INIT_PERSAGG_MK_LKTO
        /// </summary>
        public static System.String WRAP_CIEL_INIT_PERSAGG_MK_LKTO
        { get {return "Märzklausel-Lkto"; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INIT_PERSAGG_KUG_IN_BAULKTO
        /// </summary>
        public static System.String WRAP_CIEL_INIT_PERSAGG_KUG_IN_BAULKTO
        { get {return "KuG-BauLkto"; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INIT_PERSAGG_AZKTO_SALDOVORTRAG
        /// </summary>
        public static System.String WRAP_CIEL_INIT_PERSAGG_AZKTO_SALDOVORTRAG
        { get {return "AZKto-Saldovortrag"; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INIT_PERSAGG_BAUL_VORBESCH_BAUNEBENGEWERBE
        /// </summary>
        public static System.String WRAP_CIEL_INIT_PERSAGG_BAUL_VORBESCH_BAUNEBENGEWERBE
        { get {return "Vorbesch Baunebengewerbe"; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INIT_PERSAGG_BAUL_KORREKTURWERTE
        /// </summary>
        public static System.String WRAP_CIEL_INIT_PERSAGG_BAUL_KORREKTURWERTE
        { get {return "Korrekturwerte"; } }

        /// <summary>
        /// CIEL_Defines-Konstante WRAP_CIEL_INIT_PERSAGG_ALL_BAVS
        /// </summary>
        public static System.String WRAP_CIEL_INIT_PERSAGG_ALL_BAVS
        { get {return "Alle BAVs"; } }

        /// <summary>
        /// protected Constructor
        /// </summary>
        protected CIELDefines()
        {
        }

        /// <summary>
        /// All integer codes are assigned here in one place. Because they are writable static
        /// fields rather than const, none of them can serve as a case label in a switch statement,
        /// so compare them with if and ==. Any assignment elsewhere would change the value seen by
        /// every later reader in the same AppDomain.
        /// </summary>
        static CIELDefines()
        {
            // Success is 1, not 0, so a zero result does not mean success; test against
            // WRAP_CIEL_OK rather than for zero.
            WRAP_CIEL_OK = 1;
            // End of data has its own code, 2, so a loop that continues only while the result
            // equals WRAP_CIEL_OK also stops on WRAP_CIEL_EOF.
            WRAP_CIEL_EOF = 2;
            WRAP_CIEL_INVALID_POSITION = 3;
            WRAP_CIEL_ERROR = 4;
            WRAP_CIEL_SELECT_FAILED = 5;
            WRAP_CIEL_PARENT_RECORD_POS_INVALID = 6;
            WRAP_CIEL_ATTRIBUTE_INCORRECT = 7;
            // WRAP_CIEL_OK_NOTE (8) and, below, WRAP_CIEL_OK_AGG_INCORRECT (11) are separate from
            // WRAP_CIEL_OK. Code that accepts only 1 as success treats both of them like any other
            // non-OK result.
            WRAP_CIEL_OK_NOTE = 8;
            WRAP_CIEL_AGG_INCORRECT = 9;
            WRAP_CIEL_CON_INCORRECT = 10;
            WRAP_CIEL_OK_AGG_INCORRECT = 11;
            WRAP_CIEL_DUPLICATE_KEY = 12;
            WRAP_CIEL_ATT_IS_NOT_A_DATATYPE = 13;
            WRAP_CIEL_ATT_IS_NOT_A_ZI_CONNECTION = 14;
            WRAP_CIEL_REC_NOT_EDITABLE = 15;
            WRAP_CIEL_ATT_NOT_EDITABLE = 16;
            // The values jump from 16 to 20 here, and later from 21 to 25 and from 35 to 40. The
            // codes do not form a contiguous range, so a simple bounds test cannot tell a known
            // code from an unknown one.
            WRAP_CIEL_ATT_IS_NOT_PART_OF_CONNECTION = 20;
            WRAP_CIEL_MORE_THAN_ONE_RECORD_FOUND = 21;
            // The four history codes occupy 25 to 28 in order; for example, a result of 27 matches
            // WRAP_CIEL_HIST_INSERT and 28 matches WRAP_CIEL_HIST_NO_CHANGE.
            WRAP_CIEL_HIST_FULL_ERROR = 25;
            WRAP_CIEL_HIST_UPDATE = 26;
            WRAP_CIEL_HIST_INSERT = 27;
            WRAP_CIEL_HIST_NO_CHANGE = 28;
            WRAP_CIEL_MISSING_DATE = 29;
            // From WRAP_CIEL_INVALID_HANDLE to WRAP_CIEL_INVALID_SORT_KEY the values run without
            // gaps, 30 through 35.
            WRAP_CIEL_INVALID_HANDLE = 30;
            WRAP_CIEL_INVALID_FILTER = 31;
            WRAP_CIEL_INVALID_TEXT_ATTPLX = 32;
            WRAP_CIEL_PERSAGG_DATA_NOT_VALID = 33;
            WRAP_CIEL_INVALID_PERSAGG_CLASSID = 34;
            WRAP_CIEL_INVALID_SORT_KEY = 35;
            // Another gap: 35 jumps to 40, and 41 is the last code below 100.
            WRAP_CIEL_NUKO_CHECK_FAILED = 40;
            WRAP_CIEL_MULTIUSER_ACCESS_CHECK_FAILED = 41;
            // WRAP_CIEL_NEW_MDT_ERROR and WRAP_CIEL_NEW_MA_ERROR are both 100, so a result of 100
            // compares equal to each, and the value alone cannot tell which one was meant.
            WRAP_CIEL_NEW_MDT_ERROR = 100;
            WRAP_CIEL_NEW_MA_ERROR = 100;
            // The only negative value here, -1, lies outside the positive range the other codes
            // use, so it never equals any of them.
            WRAP_CIEL_MASK_NO_PROP_PAGE = -1;
        }

    }
}
