/*
 * Writes one connection between business objects through the CIEL wrapper. The constructor wraps
 * each editable sub-attribute of the connection metadata as a StandardAttribute, and the mandatory
 * and any-value checks are passed on to those. Set finds the hierarchy element that owns the
 * connection, has GetConnectionUpdateInfo build the update data, and passes that data to
 * SetConnection. If the write fails, Set throws with the names of the sub-fields.
 * GetConnectionUpdateInfo starts from the selection mode chosen by CreateConnectionUpdateInfo,
 * then adds an ownerId entry when a parent class is set, one entry per sub-attribute value, and
 * one entry per special attribute copied into the connection's class.
 */
using System.Collections.Generic;
using System.Linq;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>
    /// Class describing a connection attribute.
    /// </summary>
    internal sealed class ConnectionAttribute : WriteableAttribute
    {
        /// <summary>
        /// Holds only the editable sub-attributes and is filled once in the constructor; its order
        /// is the order in which entries are added to the update info.
        /// </summary>
        private readonly List<WriteableAttribute> attributeList;
        /// <summary>
        /// Connection metadata: its Base supplies the attriplex, class id and owner lookups, and it
        /// also gives the parent class, the special attributes and the connection kind.
        /// </summary>
        private readonly StimMetaConnectionAttribute stimMetaConnectionAttribute;

        /// <summary>
        /// Constructor for class <see cref="ConnectionAttribute" />
        /// </summary>
        /// <param name="stimMetaConnectionAttribute"> From MOFL gathered information of the connection. </param>
        public ConnectionAttribute(StimMetaConnectionAttribute stimMetaConnectionAttribute)
        {
            // Base becomes the inherited StimMetaAttribute, so ClassId and Attriplex below
            // describe the connection itself, not one of its sub-attributes.
            this.StimMetaAttribute = stimMetaConnectionAttribute.Base;
            this.stimMetaConnectionAttribute = stimMetaConnectionAttribute;
            this.attributeList = new List<WriteableAttribute>();

            // Non-editable sub-attributes are skipped, so they are neither checked for values nor
            // written.
            foreach (StimMetaAttribute stimMetaAttribute in stimMetaConnectionAttribute.SubAttributeArray.Where(a => a.IsEditable))
            {
                this.attributeList.Add(new StandardAttribute(stimMetaAttribute));
            }
        }

        /// <summary>
        /// Decides if the all required values given from the ValueDictionary.
        /// Delegates call to its subattributes.
        /// </summary>
        /// <param name="valueDictionary"> Port for the values of the business object to set. </param>
        /// <returns> True if for all mandatory Attributes a value is present. </returns>
        public override bool HasAllMandatoryValues(ValueDictionary valueDictionary)
        {
            // With no editable sub-attributes, All yields true, so an empty connection never
            // counts as missing mandatory values.
            return this.attributeList.All(attribute => attribute.HasAllMandatoryValues(valueDictionary));
        }

        /// <summary>
        /// Decides if at least one value for an attribute is given.
        /// Delegates call to its subattributes.
        /// </summary>
        /// <param name="valueDictionary"> Port for the values of the business object to set. </param>
        /// <returns> True if for at least one attribute a value is present. </returns>
        public override bool HasAnyValue(ValueDictionary valueDictionary)
        {
            // With no editable sub-attributes, Any yields false, so an empty connection counts as
            // having no value.
            return this.attributeList.Any(attribute => attribute.HasAnyValue(valueDictionary));
        }

        /// <summary>
        /// Sets connection.
        /// </summary>
        /// <param name="cielMainService"> Port for database interaction (CIEL). </param>
        /// <param name="businessObjectHierarchy"> Ports representation of the business object hierarchy. </param>
        /// <param name="valueDictionary"> Port for the values of the business object to set. </param>
        public override void Set(CDLCIEL_MainService cielMainService, BusinessObjectHierarchy businessObjectHierarchy, ValueDictionary valueDictionary)
        {
            // The element is chosen by the connection's AttriplexRoot, which names the business
            // object the connection hangs on.
            BusinessObjectHierarchyElement businessObjectHierarchyElement = businessObjectHierarchy.GetHierarchyElementByName(this.stimMetaConnectionAttribute.Base.AttriplexRoot);

            // Without a persisted aggregate handle there is nothing to attach the connection to,
            // so the method returns without writing anything and without an error.
            if (businessObjectHierarchyElement.PersAggHandleIsEmpty)
            {
                return;
            }

            CDLCIEL_HandleAggHandle persAggHandle = businessObjectHierarchyElement.PersAggHandle;

            // The list only grows in the constructor, so this throws when no editable
            // sub-attribute was collected; the message uses this.FieldId, which is always -1 here.
            if (this.attributeList.Capacity == 0)
            {
                throw new TechnicalException(GeneralConstants.Messages.FieldCouldNotBeSet(valueDictionary.GetFieldName(this.FieldId)));
            }

            CDLCIEL_ConnectionUpdateInfo connectionUpdateInfo = this.GetConnectionUpdateInfo(cielMainService, businessObjectHierarchy, valueDictionary);
            // Any return code other than WRAP_CIEL_OK counts as failure; because FieldId is fixed
            // at -1, the error lists the names of all sub-attribute fields taken from FieldIds.
            if (cielMainService.SetConnection(persAggHandle, connectionUpdateInfo, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.E_CHECK_INHOUSE)) != CIELDefines.WRAP_CIEL_OK)
            {
                if (this.FieldId != UndefinedFieldId)
                {
                    throw new TechnicalException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(this.attributeList.Select(a => valueDictionary.GetFieldName(a.FieldId))));
                }
                else
                {
                    throw new TechnicalException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(this.FieldIds.Select(valueDictionary.GetFieldName)));
                }
            }
        }

        /// <summary>
        /// Maps to ciel wrap: <see cref="CDLCIEL_ConnectionUpdateInfo"/>.
        /// </summary>
        /// <param name="cielMainService"> Port for database interaction (CIEL). </param>
        /// <param name="businessObjectHierarchy"> Ports representation of the business object hierarchy. </param>
        /// <param name="valueDictionary"> Port for the values of the business object to set. </param>
        /// <returns> Data class to prepare PWS connection set. <see cref="CDLCIEL_ConnectionUpdateInfo"/> </returns>
        public CDLCIEL_ConnectionUpdateInfo GetConnectionUpdateInfo(CDLCIEL_MainService cielMainService, BusinessObjectHierarchy businessObjectHierarchy, ValueDictionary valueDictionary)
        {
            // The selection type and the one-to-one flag come from the connection kind, see
            // CreateConnectionUpdateInfo.
            CDLCIEL_ConnectionUpdateInfo connectionUpdateInfo = this.CreateConnectionUpdateInfo();

            if (!string.IsNullOrEmpty(this.stimMetaConnectionAttribute.ParentClass))
            {
                // If the connection has a parent class (e.g. OrdVergKlasse in CatOrderClass)
                // an extra attribute containing the attriplex of the parent class has to be updated
                string ownerId = string.Empty;
                // Takes the first hierarchy element whose persistent aggregate name equals
                // ParentClass and reads its SetAttriplex attribute as the parent attriplex.
                foreach (BusinessObjectHierarchyElement businessObjectHierarchyElement in businessObjectHierarchy)
                {
                    if (businessObjectHierarchyElement.MetaPersAgg.Name == this.stimMetaConnectionAttribute.ParentClass)
                    {
                        cielMainService.GetAttribute(businessObjectHierarchyElement.PersAggHandle, this.stimMetaConnectionAttribute.SetAttriplex, out ownerId);
                        break;
                    }
                }

                // Covers both cases: no matching element was found, or the attribute read back
                // empty.
                if (string.IsNullOrEmpty(ownerId))
                {
                    throw new TechnicalException(GeneralConstants.Messages.OwnerIdNotSetForConnection(this.ClassId, this.Attriplex));
                }

                // ownerId gets the parent attriplex only if some sub-attribute has a non-null
                // value in the dictionary; otherwise ownerId is written as an empty string.
                connectionUpdateInfo.AddUpdateInfo(this.attributeList.Any(x => valueDictionary[x.FieldId] != null) ? CDLCIEL_UpdateInfo.CreateInstance("ownerId", ownerId) : CDLCIEL_UpdateInfo.CreateInstance("ownerId", string.Empty));
            }

            foreach (WriteableAttribute attribute in this.attributeList)
            {
                // The result of TryGetValue is not checked, so an absent field still goes through
                // conversion, formatting and writing like any other value.
                valueDictionary.TryGetValue(attribute.FieldId, out var value);

                if (WriteableAttribute.IsEnum(attribute.StimMetaAttribute))
                {
                    // Enum values are converted to PWS text using the sub-attribute's class id; a
                    // null value is passed on as a null string.
                    value = EnumConversion.ConvToPws(value?.ToString(), attribute.ClassId);
                }

                // A value that cannot be formatted for its class id aborts the whole connection
                // with a ConceptualException that names the field.
                if (!WriteableAttribute.GetFormattedStringValue(value, attribute.ClassId, out var strValue))
                {
                    throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(valueDictionary.GetFieldName(attribute.FieldId)));
                }

                // Each entry is keyed by the sub-attribute's own attriplex.
                connectionUpdateInfo.AddUpdateInfo(CDLCIEL_UpdateInfo.CreateInstance(attribute.Attriplex, strValue));
            }

            // In some cases the connection has to update an attribute of its class
            // e.g. AttachDMSPack in OrderAttach
            var specialList = this.stimMetaConnectionAttribute.SpecialattributeArray;
            // The owner group and the owner attribute's sub-attributes are fetched once and reused
            // for every special attribute.
            var ownerGroup = this.stimMetaConnectionAttribute.Base.GetOwnerGroup();
            var ownerAttributeList = this.stimMetaConnectionAttribute.Base.GetOwnerAttribute()?.SubAttributeArray;

            // For each special attribute, SrcAttplx1 names a source attribute and SrcAttplx2 one
            // of its sub-attributes, whose value is copied to DestAttriplex.
            foreach (StimMetaSpecialAttribute stimMetaSpecialAttribute in specialList)
            {
                StimMetaAttribute stimMetaAttribute = null;
                // The owner attribute's sub-attributes are searched first; the owner group lookup
                // on the next line is used only when no match was found there.
                if (ownerAttributeList != null)
                {
                    foreach (StimMetaAttribute attr in ownerAttributeList)
                    {
                        if (string.Equals(attr.Attriplex, stimMetaSpecialAttribute.SrcAttplx1))
                        {
                            stimMetaAttribute = attr;
                            break;
                        }
                    }
                }

                stimMetaAttribute = stimMetaAttribute ?? ownerGroup?.FindAttributeByAttriplex(stimMetaSpecialAttribute.SrcAttplx1, true);

                if (stimMetaAttribute == null)
                {
                    // Neither lookup found SrcAttplx1, so the special connection key is reported
                    // as invalid.
                    throw new TechnicalException(GeneralConstants.Messages.InvalidSpecialConnectionKey(stimMetaSpecialAttribute.SrcAttplx1));
                }

                var attributeList = stimMetaAttribute.SubAttributeArray.ToList();

                // First throws if no sub-attribute has the attriplex SrcAttplx2; otherwise the
                // value is read under that sub-attribute's field id.
                valueDictionary.TryGetValue(attributeList.First(x => x.Attriplex == stimMetaSpecialAttribute.SrcAttplx2).FieldId, out object value);

                // The enum check and conversion use the source attribute and its class id, while
                // the formatting below uses the sub-attribute's class id.
                if (WriteableAttribute.IsEnum(stimMetaAttribute))
                {
                    value = EnumConversion.ConvToPws(value?.ToString(), stimMetaAttribute.AttributeClassId);
                }

                if (!WriteableAttribute.GetFormattedStringValue(value, attributeList.First(x => x.Attriplex == stimMetaSpecialAttribute.SrcAttplx2).AttributeClassId, out string strValue))
                {
                    // The error names the source attribute's field, not the sub-attribute that
                    // held the value.
                    throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(valueDictionary.GetFieldName(stimMetaAttribute.FieldId)));
                }

                // The value is written under DestAttriplex, an attribute of the connection's class
                // rather than a sub-attribute.
                connectionUpdateInfo.AddUpdateInfo(CDLCIEL_UpdateInfo.CreateInstance(stimMetaSpecialAttribute.DestAttriplex, strValue));
            }

            return connectionUpdateInfo;
        }

        private CDLCIEL_ConnectionUpdateInfo CreateConnectionUpdateInfo()
        {
            // These defaults stay in place for none and for any kind the switch does not list.
            CDLCIEL_ConnectionUpdateInfo.ESelectionType selection = default(CDLCIEL_ConnectionUpdateInfo.ESelectionType);
            bool oneToOne = false;

            // Example: updateConnection gives eReleaseOldConnections with oneToOne false,
            // updateConnectionOneToOne gives eFirstInSet with oneToOne true, and assignment and
            // idConnection both give eFirstInSet with oneToOne false.
            switch (this.stimMetaConnectionAttribute.SpecialConnection)
            {
                case StimMetaConnectionAttribute.ESpecialConnection.assignment:
                    selection = CDLCIEL_ConnectionUpdateInfo.ESelectionType.eFirstInSet;
                    break;
                case StimMetaConnectionAttribute.ESpecialConnection.assignmentOneToOne:
                    selection = CDLCIEL_ConnectionUpdateInfo.ESelectionType.eFirstInSet;
                    oneToOne = true;
                    break;
                case StimMetaConnectionAttribute.ESpecialConnection.idConnection:
                    selection = CDLCIEL_ConnectionUpdateInfo.ESelectionType.eFirstInSet;
                    break;
                case StimMetaConnectionAttribute.ESpecialConnection.updateConnection:
                    selection = CDLCIEL_ConnectionUpdateInfo.ESelectionType.eReleaseOldConnections;
                    break;
                case StimMetaConnectionAttribute.ESpecialConnection.updateConnectionOneToOne:
                    selection = CDLCIEL_ConnectionUpdateInfo.ESelectionType.eFirstInSet;
                    oneToOne = true;
                    break;
                case StimMetaConnectionAttribute.ESpecialConnection.eNone:
                    break;
            }

            // The update info is keyed by the connection's own attriplex, with the selection and
            // flag chosen above.
            return CDLCIEL_ConnectionUpdateInfo.CreateInstance(this.stimMetaConnectionAttribute.Base.Attriplex, selection, oneToOne);
        }

        /// <summary>
        /// Gets the field identifier.
        /// </summary>
        /// <value>
        /// The field identifier.
        /// </value>
        public override int FieldId => UndefinedFieldId;

        /// <summary>
        /// Gets the field ids.
        /// </summary>
        /// <value>
        /// The field ids.
        /// </value>
        public override IEnumerable<int> FieldIds => this.attributeList.SelectMany(a => a.FieldIds);

        /// <summary>
        /// Gets the class id of the connection. It's the <see cref="StimMetaAttribute.AttributeClassId" />
        /// of the contained <see cref="StimMetaConnectionAttribute" />
        /// </summary>
        /// <value>
        /// The class identifier of the connection.
        /// </value>
        public override int ClassId => this.StimMetaAttribute.AttributeClassId;

        /// <summary>
        /// Gets the <see cref="WriteableAttribute.Attriplex" /> of the connection.
        /// It's the <see cref="StimMetaAttribute.Attriplex" /> of
        /// the contained <see cref="StimMetaConnectionAttribute" />
        /// </summary>
        /// <value>
        /// The attriplex.
        /// </value>
        public override string Attriplex => this.StimMetaAttribute.Attriplex;
    }
}
