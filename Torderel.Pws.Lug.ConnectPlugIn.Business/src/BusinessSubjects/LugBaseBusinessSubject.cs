/*
 * Runs a plug-in request in a fixed sequence and turns stored attribute values into transfer
 * objects for the reply. Execute picks one or several data paths from the repository, checks the
 * component permission and initializes the thread. It then calls the derived class's PreExecute,
 * its DoExecute once per opened path, and PostExecute, while the HandleError overloads and
 * HandleMessage collect messages into the shared operation result and mark the current request.
 * CreateDataTransferObject instantiates the requested transfer type and fills its Id and
 * attributed properties through GetApiValueByFieldId, which chooses a history, nested-history or
 * plain read from the main service and converts the result with ConvertToPrimitiveType. The
 * remaining static helpers convert dates and months between the request formats and the native
 * formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Message;
using Torderel.Connect.Contracts.Parameters;
using Torderel.Connect.Contracts.ServiceBus.Crosscut;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Basis.IamHelper;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Cnet.DataPathConnection;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;

using Date = Torderel.Connect.Contracts.Date;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    /// <summary>
    /// Every Connect-BusinessSubject should inherit from TorderelConnectBusinessSubject
    /// </summary>
    [System.CLSCompliant(false)]
    public abstract class LugBaseBusinessSubject : TorderelConnectBusinessSubject
    {
        /// <summary>
        /// Legal rights check.
        /// </summary>
        [ServiceDependency]
        public IPermissionService PermissionService { get; set; }

        /// <summary>
        /// List of central clients read with method <code>GetCentralClientsFromRepository</code>.
        /// </summary>
        private IList<CentralClient> centralClientsList;

        /// <summary>
        /// List of central clients read with method <code>GetCentralClientsFromRepository</code>.
        /// The method is only called for the first requested element to reduce runtime.
        /// </summary>
        protected IList<CentralClient> CentralClientsList
        {
            get
            {
                // Loaded lazily on first access. The list is assigned before it is filled, so an
                // empty result is cached as well and the repository is not read again on later
                // accesses.
                if (centralClientsList == null)
                {
                    centralClientsList = new List<CentralClient>();
                    // Fills the list with the clients of every data path in the repository's
                    // DataPathList; e.g. two paths with 2 and 3 clients give 5 entries.
                    GetCentralClientsFromRepository(centralClientsList);
                }

                return centralClientsList;
            }
        }

        /// <summary>
        /// Current data path used for execution.
        /// </summary>
        private string currentDataPath;

        /// <summary>
        /// Meta information
        /// </summary>
        protected static StimMetaGroup StimMetadata
        {
            get
            {
                // Shared metadata from LugEnvironment; GetApiValueByFieldId resolves field ids
                // against it.
                return LugEnvironment.StimMetadata;
            }
        }

        /// <summary>
        /// Is called before data path is opened.
        /// </summary>
        protected abstract void PreExecute();

        /// <summary>
        /// Is called inside data path context, and may be called for more than one data path.
        /// </summary>
        protected abstract void DoExecute();

        /// <summary>
        /// Is called after data path is closed.
        /// </summary>
        protected abstract void PostExecute();

        /// <summary>
        /// Convert an error occured in TorderelConnect into a known LUG error.
        /// </summary>
        /// <param name="processMessage">If the parameter is null, nothing happens.</param>
        protected void HandleError(ProcessMessage processMessage)
        {
            // A null message leaves both the operation result and the request untouched.
            if (processMessage == null)
            {
                return;
            }

            // Convert the TL messages to the connect reqponse
            LugEnvironment.ExtractMessagesFromMessageList(TorderelConnectOperationResult.ProcessMessages);

            // transform the process message of LugException so some extent that the default severity of systemerrors (warning) is not used. The opration result should indicate error if it has been thrown
            processMessage.Severity = Severity.Error;
            // Added after the native messages extracted just above, so this error comes after them
            // in the list.
            TorderelConnectOperationResult.ProcessMessages.Add(processMessage);

            // Marks the request as stopped with the message text but, unlike the exception
            // overloads, does not mark it erroneous.
            CurrentRequest.SetStopped(processMessage.Description);
        }

        /// <summary>
        /// Convert all LugExceptions into ProcessMessages for Connect.
        /// As last information the plausiblity message is transformed into the response.
        /// </summary>
        /// <param name="exception">If the parameter is null, nothing happens.</param>
        protected void HandleError(LugException exception)
        {
            // Both the exception and its ProcessMessage must be present; otherwise nothing is
            // recorded.
            if (exception == null || exception.ProcessMessage == null)
            {
                return;
            }

            // Convert the TL messages to the connect reqponse
            LugEnvironment.ExtractMessagesFromMessageList(TorderelConnectOperationResult.ProcessMessages);

            // transform the process message of LugException so some extent that the default severity of systemerrors (warning) is not used. The opration result should indicate error if it has been thrown
            exception.ProcessMessage.Severity = Severity.Error;
            TorderelConnectOperationResult.ProcessMessages.Add(exception.ProcessMessage);

            CurrentRequest.SetStopped(exception.ProcessMessage.Description);
            // Records the exception itself on the request in addition to stopping it.
            CurrentRequest.SetErroneous(exception);
        }

        /// <summary>
        /// Convert the exception (i.e. plausibility message from native functionlibrary) into a known LUG error.
        /// </summary>
        /// <param name="exception">If the parameter is null, nothing happens.</param>
        protected void HandleError(NativeLugException exception)
        {
            // A null exception is ignored.
            if (exception == null)
            {
                return;
            }

            // Convert the TL messages to the connect reqponse
            LugEnvironment.ExtractMessagesFromMessageList(TorderelConnectOperationResult.ProcessMessages);
            // Builds one text from the native exception's fields in the order date, file, class,
            // method, reason and message, formatted with invariant culture so the output does not
            // depend on the machine's culture.
            ProcessMessage processMessage = GeneralConstants.Messages.CppException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "Native Exception cought at {1} in {5} {4} {3}: \nReason: {0} \nMessage: {2} \n",
                    exception.Reason,
                    exception.ErrorDate,
                    exception.ErrorText,
                    exception.Method,
                    exception.SourceClass,
                    exception.SourceFile));
            // transform the process message of LugException so some extent that the default severity of systemerrors (warning) is not used. The opration result should indicate error if it has been thrown
            processMessage.Severity = Severity.Error;
            TorderelConnectOperationResult.ProcessMessages.Add(processMessage);

            CurrentRequest.SetStopped(processMessage.Description);
            // As with LugException, the request is both stopped and marked erroneous.
            CurrentRequest.SetErroneous(exception);
        }

        /// <summary>
        /// Convert additional discovered information to the application instance, that shall not affect the operation result with
        /// error code.
        /// </summary>
        /// <param name="processMessage">If the parameter is null, nothing happens.</param>
        protected void HandleMessage(ProcessMessage processMessage)
        {
            // Success severity keeps informational messages, such as a data path that could not be
            // opened, from turning the operation result into an error, and the request is left
            // running.
            if (processMessage != null)
            {
                processMessage.Severity = Severity.Success;

                // For continue of execution it is necessary to NOT set something concerning the currentRequest! Otherwise er operation finished.
                TorderelConnectOperationResult.ProcessMessages.Add(processMessage);
            }
        }

        /// <summary>
        /// Start actions concerning all operations, i.e. common business before and after different tasks.
        /// </summary>
        /// <returns>true, if initialization is sucessfull</returns>
        /// <remarks>Add tasks to initialize cnet business functionality per thread!</remarks>
        private bool Initialize()
        {
            // Initialize threads (using wrappers!)
            try
            {
                // The permission check runs before the thread is initialized, so a locked
                // component never initializes it; CheckAppLock has already recorded the error.
                if (!CheckAppLock())
                {
                    return false;
                }
                LugEnvironment.InitializeThread();
            }
            catch (Exception exception)
            {
                // handle exceptions like core dumps
                HandleError(GeneralConstants.Messages.WoorInitError(exception.Message));
                // Any initialization exception is reported as an error message, and the false
                // result makes Execute return before PreExecute or DoExecute run.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false, if the current component is not allowed, i.e. the available rights are insufficient.
        /// </summary>
        /// <returns></returns>
        private bool CheckAppLock()
        {
            // A missing PermissionService is treated the same as a denied component. The component
            // is identified by the application abbreviation returned by TLProgVariantenInfo.
            if (PermissionService == null || !PermissionService.IsComponentAllowed(new Component(TLProgVariantenInfo.LiefereAnwendungskuerzel())))
            {
                HandleError(GeneralConstants.Messages.AppLocked);
                return false;
            }
            return true;
        }

        #region Overrides of TorderelConnectBusinessSubject

        /// <summary>
        /// Execution order: choose the data paths, open a trace scope, initialize, then run
        /// PreExecute, DoExecute per path and PostExecute, with message collection in finally and
        /// deinitialization when the outer lifetime manager is disposed. Any exception from the
        /// derived steps ends the whole run, so later paths and PostExecute are skipped and the
        /// exception is turned into an error message by the matching catch clause.
        /// </summary>
        public override void Execute()
        {
            DataPathList paths;

            // True only if the repository holds a DataPathList with at least one path. Inside the
            // branch below the value is narrowed to mean more than one path.
            var isMultiClientEnabled = Repository.TryGetSingularContent<DataPathList>(out paths)
                && paths.DataPaths != null
                && paths.DataPaths.Length != 0;

            // The path list is specified, that means all paths have to be opened.
            // For multi client data paths the business task would be executed in context of all defined paths.
            // For single client data paths only the first path will be used for execution.
            // Otherwise the current data path is retrieved from the odg.ini.
            if (isMultiClientEnabled)
            {
                // Example: one path gives false, and that path becomes current. Three paths give
                // true, and each is processed in turn. No list or an empty one falls back to the
                // active data path from LugEnvironment.
                isMultiClientEnabled = paths.DataPaths.Length > 1;
                if (!isMultiClientEnabled)
                {
                    currentDataPath = paths.DataPaths[0].Path;
                }
            }
            else
            {
                currentDataPath = LugEnvironment.RetrieveActiveDataPath();
            }

            // The trace scope covers initialization and the whole run, and is tagged with the
            // concrete subject's type name.
            using (var scope = new TraceScope(
                RttOpCodes.LugConnectPlugInComponent.LugConnectPlugInBusinessModule.ExecuteBusinessSubject, 
                GetType().FullName))
            {
                if (!Initialize())
                {
                    // Returning here skips the lifetime manager below, so Deinitialize is
                    // registered only after a successful Initialize.
                    return;
                }

                // Disposing this manager calls Deinitialize, which shuts the thread down after the
                // finally block below has run.
                using (new WrapperLifetimeManager(Deinitialize))
                {
                    // Waits for outstanding calls before any derived step starts.
                    LugEnvironment.WaitForPendingCalls();
                    try
                    {
                        // PreExecute runs once, before any data path of this run is opened by the
                        // code below.
                        PreExecute();

                        // check for client mode
                        if (isMultiClientEnabled)
                        {
                            string errorText;

                            foreach (var path in paths.DataPaths)
                            {
                                // set client manager to current path in case of update requests, since
                                // authorization is needed with path selection (client management must be initialized before execution)
                                currentDataPath = path.Path;

                                // A path that cannot be opened is reported as a success-level
                                // message, and the loop continues with the next path.
                                if (LugEnvironment.TryOpenDataPath(currentDataPath, out errorText))
                                {
                                    // The protocol handler and the inner lifetime manager are
                                    // scoped to one DoExecute call, so each path gets its own pair
                                    // and both are disposed before the path is closed.
                                    using (BaseDataProtocolHandler msgCollector = new BaseDataProtocolHandler())
                                    {
                                        using (new WrapperLifetimeManager())
                                        {
                                            DoExecute();
                                        }
                                    }

                                    // Closed only after a successful open.
                                    LugEnvironment.CloseDataPath();
                                }
                                else
                                {
                                    HandleMessage(GeneralConstants.Messages.DataPathNotFound(currentDataPath));
                                }
                            }
                        }
                        else
                        {
                            // You have to open the path, even if it was set by PWS Teamline explicitly.
                            // Because of clientmanagement the first in the client list will be selected 
                            // automatically when you use PWS Teamline.
                            LugEnvironment.OpenDataPath(currentDataPath);
                            // Same per-call wrapping as in the loop, applied to the single current
                            // path.
                            using (BaseDataProtocolHandler msgCollector = new BaseDataProtocolHandler())
                            {
                                using (new WrapperLifetimeManager())
                                {
                                    DoExecute();
                                }
                            }
                            LugEnvironment.CloseDataPath();
                        }

                        // Runs once after all paths, and only if no exception was thrown before
                        // it.
                        PostExecute();
                    }
                    catch (LugException exception)
                    {
                        // handle known issues
                        HandleError(exception);
                    }
                    catch (NativeLugException exception)
                    {
                        // handle native problems
                        HandleError(exception);
                    }
                    catch (NotImplementedException exception)
                    {
                        // handle unkown customizing & else
                        HandleError(GeneralConstants.Messages.NotImplemented(exception.Message));
                    }
                    catch (TaskExecutionException exception)
                    {
                        // currentDataPath still names the path that was being processed when the
                        // exception occurred, so the message identifies it.
                        HandleError(GeneralConstants.Messages.DataPathError(currentDataPath, exception.Message));
                    }
                    catch (Exception exception)
                    {
                        // Any other exception becomes a generic error. The more specific catch
                        // clauses above take precedence because they come first.
                        HandleError(GeneralConstants.Messages.UnknownExceptionCause(exception.Message));
                    }
                    finally
                    {
                        // get all messages from the TL-message-stack and append them to the connect-messages
                        LugEnvironment.ExtractMessagesFromMessageList(TorderelConnectOperationResult.ProcessMessages);

                        // Runs after every outcome, including exceptions handled above, and only
                        // after the native messages have been appended to the result.
                        LugEnvironment.FinishCurrentCall();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Shutdown thread, i.e. clean-up business components..
        /// </summary>
        private void Deinitialize()
        {
            try
            {
                // A shutdown failure is added as an error to the same operation result instead of
                // propagating out of the dispose call.
                LugEnvironment.ShutdownThread();
            }
            catch (Exception exception)
            {
                HandleError(GeneralConstants.Messages.WoorDeinitError(exception.Message));
            }
        }

        /// <summary>
        /// Create Torderel Connect ServiceBusObject to be sent back as answer to DC.
        /// </summary>
        /// <param name="requestContext">Operation context with information about request and resource.</param>
        /// <returns>ServiceBusObject filled with data given by Main Service Api.</returns>
        internal static ServiceBusObject CreateDataTransferObject(RequestContext requestContext)
        {
            // The concrete transfer type comes from the request's REST resource element. Without a
            // type there is nothing to build, and null is returned.
            var transferType = requestContext.BusinessObjectHierarchy.GetRestResourceElement().DataType;
            if (transferType == null)
            {
                return null;
            }

            // Needs a parameterless constructor. A type that is not a ServiceBusObject yields null
            // from the cast and leads to a TechnicalException.
            var serviceBusObject = Activator.CreateInstance(transferType) as ServiceBusObject;
            if (serviceBusObject == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidTypeFromTorderelConnect);
            }

            // A field-info attribute on the type itself selects the field that supplies the Id.
            LugFieldInfoAttribute lugFieldInfoAttribute = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(transferType);

            if (lugFieldInfoAttribute != null)
            {
                // The field id depends on the request mode, so the same type can take its Id from
                // different fields in different request modes.
                int id = lugFieldInfoAttribute.GetFieldIdForRequestMode(requestContext.RequestMode);

                object value = GetApiValueByFieldId(requestContext, id);

                string valueAsString;

                // Dates are written as yyyy-MM-dd, e.g. 1 June 2012 becomes 2012-06-01. Other
                // values use ToString, and null stays null.
                if (value is Date)
                {
                    valueAsString = ((Date)value).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    valueAsString = (value != null) ? value.ToString() : null;
                }

                serviceBusObject.Id = valueAsString;
            }

            // Every public property is offered to SetValueForProperty, which skips those without a
            // field-info attribute.
            foreach (var prop in transferType.GetProperties())
            {
                SetValueForProperty(prop, requestContext, serviceBusObject);
            }

            return serviceBusObject;
        }

        /// <summary>
        /// Fills one property from its field-info attribute. The field id for the request mode is
        /// read through GetApiValueByFieldId, passed through the extension collection's
        /// OnSetProperty hook, and then assigned. A value the property type cannot take makes
        /// SetValue throw ArgumentException, which is rethrown as a TechnicalException naming the
        /// property and the value.
        /// </summary>
        private static void SetValueForProperty(PropertyInfo prop, RequestContext requestContext, ServiceBusObject serviceBusObject)
        {
            var attribute = LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(prop);
            if (attribute == null)
            {
                return;
            }

            int id = attribute.GetFieldIdForRequestMode(requestContext.RequestMode);

            object value = GetApiValueByFieldId(requestContext, id);

            // convert from centralized Lug to local db
            value = requestContext.ExtensionsCollection.OnSetProperty(serviceBusObject.GetType(), id, value);

            try
            {
                prop.SetValue(serviceBusObject, value);
            }
            catch (ArgumentException)
            {
                throw new TechnicalException(GeneralConstants.Messages.TypeMismatch(prop, value));
            }
        }

        /// <summary>
        /// Determine the api value of the field-id given by DC.
        /// </summary>
        /// <param name="requestContext">Operation context with information about request and resource.</param>
        /// <param name="fieldId">Lug specific hash-id</param>
        /// <returns>the value converted for the api, or null</returns>
        private static object GetApiValueByFieldId(RequestContext requestContext, int fieldId)
        {
            object value;

            // The attribute's owner and the owner's owner decide which of the three readers is
            // used.
            StimMetaAttribute stimAttribute = StimMetadata.FindAttributeByFieldId(fieldId);
            StimMetaAttribute ownerAttribute = stimAttribute.GetOwnerAttribute();
            StimMetaAttribute ownerOwnerAttribute = ownerAttribute?.GetOwnerAttribute();

            // history handling
            if (ownerAttribute != null && ownerAttribute.AttributeType == StimMetaAttribute.EAttributeType.eHistarray)
            {
                // Owner is a history attribute: the value for the reference month is read from the
                // owner's history.
                value = ApiValueForHistAttribute(requestContext, fieldId, ownerAttribute, stimAttribute);
            }
            else if (ownerOwnerAttribute != null && ownerOwnerAttribute.AttributeType == StimMetaAttribute.EAttributeType.eHistarray)
            {
                // Only the owner's owner is a history attribute, so the owner is a connection
                // inside it and is read with a combined name. The owner check comes first, so a
                // chain with history at both levels takes the branch above.
                value = ApiValueforConnectionInHistAttribute(requestContext, fieldId, ownerOwnerAttribute, ownerAttribute, stimAttribute);
            }
            // non hist handling
            else
            {
                // No history in the two levels above: a plain attribute read, qualified by the
                // owner's name if there is an owner.
                value = ApiValueForNonHistAttribute(requestContext, fieldId, stimAttribute, ownerAttribute);
            }

            // enums are not handled through this part, so check for properties of enum-hash-type and translate afterwards
            if (IsEnum(stimAttribute))
            {
                // Enum values arrive as text. The class id of the resource and the field id let
                // the extension collection apply a client-specific setting before ConvToApi
                // translates the text using the attribute's class id.
                int clsId = requestContext.BusinessObjectHierarchy.GetRestResourceElement().MetaPersAgg.ClassId;

                // The cast needs the read value to be a string or null; ConvertToPrimitiveType
                // returns enumerations as text.
                value = requestContext.ExtensionsCollection.GetEnumLikeClientSetting(clsId, stimAttribute.FieldId, (string)value);

                // A null setting stays null instead of being translated.
                value = (value == null) ? null : EnumConversion.ConvToApi(value.ToString(), stimAttribute.AttributeClassId);
            }

            return value;
        }

        /// <summary>
        /// Reads an attribute that sits below a connection attribute inside a history attribute.
        /// The general key is the history attribute's attriplex, the specific key is
        /// '&lt;attribute&gt; von &lt;connection&gt;', and the month is built from the reference
        /// date. The database position comes from the hierarchy element named by the attribute's
        /// root, or by its owner's root if the attribute has none.
        /// </summary>
        private static object ApiValueforConnectionInHistAttribute(
            RequestContext requestContext, 
            int fieldId, 
            StimMetaAttribute ownerOwnerAttribute,
            StimMetaAttribute ownerAttribute, 
            StimMetaAttribute stimAttribute
            )
        {
            OMDataType dataType;

            var ownerOwnerAttriPlexName = ownerOwnerAttribute.Attriplex;
            var ownerAttriPlexName = ownerAttribute.Attriplex;
            var generalAttribute = CDLCIEL_AttributeInfo.CreateInstance(ownerOwnerAttriPlexName);
            var specific = CDLCIEL_AttributeInfo.CreateInstance($"{stimAttribute.Attriplex} von {ownerAttriPlexName}");
            // Month and year are cast to ushort, e.g. a reference date in June 2012 gives (6,
            // 2012).
            var month = Abrechnungsdatum.CreateInstance((ushort)requestContext.ReferenceDate.Month, (ushort)requestContext.ReferenceDate.Year);
            var attriplexRoot = stimAttribute.AttriplexRoot;

            // An empty root falls back to the owner's root.
            if (string.IsNullOrEmpty(attriplexRoot))
                attriplexRoot = stimAttribute.GetOwnerAttribute().AttriplexRoot;

            var serviceElement = requestContext.BusinessObjectHierarchy.GetHierarchyElementByName(attriplexRoot);
            // An empty handle means no persisted aggregate exists for this root, so the value is
            // null rather than an error.
            if (serviceElement.PersAggHandleIsEmpty)
            {
                // nothing to find in db for this attribute, return null value
                return null;
            }

            var dbPositionHandle = serviceElement.PersAggHandle;
            // Any non-OK wrapper status is reported as an invalid field id for the resource's
            // class, which fails the whole transfer object.
            if (requestContext.CielMainService.GetHistAttribute(dbPositionHandle, generalAttribute, month, specific, out dataType)
                != CIELDefines.WRAP_CIEL_OK)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(
                    requestContext.BusinessObjectHierarchy.GetRestResourceElement().MetaPersAgg.ClassId, fieldId));
            }

            return ConvertToPrimitiveType(dataType);
        }

        /// <summary>
        /// Reads a non-history attribute by name at the database position of its root element. With
        /// an owner the name becomes '&lt;attribute&gt; von &lt;owner&gt;', e.g. attriplex A with
        /// owner B is read as 'A von B'. The root falls back to the owner's root when the attribute
        /// has none.
        /// </summary>
        private static object ApiValueForNonHistAttribute(RequestContext requestContext, int fieldId, StimMetaAttribute stimAttribute, StimMetaAttribute ownerAttribute)
        {
            OMDataType dataType;

            var attriPlexName = stimAttribute.Attriplex;
            if (ownerAttribute != null)
            {
                attriPlexName = attriPlexName + " von " + ownerAttribute.Attriplex;
            }

            var attriplexRoot = stimAttribute.AttriplexRoot;

            if (string.IsNullOrEmpty(attriplexRoot))
                attriplexRoot = stimAttribute.GetOwnerAttribute().AttriplexRoot;

            var serviceElement = requestContext.BusinessObjectHierarchy.GetHierarchyElementByName(attriplexRoot);
            if (serviceElement.PersAggHandleIsEmpty)
            {
                // nothing to find in db for this attribute, return null value
                return null;
            }
            var dbPositionHandle = serviceElement.PersAggHandle;

            // A failed read throws, whereas an empty position above returns null.
            if (requestContext.CielMainService.GetAttribute(dbPositionHandle, attriPlexName, out dataType) != CIELDefines.WRAP_CIEL_OK)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(
                    requestContext.BusinessObjectHierarchy.GetRestResourceElement().MetaPersAgg.ClassId, fieldId));
            }
            return ConvertToPrimitiveType(dataType);
        }

        /// <summary>
        /// Reads a value stored directly in a history attribute for the month of the reference
        /// date, with the owner as general key and the attribute as specific key. The database
        /// position comes from the attribute's own root element, with no fallback to the owner's
        /// root as in the other two readers.
        /// </summary>
        private static object ApiValueForHistAttribute(RequestContext requestContext, int fieldId, StimMetaAttribute ownerAttribute, StimMetaAttribute stimAttribute)
        {
            OMDataType dataType;

            var ownerAttriPlexName = ownerAttribute.Attriplex;
            var attriPlexName = stimAttribute.Attriplex;

            var generalAttribute = CDLCIEL_AttributeInfo.CreateInstance(ownerAttriPlexName);
            var specific = CDLCIEL_AttributeInfo.CreateInstance(attriPlexName);
            var month = Abrechnungsdatum.CreateInstance((ushort)requestContext.ReferenceDate.Month, (ushort)requestContext.ReferenceDate.Year);

            var serviceElement = requestContext.BusinessObjectHierarchy.GetHierarchyElementByName(stimAttribute.AttriplexRoot);
            if (serviceElement.PersAggHandleIsEmpty)
            {
                // nothing to find in db for this attribute, return null value
                return null;
            }
            if (requestContext.CielMainService.GetHistAttribute(serviceElement.PersAggHandle, generalAttribute, month, specific, out dataType)
                != CIELDefines.WRAP_CIEL_OK)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(
                    requestContext.BusinessObjectHierarchy.GetRestResourceElement().MetaPersAgg.ClassId, fieldId));
            }
            return ConvertToPrimitiveType(dataType);
        }

        /// <summary>
        /// Conversion from optimized data-types to simple (primitive) types.
        /// </summary>
        /// <param name="dataType">one of the optimized data types</param>
        /// <returns>a simple (primitive) object</returns>
        private static object ConvertToPrimitiveType(OMDataType dataType)
        {
            // Null or undefined values give null. The checks below run in order and the first
            // matching type wins, and anything unmatched falls through to its logging text.
            if (dataType == null || !dataType.IsDefined())
            {
                return null;
            }

            if (OMObjectId.IsOfType(dataType))
            {
                // Object ids are returned in their SQL form.
                return OMObjectId.Upcast(dataType).ConvToSQL();
            }
            if (DTString.IsOfType(dataType))
            {
                return DTString.Upcast(dataType).Value();
            }
            if (OMEnumeration.IsOfType(dataType))
            {
                // Enumerations are returned as their logging-format text, which
                // GetApiValueByFieldId later translates.
                dataType.ConvToOFL(out string enumAsString, TLOutputFormat.EDevice.OUT_Logging);
                return enumAsString;
            }
            if (DTLong.IsOfType(dataType))
            {
                return DTLong.Upcast(dataType).Value();
            }

            if (DTShort.IsOfType(dataType))
            {
                return DTShort.Upcast(dataType).Value();
            }

            if (Wahrheit.IsOfType(dataType))
            {
                // Only 'j' or 'J' give true; every other character gives false.
                var value = Wahrheit.Upcast(dataType).Value();
                if (value == 'j' || value == 'J')
                    return true;
                else
                    return false;
            }

            if (Schalter.IsOfType(dataType))
            {
                // 'X', 'x' or the number 1 give true and anything else gives false, e.g. 0 or a
                // blank.
                var value = Schalter.Upcast(dataType).Value();
                switch (value)
                {
                    case (sbyte)'X':
                    case (sbyte)'x':
                    case 1:
                        return true;
                }

                return false;
            }
            if (DTChar.IsOfType(dataType))
            {
                return DTChar.Upcast(dataType).Value();
            }

            if (Abrechnungsdatum.IsOfType(dataType))
            {
                if (dataType.IsDefined())
                {
                    // Months are returned as yyyy-MM text through
                    // ConvertMonthOfEmergenceToApiString, e.g. June 2012 gives 2012-06.
                    return ConvertMonthOfEmergenceToApiString(Abrechnungsdatum.Upcast(dataType).Value());
                }

                return null;
            }

            if (DTDate.IsOfType(dataType))
            {
                if (dataType.IsDefined())
                {
                    // Converted to the contract Date type, which CreateDataTransferObject formats
                    // as yyyy-MM-dd when it is used as Id.
                    return (Date)DTDate.Upcast(dataType).Value();
                }

                return null;
            }

            if (DTDecimal.IsOfType(dataType))
            {
                return DTDecimal.Upcast(dataType).Value();
            }

            // Fallback for all other types: their text in logging format.
            dataType.ConvToOFL(out var dataValue, TLOutputFormat.EDevice.OUT_Logging);
            return dataValue;
        }

        /// <summary>
        /// An EnumShortFieldId of -1 gives false; any other value means the read text is translated
        /// as an enum.
        /// </summary>
        private static bool IsEnum(StimMetaAttribute stimAttribute)
        {
            // see StimMetaAttribute: value independend meta data concerning DB-persistence
            return !(stimAttribute.EnumShortFieldId == -1);
        }

        /// <summary>
        /// Get the needed neuraluum.lug RequestMode from the TorderelConnect request mode.
        /// </summary>
        /// <param name="modeFromConnect"></param>
        /// <returns>the matching request mode, or None for an unknown TorderelConnect request mode</returns>
        protected static RequestModes GetRequestMode(RequestMode modeFromConnect)
        {
            // CreateNew and Update both map to Update. Nothing maps to CreateOrUpdate, and any
            // other mode gives None.
            switch (modeFromConnect)
            {
                case RequestMode.Read:
                    return RequestModes.Read;

                case RequestMode.Create:
                    return RequestModes.Create;

                case RequestMode.CreateNew:
                case RequestMode.Update:
                    return RequestModes.Update;

                case RequestMode.Delete:
                    return RequestModes.Delete;
                default:
                    return RequestModes.None;
            }
        }

        /// <summary>
        /// Get reference date for salary calculations from TORDEREL Connect custom connect parameter.
        /// The connect parameter will be added by TORDEREL Connect if the employer or client is defined.
        /// </summary>
        /// <returns>A valid date including day, month and year</returns>
        /// <exception cref="ConceptualException">The date value is not valid or does not contain a valid date</exception>
        /// <exception cref="TechnicalException">Custom paramater is not set</exception>
        protected Date GetDateFromCustomParameter()
        {
            System.DateTime refDate;
            string refDateString;

            // The parameter key is reference-date and its value must be yyyy-MM-dd: '2012-06-01'
            // gives 1 June 2012, while '06/2012' fails and throws ConceptualException. A missing
            // key throws TechnicalException.
            if (Repository.GetSingularContent<Parameter>().CustomParameters.TryGetValue("reference-date", out refDateString))
            {
                if (!ConvertApiStringToDate(refDateString, out refDate))
                    throw new ConceptualException(GeneralConstants.Messages.InvalidReferenceDate(refDateString));
            }
            else
            {
                throw new TechnicalException(GeneralConstants.Messages.ReferenceDateMissing);
            }

            // Converted to the contract Date type.
            return (Date)refDate;
        }

        private void GetCentralClientsFromRepository(ICollection<CentralClient> aCentralClientsList)
        {
            // A null target is ignored.
            if (aCentralClientsList == null)
            {
                return;
            }

            DataPathList paths;
            // Without a DataPathList nothing is added.
            if (Repository.TryGetSingularContent<DataPathList>(out paths))
            {
                // add all defined central clients to the running list
                foreach (var centralClient in paths.DataPaths.SelectMany(dataPath => dataPath.Clients))
                {
                    aCentralClientsList.Add(centralClient);
                }
            }
        }

        /// <summary>
        /// Clean the TorderelConnect repository, i.e. free memory used for unneeded persons.
        /// </summary>
        /// <param name="typesToRemove">List of types to be removed.</param>
        protected void CleanRepository(IEnumerable<Type> typesToRemove)
        {
            // A null list is ignored.
            if (typesToRemove == null)
            {
                return;
            }

            foreach (var type in typesToRemove)
            {
                IEnumerable<BusinessObject> entriesToRemove;
                // Types with no content in the repository are skipped.
                if (this.Repository.TryGetContent(type, out entriesToRemove))
                {
                    // ToList takes a snapshot first, so removing entries does not change the
                    // sequence being iterated.
                    foreach (var entryToRemove in entriesToRemove.ToList())
                    {
                        try
                        {
                            this.Repository.Remove(entryToRemove);
                        }
                        catch (KeyNotFoundException)
                        {
                            // in case of entries added with a key there might be more entries added as the user requested
                            // e.g. Year information may accidentally add monthly values
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Store results in the TorderelConnect repository.
        /// </summary>
        /// <param name="resultList"></param>
        protected void StoreResultsInRepository(IEnumerable<ServiceBusObject> resultList)
        {
            // Null is ignored; otherwise results are stored one by one in enumeration order.
            if (resultList == null)
            {
                return;
            }

            foreach (var result in resultList)
            {
                Repository.Store(result);
            }
        }

        /// <summary>
        /// Static method to convert tunneled dates from/to TORDEREL Connect.
        /// </summary>
        /// <param name="dateString">String defining a valid date like 2012-06-01 with format yyyy-MM-dd</param>
        /// <param name="date">Decomposed date example: day=1, month=6, year=2012</param>
        /// <returns>true, if a valid date value is assigned as string</returns>
        internal static bool ConvertApiStringToDate(String dateString, out System.DateTime date)
        {
            // Exact yyyy-MM-dd in invariant culture, e.g. '2012-06-01' gives 1 June 2012. On
            // failure the result is false and date is DateTime.MinValue.
            return System.DateTime.TryParseExact(dateString, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date);
        }

        /// <summary>
        /// Static method to convert tunneled dates from/to TORDEREL Connect.
        /// </summary>
        /// <param name="monthString">String defining a valid date like 06/2012 with format MM/yyyy</param>
        /// <param name="monthDate">Decomposed date example: day=1, month=6, year=2012</param>
        /// <returns>true, if a valid date value is assigned as string</returns>
        internal static bool ConvertLugOflStringToMonthOfEmergence(String monthString, out System.DateTime monthDate)
        {
            // '06/2012' gives 1 June 2012, because the missing day defaults to the first.
            return System.DateTime.TryParseExact(monthString, "MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out monthDate);
        }

        internal static string ConvertMonthOfEmergenceToLugOflString(Date monthDate)
        {
            // Reverse of ConvertLugOflStringToMonthOfEmergence: June 2012 gives '06/2012' and the
            // day is dropped.
            return monthDate.ToString("MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Method to convert tunneled month of emergence gron TORDEREL Connect.
        /// </summary>
        /// <param name="monthString">String defining a valid date like 2012-06 with format yyyy-MM</param>
        /// <param name="monthDate">Decomposed date example: day=1, month=6, year=2012</param>
        /// <returns>true, if a valid date value is assigned as string</returns>
        internal static bool ConvertApiStringToMonthOfEmergence(String monthString, out System.DateTime monthDate)
        {
            // '2012-06' gives 1 June 2012.
            return System.DateTime.TryParseExact(monthString, "yyyy-MM", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out monthDate);
        }

        internal static string ConvertMonthOfEmergenceToApiString(System.DateTime monthDate)
        {
            // Year is padded to four digits and month to two, e.g. year 2012 and month 6 give
            // 2012-06. This is the format ConvertApiStringToMonthOfEmergence reads back.
            return $"{monthDate.Year:0000}-{monthDate.Month:00}";
        }

        // < 0 == a is bigger, i.e. later than b
        // > 0 == a is smaller, i.e. earlier than b
        // 0 == same
        internal static int CompareDatesByMonth(System.DateTime dateA, System.DateTime dateB)
        {
            // check years
            if (dateA.Year < dateB.Year)
            {
                // Only year and month count, so 1 June and 30 June 2012 compare as 0.
                return 1;
            }

            if (dateA.Year > dateB.Year)
            {
                return -1;
            }

            // years are equal, check months
            if (dateA.Month < dateB.Month)
            {
                // Example: A in March 2012 and B in June 2012 reach this check with equal years
                // and give 1.
                return 1;
            }

            if (dateA.Month > dateB.Month)
            {
                return -1;
            }

            // months are also equal, so the dates are identical
            return 0;
        }
    }
}
