/*
 * Writes one incoming field value onto one attribute of a payroll record. The constructor stores
 * the meta attribute, and FieldId, ClassId and Attriplex are all read from it. Set finds the
 * hierarchy element named by the meta attribute's root and reads the field's value. It maps
 * enumeration values first, then formats the value by class id, except for the REST resource's own
 * field, which is passed through as a string. The result is written through the main service with
 * full checking. Both presence checks reduce to whether the dictionary holds the field id.
 */
using Torderel.Connect.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.MOFL;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    #region Class StandardAttribute

    /// <summary>
    /// Provides methods to set standard attributes.
    /// </summary>
    internal sealed class StandardAttribute : WriteableAttribute
    {
        #region Contructor

        /// <summary>
        /// Initialize a new instance of the <see cref="StandardAttribute" />
        /// class with the given standard attribute STIM meta attribute.
        /// </summary>
        /// <param name="stimMetaAttribute">
        /// Standard attribute STIM meta attribute.
        /// </param>
        public StandardAttribute(StimMetaAttribute stimMetaAttribute)
        {
            // Every property below reads from this object, so none of them work if it is null.
            this.StimMetaAttribute = stimMetaAttribute;
        }

        #endregion

        #region Public methods

        /// <inheritdoc/>
        public override bool HasAllMandatoryValues(ValueDictionary valueDictionary)
        {
            // A standard attribute covers exactly one field, so the key being present satisfies
            // the check, even when the stored value is null.
            return valueDictionary.ContainsKey(this.FieldId);
        }

        /// <inheritdoc/>
        public override bool HasAnyValue(ValueDictionary valueDictionary)
        {
            // With a single field, "any value present" and "all mandatory values present" are the
            // same test.
            return this.HasAllMandatoryValues(valueDictionary);
        }

        /// <inheritdoc/>
        public override void Set(
            CDLCIEL_MainService cielMainService, BusinessObjectHierarchy businessObjectHierarchy, ValueDictionary valueDictionary)
        {
            BusinessObjectHierarchyElement restResourceElement = businessObjectHierarchy.GetRestResourceElement();
            BusinessObjectHierarchyElement rootElement = businessObjectHierarchy.GetHierarchyElementByName(this.StimMetaAttribute.AttriplexRoot);
            // Without a pers agg handle there is nothing to write onto, so the value is skipped
            // quietly instead of raising an error.
            if (rootElement.PersAggHandleIsEmpty)
            {
                return;
            }

            CDLCIEL_HandleAggHandle persAggHandle = rootElement.PersAggHandle;
            // An absent field leaves the attribute untouched; a present null value still goes on
            // and makes the attribute undefined during formatting.
            if (valueDictionary.TryGetValue(this.FieldId, out object obj))
            {
                if (IsEnum(this.StimMetaAttribute))
                {
                    // Enumeration values arrive as text and are mapped to the PWS form before
                    // formatting; a null value passes null into the mapping.
                    obj = EnumConversion.ConvToPws(obj?.ToString(), this.ClassId);
                }

                string result;
                // The REST resource's own field is passed as its plain text and skips formatting
                // and its plausibility checks (a client's number is an int).
                if (this.FieldId != restResourceElement.FieldId)
                {
                    if (!GetFormattedStringValue(obj, this.ClassId, out result))
                    {
                        // A value rejected by conversion or a plausibility check counts as a
                        // caller error and is reported with the field's name before the service is
                        // called.
                        throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(valueDictionary.GetFieldName(this.FieldId)));
                    }
                }
                else
                {
                    result = obj?.ToString();
                }

                // Full check intensity is requested; any return code other than WRAP_CIEL_OK is
                // treated as a technical failure naming the field.
                if (cielMainService.SetAttribute(persAggHandle, this.Attriplex, result, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.CheckIntensity_Full)) != CIELDefines.WRAP_CIEL_OK)
                {
                    throw new TechnicalException(GeneralConstants.Messages.FieldCouldNotBeSet(valueDictionary.GetFieldName(this.FieldId)));
                }
            }
        }

        #endregion

        #region Public properties

        /// <inheritdoc/>
        public override int FieldId
        {
            get
            {
                return this.StimMetaAttribute.FieldId;
            }
        }

        /// <inheritdoc/>
        public override IEnumerable<int> FieldIds
        {
            get
            {
                // A new one-element list is built on every read, so callers may change it without
                // affecting this attribute.
                return new List<int> { this.FieldId };
            }
        }

        /// <inheritdoc/>
        public override int ClassId
        {
            get
            {
                return this.StimMetaAttribute.AttributeClassId;
            }
        }

        /// <inheritdoc/>
        public override string Attriplex
        {
            get
            {
                return this.StimMetaAttribute.Attriplex;
            }
        }

        #endregion
    }

    #endregion
}
