/*
 * Writes the values named in a request onto existing back-end records. When the subclass allows
 * it, records that do not exist yet are created too. PreExecute reads the operation and the
 * parameter from the repository and fixes the request mode. It checks that an update is complete
 * and builds the shared requestContext with its context graph. DoExecute builds the business
 * object hierarchy and turns the properties to write into a ValueDictionary. It then collects and
 * sets the writable attributes, validates and saves them, and builds the result object.
 * PostExecute cleans the repository and stores the results, so the three steps must run in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Message;
using Torderel.Connect.Contracts.Parameters;
using Torderel.Connect.Contracts.Parameters.KnownParameters;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;

using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;

using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    /// <summary>
    /// Writes an instance from PersAgg layer down to STIM with defined values. No creation of objects is supported.
    /// </summary>
    [CLSCompliant(false)]
    [BusinessSubject("Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite")]
    public class GenericWrite : LugBaseBusinessSubject
    {
        /// <summary>
        /// Created in PreExecute and then read by DoExecute and PostExecute, so neither of those
        /// can run before PreExecute.
        /// </summary>
        private RequestContext requestContext;

        /// <summary>
        /// Flag signalling, whether the business object will be created if it is not already present in the system.
        /// </summary>
        protected virtual bool CreateObjectIfNotExists
        {
            get
            {
                // Returning false keeps an Update request as a plain Update.
                // GenericWriteAllowCreate returns true so that PreExecute turns Update into
                // CreateOrUpdate.
                return false;
            }
        }

        #region

        /// <inheritdoc />
        protected override void PreExecute()
        {
            var operation = this.Repository.GetSingularContent<TorderelConnectOperation>();
            var parameter = this.Repository.GetSingularContent<Parameter>();
            Date referenceDate = this.GetDateFromCustomParameter();

            RequestModes requestMode = GetRequestMode(parameter.RequestMode);

            // Only Update is upgraded. Create and any other mode pass through unchanged.
            if (requestMode == RequestModes.Update && this.CreateObjectIfNotExists)
            {
                requestMode = RequestModes.CreateOrUpdate;
            }

            // Missing mandatory data
            CheckMandatoryAttributesForUpdateOperation(parameter, operation.Context);

            this.requestContext = new RequestContext(
                LugBaseBusinessSubject.StimMetadata,
                requestMode,
                referenceDate,
                CentralClientsList,
                this.HandleMessage);

            // The extension calls below iterate a ToList copy of the graph, so the loop is
            // unaffected if a callback changes the graph.
            this.requestContext.ContextGraph.FillContextGraph(operation.Context);

            foreach (ContextGraphElement element in this.requestContext.ContextGraph.ToList())
            {
                this.requestContext.ExtensionsCollection.OnCompleteContextGraph(element.DataType, this.Repository);
            }
        }

        /// <summary>
        /// This decides from the raw parameter.RequestMode, not from the upgraded requestMode. It
        /// therefore also runs for the allow-create variant when the request says Update.
        /// </summary>
        private static void CheckMandatoryAttributesForUpdateOperation(Parameter parameter, ServiceBusObject repositoryContextGraph)
        {
            // Not needed in case of other modes
            if (parameter.RequestMode != RequestMode.Update)
            {
                return;
            }

            // Change is not called in case of create or update
            if (repositoryContextGraph == null)
            {
                return;
            }

            // The expected count is the number of properties to write, plus the writeable
            // properties of the context object's type, plus one for Id. For example, 2 properties
            // to write and 3 writeable properties give 6.
            int expectedCountToWrite = (parameter.GetPropertiesToWrite()?.Properties.Count ?? 0) + // settable fields defined in properties to write
                                       repositoryContextGraph.GetType().GetProperties().Where(LugEnvironment.LugFieldInfoProvider.IsWriteable).ToList().Count + 1; // settable fields defined in operation object (+1 for Id)  

            // With an expected count of 6, a context graph of 5 elements passes because 5 + 1 is
            // not less than 6. A graph of 4 elements throws.
            if (repositoryContextGraph.Count() + 1 < expectedCountToWrite)
            {
                throw new ConceptualException(GeneralConstants.Messages.ObjectToWriteNotComplete);
            }
        }
        #endregion

        #region

        /// <inheritdoc />
        protected override void DoExecute()
        {
            #region Building BObjHierarchy

            // The hierarchy has to exist first, because the value dictionary, the attribute lookup
            // and the save all read its elements and its rest resource element.
            this.requestContext.BusinessObjectHierarchy.CreatePrimaryBusinessObjectHierarchy();
            this.requestContext.BusinessObjectHierarchy.CreateSubBusinessHierarchyObjectLists();

            foreach (BusinessObjectHierarchyElement element in this.requestContext.BusinessObjectHierarchy)
            {
                this.requestContext.ExtensionsCollection.OnCompleteBusinessHierarchy(element.DataType);
            }

            #endregion

            #region  Building ValueDictionary

            // The result replaces any earlier dictionary, and each context graph type is then
            // offered to the extensions.
            this.requestContext.ValueDictionary = this.GetValueDictionaryForRestResourceElement();

            foreach (ContextGraphElement element in this.requestContext.ContextGraph)
            {
                this.requestContext.ExtensionsCollection.OnCompleteValueDictionary(element.DataType);
            }

            #endregion

            // Checks if all mandatory fields are filled in the create case.
            if (this.requestContext.RequestMode == RequestModes.Create && !this.CheckMandatoryAttributesForCreateOperation(this.requestContext.ValueDictionary))
            {
                // By this point CheckMandatoryAttributesForCreateOperation has already passed each
                // missing field to HandleMessage. This one exception covers all of them. Only
                // Create is checked, so CreateOrUpdate skips the check.
                throw new ConceptualException(GeneralConstants.Messages.OneOrMoreMandatoryFieldsAreMissing);
            }

            #region Building PersAgg and set values to STIM

            // The order matters. GetAttributesPersAgg fills each element's
            // WritableAttributesDictionary, and SetAttributesPersAgg only writes the attributes
            // found there.
            GetAttributesPersAgg(this.requestContext);
            SetAttributesPersAgg(this.requestContext);

            #endregion

            #region  Reset working set if this was not the last step

            // This records which types PostExecute removes from the repository.
            this.requestContext.GatherTypesToRemoveFromRepository();

            #endregion

            #region  Saving attributes and dispose PersAgg

            // Saving comes after the setting step, so the stored records hold the values written
            // above.
            SavePersAgg(this.requestContext);

            #endregion

            #region  Collecting results
            this.CollectAndStoreResults();
            #endregion
        }

        /// <inheritdoc />
        protected override void PostExecute()
        {
            // Both lists were filled in DoExecute, so PostExecute depends on DoExecute having run.
            this.CleanRepository(this.requestContext.TypesToRemoveFromRepository);
            this.StoreResultsInRepository(this.requestContext.ResultList);
        }

        /// <inheritdoc />
        public override void Rollback()
        {
        }

        /// <summary>
        /// Checks if all mandatory fields are filled in case of create operations. Adds messages for errors to result list.
        /// </summary>
        /// <param name="valueDictionary">Values</param>
        /// <returns>True, if all mandatory fields are filled.</returns>
        private bool CheckMandatoryAttributesForCreateOperation(ValueDictionary valueDictionary)
        {
            // The method keeps checking after the first miss, so every missing mandatory field
            // gets its own message.
            bool result = true;
            Type restResouceElementType = this.requestContext.BusinessObjectHierarchy.GetRestResourceElement().DataType;

            // Look if anything is existing for the ID-Property 
            LugFieldInfoAttribute lugFieldInfoAttribute = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(restResouceElementType);

            // The type-level attribute of the rest resource stands for its Id. Its field id
            // depends on the request mode, and a miss is reported under the name "Id".
            if (lugFieldInfoAttribute != null && lugFieldInfoAttribute.IsMandatoryToCreate
                && !valueDictionary.ContainsKey(LugFieldInfoAttributeExtension.GetFieldIdForRequestMode(lugFieldInfoAttribute, this.requestContext.RequestMode)))
            {
                this.HandleMessage(GeneralConstants.Messages.MandatoryFieldIsMissing("Id"));
                result = false;
            }

            // Every public property is checked through its own field info. A property without that
            // attribute is never mandatory.
            foreach (PropertyInfo property in restResouceElementType.GetProperties())
            {
                lugFieldInfoAttribute = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(property);
                if (lugFieldInfoAttribute != null && lugFieldInfoAttribute.IsMandatoryToCreate
                    && !valueDictionary.ContainsKey(LugFieldInfoAttributeExtension.GetFieldIdForRequestMode(lugFieldInfoAttribute, this.requestContext.RequestMode)))
                {
                    this.HandleMessage(GeneralConstants.Messages.MandatoryFieldIsMissing(property.Name));
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Saves the PersAgg with the given values. If error occurs exception is thrown.
        /// </summary>
        private static void SavePersAgg(RequestContext requestContext)
        {
            foreach (BusinessObjectHierarchyElement element in requestContext.BusinessObjectHierarchy)
            {
                // Every hierarchy element is validated before the transaction starts. OK and
                // OK_NOTE both pass, and any other code aborts with nothing saved.
                int buildResult = requestContext.CielMainService.Validate(OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.MiPdmCheckIntensityOptimal), element.PersAggHandle);

                if (buildResult != CIELDefines.WRAP_CIEL_OK && buildResult != CIELDefines.WRAP_CIEL_OK_NOTE)
                {
                    throw new TechnicalException(GeneralConstants.Messages.NotValid(element.DataType.Name));
                }
            }

            // The using block disposes the transaction even when a failed save throws, so
            // EndTransaction is reached only if every save returns OK.
            using (OMTransaction transaction = OMTransaction.CreateInstance())
            {
                transaction.BeginTransaction();

                foreach (BusinessObjectHierarchyElement element in requestContext.BusinessObjectHierarchy)
                {
                    // Saving is stricter than validating. Only WRAP_CIEL_OK is accepted here, so
                    // OK_NOTE counts as a failed save.
                    if (requestContext.CielMainService.Save(element.PersAggHandle) != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new TechnicalException(GeneralConstants.Messages.SaveUnsuccessful);
                    }
                }

                // Sub-elements are validated and saved inside the same transaction as the main
                // elements.
                SaveSubPersAggs(requestContext);

                transaction.EndTransaction();
            }
        }

        /// <summary>
        /// Extensions are notified before the data transfer object is built and again after it is
        /// built. The object goes into ResultList, which PostExecute stores.
        /// </summary>
        private void CollectAndStoreResults()
        {
            var restResource = this.requestContext.BusinessObjectHierarchy.GetRestResourceElement();
            this.requestContext.ExtensionsCollection.BeforeStoreBusinessObject(restResource.DataType);
            var dto = CreateDataTransferObject(this.requestContext);
            this.requestContext.ExtensionsCollection.OnDataTransferObjectCreated(restResource.DataType, dto);            
            this.requestContext.ResultList.Add(dto);
        }

        private static void SaveSubPersAggs(RequestContext requestContext)
        {
            BusinessObjectHierarchyElement restResouceElement = requestContext.BusinessObjectHierarchy.GetRestResourceElement();

            foreach (BusinessObjectHierarchyElement subPersAggElement in restResouceElement.SubBusinessObjectList)
            {
                // This is a return, not a continue. The first sub-element with an empty handle
                // ends the method, so the sub-elements after it are neither validated nor saved.
                if (subPersAggElement.PersAggHandleIsEmpty)
                {
                    return;
                }

                int buildResult = requestContext.CielMainService.Validate(OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.MiPdmCheckIntensityOptimal), subPersAggElement.PersAggHandle);

                if (buildResult != CIELDefines.WRAP_CIEL_OK && buildResult != CIELDefines.WRAP_CIEL_OK_NOTE)
                {
                    throw new TechnicalException(GeneralConstants.Messages.NotValid(restResouceElement.DataType.Name));
                }

                buildResult = requestContext.CielMainService.Save(subPersAggElement.PersAggHandle);

                if (buildResult != CIELDefines.WRAP_CIEL_OK)
                {
                    throw new TechnicalException(GeneralConstants.Messages.SaveUnsuccessful);
                }
            }
        }
        #endregion

        #region PersAgg

        /// <summary>
        /// Each field id is handled separately. Several fields that resolve to the same attribute
        /// are registered only once, because of the ContainsKey check in GetAttributesForField.
        /// </summary>
        private static void GetAttributesPersAgg(RequestContext requestContext)
        {
            foreach (KeyValuePair<int, object> element in requestContext.ValueDictionary)
            {
                GetAttributesForField(requestContext, element.Key);
            }
        }

        #region GetAttributes

        private static void GetAttributesForField(RequestContext requestContext, int fieldId)
        {
            StimMetaAttribute stimMetaClassAttribute = GetStimMetaAttribute(requestContext, fieldId);
            StimMetaAttribute ownerAttribute = stimMetaClassAttribute.GetOwnerAttribute();
            StimMetaAttribute grandOwnerAttribute = ownerAttribute?.GetOwnerAttribute();

            // A field whose grand-owner is a history attribute is written through that whole
            // history attribute. Otherwise its owner is used, and with no owner the field's own
            // attribute is used.
            StimMetaAttribute relevantAttribute = grandOwnerAttribute != null && grandOwnerAttribute.AttributeType == StimMetaAttribute.EAttributeType.eHistarray
                                                      ? grandOwnerAttribute
                                                      : ownerAttribute ?? stimMetaClassAttribute;

            string attriplexRoot = relevantAttribute.AttriplexRoot;

            // If the chosen attribute has no attriplex root, the field's owner supplies the root
            // that locates the hierarchy element.
            if (string.IsNullOrEmpty(attriplexRoot))
            {
                attriplexRoot = stimMetaClassAttribute.GetOwnerAttribute().AttriplexRoot;
            }

            BusinessObjectHierarchyElement element = requestContext.BusinessObjectHierarchy.GetHierarchyElementByName(attriplexRoot);

            // If the attribute is already registered, the method returns early, so the wrapper is
            // created only once per attribute name.
            if (element.WritableAttributesDictionary.ContainsKey(relevantAttribute.AttributeName))
            {
                return;
            }

            // The attribute type picks the wrapper class. History attributes also receive the
            // request's reference date, and any other type throws NotImplementedException.
            switch (relevantAttribute.AttributeType)
            {
                case StimMetaAttribute.EAttributeType.eNormal:
                    element.WritableAttributesDictionary[relevantAttribute.AttributeName] = new StandardAttribute(relevantAttribute);
                    break;

                case StimMetaAttribute.EAttributeType.eConnection:
                    element.WritableAttributesDictionary[relevantAttribute.AttributeName] =
                        new ConnectionAttribute(StimMetaConnectionAttribute.CreateInstance(relevantAttribute.GetWrappedNativeInstance()));
                    break;

                case StimMetaAttribute.EAttributeType.eHistarray:
                    element.WritableAttributesDictionary[relevantAttribute.AttributeName] = new HistoryArrayAttribute(relevantAttribute, requestContext.ReferenceDate);
                    break;

                default:
                    throw new NotImplementedException();
            }
        }

        private static StimMetaAttribute GetStimMetaAttribute(RequestContext requestContext, int fieldId)
        {
            StimMetaAttribute attribute;
            // The search runs from the last hierarchy element back to the first. If several
            // elements know the field id, the later element wins.
            var i = requestContext.BusinessObjectHierarchy.Count() - 1;
            do
            {
                attribute = requestContext.BusinessObjectHierarchy.GetElementAt(i).MetaPersAgg.OwnerGroup.FindAttributeByFieldId(fieldId);
                i--;
            }
            while (attribute == null);

            return attribute;
        }
        #endregion

        #region SetAttributes

        /// <summary>
        /// Sets the Attributes according to the ValueDictionary in the PersAgg.
        /// </summary>
        private static void SetAttributesPersAgg(RequestContext requestContext)
        {
            // Every main element must be able to set all of its collected attributes. An attribute
            // that lacks any of its mandatory values aborts the whole write.
            foreach (BusinessObjectHierarchyElement element in requestContext.BusinessObjectHierarchy)
            {
                foreach (KeyValuePair<string, WriteableAttribute> attributes in element.WritableAttributesDictionary)
                {
                    WriteableAttribute attribute = attributes.Value;
                    if (attribute.HasAllMandatoryValues(requestContext.ValueDictionary))
                    {
                        attribute.Set(requestContext.CielMainService, requestContext.BusinessObjectHierarchy, requestContext.ValueDictionary);
                    }
                    else
                    {
                        int fieldId = attribute.FieldId;
                        // A negative FieldId makes the error name every field in FieldIds instead
                        // of a single field.
                        if (fieldId < 0)
                        {
                            throw new ConceptualException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(attribute.FieldIds.Select(requestContext.ValueDictionary.GetFieldName)));
                        }

                        throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(requestContext.ValueDictionary.GetFieldName(fieldId)));
                    }
                }
            }

            // Sub-elements are handled after the main elements.
            SetAttributesSubPersAggs(requestContext);
        }

        private static void SetAttributesSubPersAggs(RequestContext requestContext)
        {
            BusinessObjectHierarchyElement restResouceElement = requestContext.BusinessObjectHierarchy.GetRestResourceElement();

            foreach (BusinessObjectHierarchyElement subPersAggElement in restResouceElement.SubBusinessObjectList)
            {
                // As in SaveSubPersAggs, the first empty handle ends the loop, skipping the
                // sub-elements after it.
                if (subPersAggElement.PersAggHandleIsEmpty)
                {
                    return;
                }

                foreach (KeyValuePair<string, WriteableAttribute> attributes in subPersAggElement.WritableAttributesDictionary)
                {
                    WriteableAttribute attribute = attributes.Value;
                    // Unlike the main elements, an attribute here that lacks mandatory values is
                    // skipped without an error.
                    if (attribute.HasAllMandatoryValues(requestContext.ValueDictionary))
                    {
                        attribute.Set(requestContext.CielMainService, requestContext.BusinessObjectHierarchy, requestContext.ValueDictionary);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The dictionary is built from the rest resource object held in the repository. Each value
        /// is keyed by its mode-dependent field id and keeps its property name, which error
        /// messages read back later.
        /// </summary>
        private ValueDictionary GetValueDictionaryForRestResourceElement()
        {
            Type restResourceDataType = this.requestContext.BusinessObjectHierarchy.GetRestResourceElement().DataType;
            BusinessObject restResourceElement = this.Repository.GetSingularContent(restResourceDataType);

            var dictionary = new ValueDictionary();
            PropertiesToWrite propertiesToWrites = this.Repository.GetSingularContent<Parameter>().GetPropertiesToWrite();

            // When no properties to write were supplied, an empty dictionary is returned and
            // nothing is written.
            if (propertiesToWrites == null)
            {
                return dictionary;
            }

            foreach (string propertyName in propertiesToWrites.Properties.ToList())
            {
                // Id never becomes a value to write.
                if (propertyName == "Id")
                {
                    continue;
                }

                PropertyInfo property = restResourceDataType.GetProperty(propertyName);

                // A property name unknown on the rest resource type aborts the request, and so
                // does a property without field info or one marked read-only.
                if (property == null)
                {
                    throw new ConceptualException(GeneralConstants.Messages.FieldDoesNotExist(propertyName));
                }

                object value = property.GetValue(restResourceElement);
                LugFieldInfoAttribute lugFieldInfoAttribute = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(property);

                if (lugFieldInfoAttribute != null && !lugFieldInfoAttribute.ReadOnly)
                {
                    int classId = this.requestContext.BusinessObjectHierarchy.GetRestResourceElement().MetaPersAgg.ClassId;

                    // If an extension reports the value as enum-like for this class and field, the
                    // fixed string literal below is stored in place of the request's value.
                    if (!this.requestContext.ExtensionsCollection.IsEnumLikeClientSetting(classId, LugFieldInfoAttributeExtension.GetFieldIdForRequestMode(lugFieldInfoAttribute, this.requestContext.RequestMode), value))
                    {
                        dictionary.Add(LugFieldInfoAttributeExtension.GetFieldIdForRequestMode(lugFieldInfoAttribute, this.requestContext.RequestMode), value, propertyName);
                    }
                    else
                    {
                        dictionary.Add(LugFieldInfoAttributeExtension.GetFieldIdForRequestMode(lugFieldInfoAttribute, this.requestContext.RequestMode), "wie_mandanteneinstellung", propertyName);
                    }
                }
                else
                {
                    throw new ConceptualException(GeneralConstants.Messages.FieldIsReadOnly(propertyName));
                }
            }

            return dictionary;
        }
        #endregion
    }
}
