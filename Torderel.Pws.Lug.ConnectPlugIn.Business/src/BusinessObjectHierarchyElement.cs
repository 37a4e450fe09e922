/*
 * Represents one business object in the request chain and turns its type attributes into
 * data-store access. It resolves the meta pers agg from the object's field id, builds a selection
 * filter and opens a handle that reads, creates or historises a record. For historical objects,
 * the handle is positioned on the entry for the request's reference month. A new history entry is
 * added when the found entry belongs to another month. Setup must run as CreateMetaPersAgg,
 * CreateFilter, CreatePersAggHandle, each reading state stored by the step before. Sub elements
 * repeat these steps under the primary handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>Kapselt die Verarbeitung des Primary oder Secondary Business Object Hierarchy Element.</summary>
    internal sealed class BusinessObjectHierarchyElement
    {
        /// <summary>Lug_FieldIdAttriplex</summary>
        private string fieldIdAttriplex;

        /// <summary>Lug_ReferenceDateAttriplex</summary>
        private string referenceDateAttriplex;

        /// <summary>
        /// Sortierindex aus LugHistPersAggAttribute,
        /// kümmert sich um den Fall, dass der LugBusinessObject keine HistPersAgg ist,
        /// aber der SubPersAgg schon (dann liegen SortIndex und SubSortIndex auseinander).
        /// </summary>
        private int? histPersAggSortIndex;

        /// <summary>Konstruktor.</summary>
        /// <param name="dataType"><see cref="Type">Datentyp der POCO Bus Obj.</see>.</param>
        /// <param name="requestContext"><see cref="RequestContext"/>.</param>
        /// <param name="filterId">Bezeichner eines erweiterten Selektionsfilters.</param>
        /// <exception cref="TechnicalException">Bei nicht konsistenter Konfiguration der POCO Bus. Objekte.</exception>
        [DebuggerStepThrough]
        public BusinessObjectHierarchyElement(Type dataType, RequestContext requestContext, string filterId)
        {
            this.DataType = dataType;
            this.FilterId = filterId;

            // The field id is taken from the type's field-info attribute, chosen by the current
            // request mode.
            this.FieldId = LugFieldInfoAttributeExtension.GetFieldIdForRequestMode(
                    LugEnvironment.LugFieldInfoProvider.GetLugFieldInfoAttribute(this.DataType),
                    requestContext.RequestMode);

            // Types without the history attribute keep ReferenceDateFieldId null, which makes
            // IsHistorical false and skips every history step below; histPersAggSortIndex then
            // stays null and would be looked up from the type again if ever read.
            LugHistPersAggAttribute histPersAggAttribute = LugEnvironment.LugFieldInfoProvider.GetLugHistPersAggAttribute(this.DataType);
            if (histPersAggAttribute != null)
            {
                this.ReferenceDateFieldId = histPersAggAttribute.ReferenceDateFieldId;
                this.histPersAggSortIndex = histPersAggAttribute.HistPersAggSortIndex;
            }

            // Default ist ein leeres PersAgg-Handle.
            this.PersAggHandleIsEmpty = true;
            // Primary elements are built here; the sub flag is only set by
            // AddAllSubBusinessHierarchyElements through an object initializer on the private
            // constructor.
            this.IsSubBusinessObjectHierarchyElement = false;
            this.WritableAttributesDictionary = new Dictionary<string, WriteableAttribute>();
            this.SubBusinessObjectList = new List<BusinessObjectHierarchyElement>();
        }

        /// <summary>Konstruktor.</summary>
        /// <param name="dataType"><see cref="Type">Datentyp der POCO Bus Obj.</see>.</param>
        /// <param name="filterId">Bezeichner eines erweiterten Selektionsfilters.</param>
        /// <param name="fieldId">FieldId des POCO Bus.Obj. (z.B. aus Attribut GuidFieldId).</param>
        /// <param name="referenceDateFieldId">FieldId des Bezugsdatums für historische PersAggs.</param>
        /// <param name="histPersAggSortIndex">Sortierindex des PersAggs für historische PersAggs.</param>
        /// <exception cref="ConceptualException">Bei nicht konsistenter Konfiguration der POCO Bus. Objekte.</exception>
        [DebuggerStepThrough]
        private BusinessObjectHierarchyElement(Type dataType, string filterId, int fieldId, int? referenceDateFieldId, int? histPersAggSortIndex)
        {
            this.DataType = dataType;
            this.FilterId = filterId;
            // Sub elements take field id, reference-date field id and sort index straight from a
            // sub pers agg attribute rather than from the type's own attributes.
            this.FieldId = fieldId;
            this.ReferenceDateFieldId = referenceDateFieldId;
            this.histPersAggSortIndex = histPersAggSortIndex;

            // Default ist ein leeres PersAgg-Handle.
            this.PersAggHandleIsEmpty = true;
            this.IsSubBusinessObjectHierarchyElement = false;
            this.WritableAttributesDictionary = new Dictionary<string, WriteableAttribute>();
            this.SubBusinessObjectList = new List<BusinessObjectHierarchyElement>();
        }

        /// <summary>Gibt den erweiterten Selektionsfilter zurück.</summary>
        public CDLCIEL_ResultsetFilter Filter { get; private set; }

        /// <summary>Gibt den Meta-PersAgg zurück.</summary>
        public StimMetaPersagg MetaPersAgg { get; private set; }

        /// <summary>Gibt das PersAgg-Handle zurück.</summary>
        public CDLCIEL_HandleAggHandle PersAggHandle { get; private set; }

        /// <summary>Gibt das Dictionary mit den Attribut-Kennzeichen der Datenfelder zurück.</summary>
        public Dictionary<string, WriteableAttribute> WritableAttributesDictionary { get; }

        /// <summary>Gibt die Liste der Subbusinessobject Hierarchy-Elemente zurück.</summary>
        public List<BusinessObjectHierarchyElement> SubBusinessObjectList { get; }

        /// <summary>Gibt die Liste der KeySegmente des MetaPersAgg zurück.</summary>
        private List<StimMetaKeySegment> KeySegmentList { get; set; }

        /// <summary>FieldId des POCO Bus.Obj. (z.B. aus Attribut Torderel:GuidFieldId oder LugNodeIdFieldId).</summary>
        public int FieldId { get; }

        /// <summary>FieldId des POCO Bus.Obj. (z.B. aus Attribut Torderel:GuidFieldId oder LugNodeIdFieldId).</summary>
        public string FieldIdAttriplex => this.fieldIdAttriplex ?? (this.fieldIdAttriplex = (this.KeySegmentList ?? this.MetaPersAgg.GetSelectkeySegmentArray().ToList()).Find(x => x.FieldId == this.FieldId).Attriplex);

        /// <summary>FieldId des Bezugsdatums für historische PersAggs.</summary>
        private int? ReferenceDateFieldId { get; }

        /// <summary>FieldId des Bezugsdatums für historische PersAggs.</summary>
        private string ReferenceDateAttriplex => this.referenceDateAttriplex ?? (this.referenceDateAttriplex = this.KeySegmentList.Find(x => x.FieldId == this.ReferenceDateFieldId).Attriplex);

        /// <summary>Gibt true zurück falls der aktuelle PersAgg ein historischer PersAgg ist, also ein Bezugsdatum im KeySegment hat, sonst false.</summary>
        private bool IsHistorical => this.ReferenceDateFieldId != null;

        /// <summary>Sortierindex des PersAggs für historische PersAggs.</summary>
        private int HistPersAggSortIndex => this.histPersAggSortIndex ?? LugEnvironment.LugFieldInfoProvider.GetLugHistPersAggAttribute(this.DataType).HistPersAggSortIndex;

        /// <summary>Der Datentyp des POCO Bus.Obj.</summary>
        public Type DataType { get; }

        /// <summary>Bezeichner eines erweiterten Selektionsfilters.</summary>
        private string FilterId { get; }

        /// <summary>Gibt true zurück falls das PersAgg-Handle leer ist, sonst false.</summary>
        public bool PersAggHandleIsEmpty { get; private set; }

        /// <summary>ist true falls das Element ein Sub-Poco zu einem Primary-Poco Element ist, sonst false..</summary>
        private bool IsSubBusinessObjectHierarchyElement { get; set; }

        /// <summary>Anlegen und zuweisen des meta persistence aggregations.</summary>
        /// <param name="stimMetaTree"><see cref="StimMetaGroup"/>.</param>
        /// <exception cref="TechnicalException">Wenn der persistent aggregate unbekannt ist.</exception>
        public void CreateMetaPersAgg(StimMetaGroup stimMetaTree)
        {
            // The meta pers agg is located through the attribute carrying this element's field id:
            // its owner group yields the pers agg for that attribute's attriplex root.
            StimMetaAttribute foundAttribute = stimMetaTree.FindAttributeByFieldId(this.FieldId);

            // An unknown field id means the type's configuration and the meta tree disagree, and
            // it is reported as a technical error.
            if (foundAttribute == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidFieldIdGlobal(this.FieldId));
            }

            StimMetaPersagg foundMetaPersAgg = foundAttribute.GetOwnerGroup().GetMetaPersAgg(foundAttribute.AttriplexRoot);

            this.MetaPersAgg = foundMetaPersAgg;
        }

        /// <summary>Anlegen des result set filters.</summary>
        /// <param name="requestContext"><see cref="RequestContext"/>.</param>
        public void CreateFilter(RequestContext requestContext)
        {
            // Extensions build the base filter for this class id; CreateStandardFilter is passed
            // as a delegate, and it is the only code here that fills KeySegmentList, which the
            // attriplex lookups later rely on.
            string extensionFilter = requestContext.ExtensionsCollection.CreateSelectFilter(this.MetaPersAgg.ClassId, this.FilterId, this.CreateStandardFilter);

            // A select filter configured on the meta pers agg is appended in parentheses; for
            // example an extension filter "(F = 'X')" with FilterId X and select filter "A > 0"
            // gives "(F = 'X') und (A > 0)".
            if (!string.IsNullOrEmpty(this.MetaPersAgg.SelectFilter))
            {
                if (!string.IsNullOrEmpty(this.FilterId))
                {
                    extensionFilter += " und ";
                }

                extensionFilter = $"{extensionFilter}({this.MetaPersAgg.SelectFilter})";
            }

            // An empty combined string leaves Filter null rather than creating an empty filter
            // object.
            this.Filter = string.IsNullOrEmpty(extensionFilter) ? null : CDLCIEL_StrResultsetFilter.CreateInstance(extensionFilter);
        }

        /// <summary>Erstellt eine CIEL_ResultsetFilter-Zeichenfolge für diesen <see cref="BusinessObjectHierarchyElement"/>.</summary>
        /// <returns>Die CIEL_ResultsetFilter-Zeichenfolge.</returns>
        private string CreateStandardFilter()
        {
            // Key segments are read and checked first; without them (an extension's own filter)
            // FieldIdAttriplex reads the meta pers agg's key segments unchecked.
            this.CreateKeySegmentList();

            string filter = string.Empty;

            if (!string.IsNullOrEmpty(this.FilterId))
            {
                // A filter id containing an apostrophe is reported as an object that does not
                // exist, so it never ends up inside the quoted literal below.
                if (this.FilterId.IndexOf('\'') >= 0)
                {
                    throw new ConceptualException(GeneralConstants.Messages.ObjectNotFound(this.DataType.Name, this.FilterId));
                }

                // For field attriplex F and filter id 4711 this yields (F = '4711'); without a
                // filter id the standard filter is empty.
                filter = string.Format(CultureInfo.InvariantCulture, "({0} = '{1}')", this.FieldIdAttriplex, this.FilterId);
            }

            return filter;
        }

        /// <summary>Erstellt eine Liste der KeySegmente des MetaPersAggs.</summary>
        /// <exception cref="TechnicalException">Wenn der MetaPersAgg kein KeySegment oder mehrere, nicht zugehörige KeySegmente enthält.</exception>
        private void CreateKeySegmentList()
        {
            var keySegmentList = this.MetaPersAgg.GetSelectkeySegmentArray().ToList();

            // At least one key segment is required, and a null first entry counts as none.
            if (keySegmentList.Count == 0 || keySegmentList[0] == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.NoKeySegmentFound);
            }

            // With two segments each must be either the object's field id or its reference-date
            // field id; for field id 10 and reference-date field id 20, segments 10 and 20 pass
            // while 10 and 30 throw.
            if (keySegmentList.Count == 2
                && keySegmentList[0].FieldId != this.FieldId
                && keySegmentList[0].FieldId != this.ReferenceDateFieldId)
            {
                throw new TechnicalException(GeneralConstants.Messages.MultipleKeySegmentsNotSupported);
            }

            if (keySegmentList.Count == 2
                && keySegmentList[1].FieldId != this.FieldId
                && keySegmentList[1].FieldId != this.ReferenceDateFieldId)
            {
                throw new TechnicalException(GeneralConstants.Messages.MultipleKeySegmentsNotSupported);
            }

            // More than two key segments are never accepted.
            if (keySegmentList.Count > 2)
            {
                throw new TechnicalException(GeneralConstants.Messages.MultipleKeySegmentsNotSupported);
            }

            // Stored only after all checks pass, so a failed check leaves the previous list in
            // place.
            this.KeySegmentList = keySegmentList;
        }

        /// <summary>Create a new <see cref="CDLCIEL_HandleAggHandle">handle</see> object.</summary>
        /// <param name="parentHandle"><see cref="CDLCIEL_HandleAggHandle">parentHandle</see>.</param>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        /// <param name="isTargetPersAgg">Gibt an, ob es sich um den PersAgg des aktuellen Business-Objects handelt.</param>
        /// <exception cref="TechnicalException">Wenn das CIEL-Handle-Objekt nicht erzeugt werden konnte.</exception>
        /// <exception cref="ConceptualException">Wenn in der DB kein Eintrag (=Objekt) gefunden wurde.</exception>
        public void CreatePersAggHandle(CDLCIEL_HandleAggHandle parentHandle, RequestContext requestContext, bool isTargetPersAgg)
        {
            // A fresh handle object is created on every call; it is stored on the element only
            // once the data store has opened it.
            CDLCIEL_HandleAggHandle handle = CDLCIEL_HandleAggHandle.CreateInstance();

            string attriplex = null;

            if (!string.IsNullOrEmpty(this.MetaPersAgg.SetAttriplex))
            {
                attriplex = this.MetaPersAgg.SetAttriplex;
            }

            // Extensions receive the attriplex, filter and parent handle and may replace any of
            // them; the values they leave in the parameter object are the ones used to open the
            // pers agg.
            var beforeCreateNewPersAggHandleParams = new GenericExtensions.BeforeCreateNewPersAggHandleParams { Attriplex = attriplex, PersAggFilter = this.Filter, ParentHandle = parentHandle };
            requestContext.ExtensionsCollection.BeforeCreateNewPersAggHandle(this.MetaPersAgg.ClassId, beforeCreateNewPersAggHandleParams);

            // A filter swapped by an extension is adopted, and the previous one is disposed, so
            // the element keeps only the filter that was actually used.
            if (this.Filter != beforeCreateNewPersAggHandleParams.PersAggFilter)
            {
                this.Filter?.Dispose();
                this.Filter = beforeCreateNewPersAggHandleParams.PersAggFilter;
            }

            // The result code decides the path: OK continues with the found data, EOF goes to the
            // not-found handling below, and any other code ends in a technical error.
            int returnValue = requestContext.CielMainService.CreateNewPersAgg((ushort)this.MetaPersAgg.ClassId, beforeCreateNewPersAggHandleParams.PersAggFilter, beforeCreateNewPersAggHandleParams.ParentHandle, beforeCreateNewPersAggHandleParams.Attriplex, null, handle, CIELDefines.WRAP_CIEL_DEFAULT_SORT_KEY);

            if (returnValue == CIELDefines.WRAP_CIEL_OK)
            {
                // Only the target element with request mode exactly Create opens a new record
                // here; any other mode, including combined flags, takes the history path or keeps
                // the found record as it is.
                if (isTargetPersAgg && requestContext.RequestMode == RequestModes.Create)
                {
                    returnValue = requestContext.CielMainService.SelectNew(handle);

                    if (returnValue != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject(this.DataType.Name));
                    }

                    // The reference date is set before InitNew, so the new record carries the
                    // request's reference month as well as the filter id.
                    if (this.IsHistorical)
                    {
                        this.InitNewHist(requestContext, handle);
                    }

                    this.InitNew(requestContext, handle);
                }
                else if (this.IsHistorical)
                {
                    // Update on the target: the history entry for the reference month is sought,
                    // or one is started when the found record has no date or belongs to another
                    // month.
                    if (isTargetPersAgg && (requestContext.RequestMode & RequestModes.Update) > 0)
                    {
                        // Prüfen, ob das PersAgg gefüllt ist. Falls nicht, wird der Hist-Eintrag
                        // mit dem Datum in der REST-Ressource gefüllt. Der Zugriff erfolgt also über die NewRecord-RO.
                        if (this.IsNullHistEntry(requestContext, handle))
                        {
                            // An empty reference date marks an empty history, so the request's
                            // date is written into the current record instead of reselecting;
                            // returnValue stays OK here.
                            this.InitNewHist(requestContext, handle);
                        }
                        else
                        {
                            returnValue = this.ReselectHist(requestContext, handle);
                        }

                        // When no history entry matches the reference month, a new record is
                        // started and filled with the reference date and the filter id.
                        if (returnValue == CIELDefines.WRAP_CIEL_EOF)
                        {
                            // Falls kein Hist-Eintrag gefunden wird, wird ein Select durchgeführt und der erste Eintrag in der Tabelle genutzt.
                            // Hierzu erst Filter entfernen, dann Hist-Eintrag setzen, und anschließend die Iniomask im aktuellen Select anlegen.
                            returnValue = requestContext.CielMainService.SelectNew(handle);
                            if (returnValue == CIELDefines.WRAP_CIEL_OK)
                            {
                                this.InitNewHist(requestContext, handle);
                                this.InitNew(requestContext, handle);
                            }
                        }
                        else if (returnValue == CIELDefines.WRAP_CIEL_OK && !this.ReferenceDateEqualsHistDate(requestContext, handle))
                        {
                            // A found entry dated in January while the request's reference date
                            // lies in March gets a new history entry for March.
                            returnValue = this.AddNewHistEntry(requestContext, handle);
                            if (returnValue != CIELDefines.WRAP_CIEL_OK)
                            {
                                throw new TechnicalException(GeneralConstants.Messages.CannotAddHistoricalEntry(this.DataType.Name));
                            }
                        }
                    }
                    else
                    {
                        // Reads and non-target elements are positioned on the reference month the
                        // same way; a differing month also leads to a new history entry here.
                        returnValue = this.ReselectHist(requestContext, handle);

                        // Falls nicht die letzte Version gelesen wurde, wird eine neue Version angelegt.
                        // Without an entry up to the month (EOF) the check below reports it.
                        if (returnValue == CIELDefines.WRAP_CIEL_OK && !this.ReferenceDateEqualsHistDate(requestContext, handle))
                        {
                            returnValue = this.AddNewHistEntry(requestContext, handle);
                            if (returnValue != CIELDefines.WRAP_CIEL_OK)
                            {
                                throw new TechnicalException(GeneralConstants.Messages.CannotAddHistoricalEntry(this.DataType.Name));
                            }
                        }
                    }

                    // EOF at this point means no history entry could be found or started, which is
                    // a conceptual error; any other non-OK code fails with a read or create/update
                    // message chosen by the request mode.
                    if (returnValue == CIELDefines.WRAP_CIEL_EOF)
                    {
                        throw new ConceptualException(GeneralConstants.Messages.NoHistoricalEntriesFound(this.DataType.Name));
                    }

                    if (returnValue != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new ConceptualException(requestContext.RequestMode == RequestModes.Read ? GeneralConstants.Messages.CannotReadObject(this.DataType.Name) : GeneralConstants.Messages.CannotCreateOrUpdateObject(this.DataType.Name));
                    }
                }

                // Reached for every OK result that did not throw: the handle is stored, marked as
                // filled and handed to the extensions.
                this.PersAggHandle = handle;
                this.PersAggHandleIsEmpty = false;
                this.AfterCreateNewPersAggHandle(requestContext);

                return;
            }

            if (returnValue == CIELDefines.WRAP_CIEL_EOF)
            {
                // A missing sub record is allowed: the sub element keeps an empty handle and the
                // request continues.
                if (this.IsSubBusinessObjectHierarchyElement)
                {
                    this.PersAggHandle = null;
                    this.PersAggHandleIsEmpty = true;
                    return;
                }

                // With no matching data, a target whose request mode includes the Create flag
                // starts a new record the same way as the create path above.
                if (isTargetPersAgg && (requestContext.RequestMode & RequestModes.Create) > 0)
                {
                    returnValue = requestContext.CielMainService.SelectNew(handle);

                    if (returnValue != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new ConceptualException(GeneralConstants.Messages.CannotCreateObject(this.DataType.Name));
                    }

                    if (this.IsHistorical)
                    {
                        this.InitNewHist(requestContext, handle);
                    }

                    this.InitNew(requestContext, handle);

                    this.PersAggHandle = handle;
                    this.PersAggHandleIsEmpty = false;
                    this.AfterCreateNewPersAggHandle(requestContext);

                    return;
                }

                // Otherwise the not-found message depends on whether a filter id was given; with
                // one, ObjectNotFound names both the type and the filter id.
                if (string.IsNullOrEmpty(this.FilterId))
                {
                    throw new ConceptualException(GeneralConstants.Messages.NoObjectsFound(this.DataType.Name));
                }

                throw new ConceptualException(GeneralConstants.Messages.ObjectNotFound(this.DataType.Name, this.FilterId));
            }

            // Codes other than OK and EOF are technical failures; the message names a read for
            // Read requests and a create or update otherwise.
            throw new TechnicalException(requestContext.RequestMode == RequestModes.Read ? GeneralConstants.Messages.CannotReadObject(this.DataType.Name) : GeneralConstants.Messages.CannotCreateOrUpdateObject(this.DataType.Name));
        }

        /// <summary>PersAggHandle an Extension-Module übergeben.</summary>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        private void AfterCreateNewPersAggHandle(RequestContext requestContext)
        {
            requestContext.ExtensionsCollection.AfterCreateNewPersAggHandle(this.MetaPersAgg.ClassId, this.PersAggHandle);
        }

        /// <summary>Das Bezugsdatum setzen &amp; das PersAgg neu lesen.</summary>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        /// <param name="handle">Zum Lesen zu benutzende <see cref="CDLCIEL_HandleAggHandle">Handle</see> Instanz.</param>
        /// <returns>Wiederholungsergebnis.</returns>
        /// <exception cref="TechnicalException">Wenn das CIEL-Handle-Objekt nicht erzeugt werden konnte.</exception>
        private int ReselectHist(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
        {
            // The select receives the reference date as update info and a key id built from the
            // class id and the history sort index, which is narrowed to a byte;
            // ReferenceDateAttriplex needs KeySegmentList to be filled.
            var updateInfoHist = CDLCIEL_UpdateInfo.CreateInstance(this.ReferenceDateAttriplex, BusinessSubjects.LugBaseBusinessSubject.ConvertMonthOfEmergenceToLugOflString(requestContext.ReferenceDate));
            var aggKeyId = OMKeyId.CreateInstance((ushort)this.MetaPersAgg.ClassId, (Byte)this.HistPersAggSortIndex);

            return requestContext.CielMainService.SelectHistFilterMulti(handle, updateInfoHist, null, aggKeyId);
        }

        /// <summary>IniNewMask-Öffnen mit Füllung der RefDatum.</summary>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        /// <param name="handle">Zum Lesen zu benutzende <see cref="CDLCIEL_HandleAggHandle">Handle</see> Instanz.</param>
        /// <exception cref="TechnicalException">Wenn das CIEL-Handle-Objekt nicht erzeugt werden konnte.</exception>
        private void InitNew(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
        {
            // Without a filter id nothing is preset; otherwise the key field is written with the
            // filter id, so the new record gets the identifier the request asked for.
            if (!string.IsNullOrEmpty(this.FilterId))
            {
                requestContext.CielMainService.SetAttribute(handle, this.FieldIdAttriplex, this.FilterId, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.INTENSITY_SIMPLIFIED));
            }
        }

        /// <summary>IniHistNewMask-Öffnen mit Füllung der RefDatum.</summary>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        /// <param name="handle">Zum Lesen zu benutzende <see cref="CDLCIEL_HandleAggHandle">Handle</see> Instanz.</param>
        /// <exception cref="TechnicalException">Wenn das CIEL-Handle-Objekt nicht erzeugt werden konnte.</exception>
        private void InitNewHist(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
        {
            // Writes the request's reference date, converted to its month string form, into the
            // reference-date field of the current record.
            requestContext.CielMainService.SetAttribute(handle, this.ReferenceDateAttriplex, BusinessSubjects.LugBaseBusinessSubject.ConvertMonthOfEmergenceToLugOflString(requestContext.ReferenceDate), OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.INTENSITY_SIMPLIFIED));
        }

        /// <summary>Prüfung, ob es sich um einen Neueintrag in der leeren Hist-PersAgg handelt.</summary>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        /// <param name="handle">Handle, das zu prüfen ist.</param>
        /// <returns>Gibt an, ob es sich um einen Neueintrag handelt.</returns>
        private bool IsNullHistEntry(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
        {
            // Only a readable but empty reference date counts as an empty history entry; a failed
            // read returns false, which sends the caller on to ReselectHist.
            if (requestContext.CielMainService.GetAttribute(handle, this.ReferenceDateAttriplex, out string referenceDate) == CIELDefines.WRAP_CIEL_OK)
            {
                return string.IsNullOrEmpty(referenceDate);
            }

            return false;
        }

        /// <summary>Prüfung, ob das Bezugsdatum im RO GleichDatum dem Datum im RecordFeld ist.</summary>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        /// <param name="handle">Handle, das zu prüfen ist.</param>
        /// <returns>Gibt an, ob die Monate eines Bezugsdatums und des Historien-Handles gleich sind.</returns>
        /// <exception cref="TechnicalException">Wenn das Ergebnis des getAttribute nicht gültig ist.</exception>
        private bool ReferenceDateEqualsHistDate(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
        {
            // Both an unreadable attribute and an unparsable date string are technical errors,
            // since the record's month cannot be compared otherwise.
            if (requestContext.CielMainService.GetAttribute(handle, this.ReferenceDateAttriplex, out string stringRecordReferenceDate) != CIELDefines.WRAP_CIEL_OK)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidHistDate(this.DataType.Name, string.Empty));
            }

            if (!BusinessSubjects.LugBaseBusinessSubject.ConvertLugOflStringToMonthOfEmergence(stringRecordReferenceDate, out DateTime recordReferenceDate))
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidHistDate(this.DataType.Name, string.Empty));
            }

            // A result of 0 from the month comparison means the found entry already belongs to the
            // reference month, so no new history entry is needed.
            return BusinessSubjects.LugBaseBusinessSubject.CompareDatesByMonth(recordReferenceDate, (DateTime)requestContext.ReferenceDate) == 0;
        }

        /// <summary>Protokolliert die Neuanlage einer Historie für das gepufferte Handle.</summary>
        /// <param name="requestContext"><see cref="RequestContext">requestContext</see>.</param>
        /// <param name="handle">Handle, das zu prüfen ist.</param>
        private int AddNewHistEntry(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
        {
            var referenceDateAttribute = CDLCIEL_UpdateInfo.CreateInstance(
                this.ReferenceDateAttriplex,
                BusinessSubjects.LugBaseBusinessSubject.ConvertMonthOfEmergenceToLugOflString(requestContext.ReferenceDate));

            // The new history entry is started with the reference date; the return code is passed
            // back so the caller can throw when it is not OK.
            int returnValue = requestContext.CielMainService.SelectNewHist(handle, referenceDateAttribute, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.INTENSITY_SIMPLIFIED));

            // The update info is needed only for this call and is released right after it,
            // whatever the result.
            referenceDateAttribute.Dispose();

            return returnValue;
        }

        /// <summary>Create new Sub BusinessObjectHierarchyElements.</summary>
        public void AddAllSubBusinessHierarchyElements()
        {
            // One sub element is added per sub pers agg attribute of the owner's type; sub
            // elements never get a filter id and share the owner's DataType.
            foreach (LugSubPersAggAttribute lugSubPersAggAttribute in LugEnvironment.LugFieldInfoProvider.GetLugSubPersAggAttributes(this.DataType))
            {
                // Marking the element as sub makes an EOF in CreatePersAggHandle leave an empty
                // handle instead of throwing.
                var newHierarchySubElement = new BusinessObjectHierarchyElement(this.DataType, null, lugSubPersAggAttribute.FieldId, lugSubPersAggAttribute.ReferenceDateFieldId, lugSubPersAggAttribute.HistPersAggIndex)
                                             { IsSubBusinessObjectHierarchyElement = true };

                this.SubBusinessObjectList.Add(newHierarchySubElement);
            }
        }

        /// <summary>Create the colleciton of meta persistently aggregated for each SubBusinessObject.</summary>
        /// <param name="stimMetaTree"><see cref="StimMetaGroup"/>.</param>
        /// <exception cref="TechnicalException">if requested persistently aggregate is unknown.</exception>
        public void CreateSubMetaPersAgg(StimMetaGroup stimMetaTree)
        {
            // Each sub element needs its own meta pers agg, found through the sub attribute's
            // field id.
            foreach (BusinessObjectHierarchyElement subBusinessObject in this.SubBusinessObjectList)
            {
                // Get the Meta PersAgg for the nested depth.
                subBusinessObject.CreateMetaPersAgg(stimMetaTree);
            }
        }

        /// <summary>Create the collection of result set filters.</summary>
        /// <param name="requestContext"><see cref="RequestContext"/>.</param>
        public void CreateSubPersAggFilter(RequestContext requestContext)
        {
            // Sub elements have no filter id, so their standard filter is empty; only what the
            // extensions and the meta select filter add remains.
            foreach (BusinessObjectHierarchyElement subBusinessObject in this.SubBusinessObjectList)
            {
                subBusinessObject.CreateFilter(requestContext);
            }
        }

        /// <summary>Create the collection of persistence aggregate handles.</summary>
        public void CreateSubPersAggHandle(RequestContext requestContext)
        {
            // Each sub handle is opened under this element's handle and never as target, so a sub
            // element never takes the create path; this element's handle must already be set.
            foreach (BusinessObjectHierarchyElement subBusinessObject in this.SubBusinessObjectList)
            {
                // Get the PersAggHandle for the nested depth.
                subBusinessObject.CreatePersAggHandle(this.PersAggHandle, requestContext, false);
            }
        }
    }
}
