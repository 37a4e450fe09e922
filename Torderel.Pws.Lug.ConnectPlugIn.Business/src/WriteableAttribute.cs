/*
 * Base for attributes that write request values onto a record. Subclasses supply the field ids,
 * class id and Attriplex and implement the checks and Set. This class converts a request value
 * into the string form for the database. GetFormattedStringValue creates an instance of the data
 * type for the class id, and AssignToDtDataType chooses a branch by that instance's type, casts
 * the value to match and assigns it. The instance is then rendered for the database device. A
 * false result means the value could not be assigned or failed the type's plausibility check,
 * while a value of the wrong runtime type throws from its cast.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.MOFL;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    #region Abstract class WriteableAttribute

    /// <summary>
    /// Provides methods to set attributes on a business object.
    /// </summary>
    internal abstract class WriteableAttribute
    {
        #region Protected fields

        /// <summary>
        /// When in STIM an attribute has no field id this marker position is used.
        /// </summary>
        protected const int UndefinedFieldId = -1;

        #endregion

        #region Public methods

        /// <summary>
        /// Gets a boolean value indicating whether it contains all values to satisfy the mandatory check.
        /// </summary>
        public abstract bool HasAllMandatoryValues(ValueDictionary valueDictionary);

        /// <summary>
        /// gets a boolean value indicating whether it contains any value.
        /// </summary>
        public abstract bool HasAnyValue(ValueDictionary valueDictionary);

        /// <summary>
        /// Sets the value dictionary.
        /// </summary>
        /// <param name="cielMainService">The cielMainService.</param>
        /// <param name="businessObjectHierarchy">The BusinessObjectHierarchy.</param>
        /// <param name="valueDictionary">The dictionary of values.</param>
        public abstract void Set(CDLCIEL_MainService cielMainService, BusinessObjectHierarchy businessObjectHierarchy, ValueDictionary valueDictionary);

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the PlugIn field id that this BOS attribute represents.
        /// </summary>
        public abstract int FieldId { get; }

        /// <summary>
        /// Gets the list of real PlugIn field id representing the value of the BOS attribute.
        /// </summary>
        public abstract IEnumerable<int> FieldIds { get; }

        /// <summary>
        /// Gets the STIM meta attribute id that this BOS attribute represents.
        /// </summary>
        public abstract int ClassId { get; }

        /// <summary>
        /// Gets the STIM meta attribute (Attriplex).
        /// </summary>
        public abstract string Attriplex { get; }

        /// <summary>
        /// Gets the STIM meta attribute.
        /// </summary>
        public StimMetaAttribute StimMetaAttribute { get; protected set; }

        #endregion

        #region Protected methods

        /// <summary>
        /// Calls conv to OFL from the given value.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="classId">The class id.</param>
        /// <param name="result">The conversion result.</param>
        /// <returns>True if conversion succeeds, false otherwise.</returns>
        protected static bool GetFormattedStringValue(object value, int classId, out string result)
        {
            // Get meta information of the class given by Id.
            OMMeta omMeta = OMMeta.CreateInstance((ushort)classId);

            // Determine an exemplary instance of the class.
            OMDataType omDataType = OMDataType.Upcast(omMeta);

            // Assign value.
            if (!AssignToDtDataType(value, omDataType))
            {
                // On failure the output string is empty, so callers must act on the return value
                // and not on the string.
                result = string.Empty;
                return false;
            }

            // Conv to string.
            omDataType.ConvToOFL(out result, TLOutputFormat.EDevice.Device_Database);
            // Reached only after a successful assignment, including the undefined state set for a
            // null value.
            return true;
        }

        /// <summary>
        /// Assigns the value to a OM data type.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="result">The OM data type.</param>
        /// <returns>True if assignment succeeds, false otherwise.</returns>
        private static bool AssignToDtDataType(object value, OMDataType result)
        {
            // Null means "undefined" for every data type, and it is handled before any cast
            // because unboxing null would throw.
            if (value == null)
            {
                result.SetUndefined();
                return true;
            }

            // Branches without a plausibility check leave this true, so they report success once
            // their cast and assignment complete.
            bool assigned = true;

            // The type tests run top to bottom and the first match wins, so an instance matching
            // more than one test is handled by the earlier branch.
            if (OMObjectId.IsOfType(result))
            {
                // Object ids arrive in their SQL string form.
                OMObjectId.Upcast(result).SetFromSQL((string)value);
            }
            else if (DTString.IsOfType(result))
            {
                // String fields must already be strings; any other boxed type throws
                // InvalidCastException.
                string stringResult = (string)value;
                DTString stringValue = DTString.Upcast(result);

                // Plausibility is checked before assigning, so a rejected value leaves the
                // instance unassigned and the method returns false.
                assigned = stringValue.IsCorrect(stringResult);
                if (assigned)
                {
                    stringValue.Assign(stringResult);
                }
            }
            else if (OMEnumeration.IsOfType(result))
            {
                // Enumeration values are read from their OFL text; StandardAttribute has already
                // mapped them with EnumConversion.
                result.SetFromOFL((string)value, false, TLOutputFormat.CreateInstance(TLOutputFormat.EOutputFormatType.TLP_T));
            }
            else if (DTLong.IsOfType(result))
            {
                // Unboxing needs exactly an int, so a boxed long or short throws even when its
                // value would fit.
                DTLong.Upcast(result).Assign((int)value);
            }
            else if (DTShort.IsOfType(result))
            {
                // Unboxing needs exactly a short, so a boxed int such as 5 throws
                // InvalidCastException although 5 is in range.
                short shortResult = (short)value;
                DTShort shortValue = DTShort.Upcast(result);

                // A value outside what the type accepts is not assigned and makes the method
                // return false.
                assigned = shortValue.IsCorrect(shortResult);
                if (assigned)
                {
                    shortValue.Assign(shortResult);
                }
            }
            else if (global::Torderel.Pws.Lug.Wrap.DT.Wahrheit.IsOfType(result))
            {
                // Boolean input is stored as a character: true becomes 'J' and false becomes 'N',
                // narrowed to sbyte.
                global::Torderel.Pws.Lug.Wrap.DT.Wahrheit.Upcast(result).Assign((sbyte)((bool)value ? 'J' : 'N'));
            }
            else if (global::Torderel.Pws.Lug.Wrap.DT.Schalter.IsOfType(result))
            {
                // Boolean input is stored as a number: true becomes 1 and false becomes 0.
                global::Torderel.Pws.Lug.Wrap.DT.Schalter.Upcast(result).Assign((sbyte)((bool)value ? 1 : 0));
            }
            else if (DTChar.IsOfType(result))
            {
                // The value must be boxed as sbyte; a boxed char or byte throws
                // InvalidCastException.
                DTChar.Upcast(result).Assign((sbyte)value);
            }
            else if (global::Torderel.Pws.Lug.Wrap.DT.Abrechnungsdatum.IsOfType(result))
            {
                // The API string is parsed into a month, and a parse failure returns false instead
                // of throwing.
                assigned = LugBaseBusinessSubject.ConvertApiStringToMonthOfEmergence((string)value, out DateTime monthOfEmergence);

                if (assigned)
                {
                    // Only a successfully parsed month is assigned.
                    global::Torderel.Pws.Lug.Wrap.DT.Abrechnungsdatum.Upcast(result).Assign(monthOfEmergence);
                }
            }
            else if (DTDate.IsOfType(result))
            {
                // The value must be a Connect Date, which is converted explicitly to DateTime
                // before it is assigned.
                DTDate.Upcast(result).Assign((DateTime)(Connect.Contracts.Date)value);
            }
            else if (DTDecimal.IsOfType(result))
            {
                // Decimal fields arrive as double; a boxed decimal or float throws
                // InvalidCastException.
                double doubleResult = (double)value;
                DTDecimal doubleValue = DTDecimal.Upcast(result);

                // Checked before assigning, in the same way as strings and shorts.
                assigned = doubleValue.IsCorrect(doubleResult);
                if (assigned)
                {
                    doubleValue.Assign(doubleResult);
                }
            }
            else if (global::Torderel.Pws.Lug.Wrap.DT.SV_Nummer.IsOfType(result))
            {
                // The value is assigned as a string without a plausibility check in this method.
                global::Torderel.Pws.Lug.Wrap.DT.SV_Nummer.Upcast(result).Assign((string)value);
            }
            else
            {
                // Any other data type is unsupported, so the value counts as not assigned and the
                // caller reports the field.
                assigned = false;
            }

            return assigned;
        }

        /// <summary>
        /// Returns whether the given standard attribute STIM meta attribute is an enumeration.
        /// </summary>
        /// <param name="stimMetaAttribute">The standard attribute STIM meta attribute.</param>
        protected static bool IsEnum(StimMetaAttribute stimMetaAttribute)
        {
            // An attribute is treated as an enumeration exactly when its enum short field id is
            // not the -1 marker.
            return stimMetaAttribute.EnumShortFieldId != UndefinedFieldId;
        }

        #endregion
    }

    #endregion
}
