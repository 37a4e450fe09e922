/*
 * Builds and holds the chain of business-object elements for one request, one per context-graph
 * entry, and sets them up in a fixed order: data-store metadata first, then selection filters,
 * then data handles. Each step reads what the previous one stored on the element. Elements are
 * pushed to the front, so the list ends up in reverse context-graph order. Handles are opened from
 * index 0 upward, and each element's handle becomes the parent of the next. The last list element
 * is the REST resource being processed. Sub-element lists hang off each element and are built in a
 * second pass that needs the primary handles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>Enthaelt <see cref="BusinessObjectHierarchyElement">BusinessObjectHierarchyElements</see>.</summary>
    internal sealed class BusinessObjectHierarchy : IEnumerable<BusinessObjectHierarchyElement>
    {
        /// <summary>Enthaelt die BusinessObjectHierarchyElements.</summary>
        private readonly List<BusinessObjectHierarchyElement> objectHierarchy;

        /// <summary>Der RequestContext der Anfrage.</summary>
        private readonly RequestContext requestContext;

        /// <summary>Konstruktor.</summary>
        [DebuggerStepThrough]
        public BusinessObjectHierarchy(RequestContext requestContext)
        {
            this.requestContext = requestContext;
            this.objectHierarchy = new List<BusinessObjectHierarchyElement>();
        }

        /// <summary>Haengt ein neues <see cref="BusinessObjectHierarchyElement"/> an den Anfang der verwalteten Liste an.</summary>
        /// <param name="element"><see cref="BusinessObjectHierarchyElement"/>.</param>
        private void PushFrontElement(BusinessObjectHierarchyElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element", "Business Object Hierarchy Element was null");
            }

            // Inserting at index 0 reverses the input order: for a context graph A, B, C the list
            // becomes C, B, A, so the last graph entry sits at the root position and the first one
            // at the end.
            this.objectHierarchy.Insert(0, element);
        }

        /// <summary>Liefert den Primary Business Object Hierarchy Element an Position pos zurück.</summary>
        /// <param name="pos"> Position in der Liste der Behavior Handler. </param>
        /// <returns> Den Primary Business Object Hierarchy Element oder null falls Index außerhalb der Liste liegt. </returns>
        [DebuggerStepThrough]
        public BusinessObjectHierarchyElement GetElementAt(int pos)
        {
            // Out-of-range positions, including any position on an empty list, yield null instead
            // of throwing.
            if (pos < 0 || pos >= this.objectHierarchy.Count)
            {
                return null;
            }

            return this.objectHierarchy[pos];
        }

        /// <summary>Liefert den Primary bzw. Sub Business Object Hierarchy Element zurück in dem ein <see cref="BusinessObjectHierarchyElement">BusinessObjectHierarchyElement</see> mit dem übergebenen Typ gefunden wird.</summary>
        /// <param name="type">Typ.</param>
        /// <returns>Den Primary bzw. Sub Business Object Hierarchy Element oder null falls kein <see cref="BusinessObjectHierarchyElement">BusinessObjectHierarchyElement</see> gefunden wurde.</returns>
        [DebuggerStepThrough]
        public BusinessObjectHierarchyElement GetElementByType(Type type)
        {
            // Returns the first primary element whose DataType matches exactly, or null when none
            // does; sub elements are not searched.
            return this.objectHierarchy.Find(a => a.DataType == type);
        }

        /// <summary>Liefert das BusinessObjectHierarchyElement, welches den Stimmetaschluessel <paramref name="persAggName"/> enthaelt.</summary>
        /// <param name="persAggName">Stimmetaschluessel.</param>
        /// <returns><see cref="BusinessObjectHierarchyElement"/>.</returns>
        /// <exception cref="ConceptualException">Falls der Stimmetaschluessel <paramref name="persAggName"/> nicht gefunden werden kann.</exception>
        [DebuggerStepThrough]
        public BusinessObjectHierarchyElement GetHierarchyElementByName(string persAggName)
        {
            // Each root element is checked before its own sub elements, and the first ordinal
            // (case-sensitive) name match wins.
            foreach (var rootElement in this.objectHierarchy)
            {
                if (string.CompareOrdinal(rootElement.MetaPersAgg.Name, persAggName) == 0)
                {
                    return rootElement;
                }

                foreach (var subElement in rootElement.SubBusinessObjectList)
                {
                    if (string.CompareOrdinal(subElement.MetaPersAgg.Name, persAggName) == 0)
                    {
                        return subElement;
                    }
                }
            }

            // Reached only when no root and no sub element matches; a missing name is reported as
            // a conceptual error rather than returning null.
            throw new ConceptualException(GeneralConstants.Messages.PersAggNotFound(persAggName));
        }

        /// <summary>Liefert die Anzahl verwalteter <see cref="BusinessObjectHierarchyElement">BusinessObjectHierarchyElements</see> zurück.</summary>
        /// <returns>Anzahl verwalteter Elemente.</returns>
        [DebuggerStepThrough]
        public int Count()
        {
            return this.objectHierarchy.Count;
        }

        /// <summary>Liefert den Secondary Business Object Hierarchy Element zurück der die zu bearbeitende REST-Ressource repräsentiert.</summary>
        /// <returns>Den Secondary Business Object Hierarchy Element zurück der die zu bearbeitende REST-Ressource repräsentiert.</returns>
        [DebuggerStepThrough]
        public BusinessObjectHierarchyElement GetRestResourceElement()
        {
            // The REST resource is the last element, i.e. the first context-graph entry; on an
            // empty list the index -1 makes the list indexer throw.
            return this.objectHierarchy[this.objectHierarchy.Count - 1];
        }

        /// <summary>Create and add a new <see cref="BusinessObjectHierarchyElement">BusinessObjectHierarchyElement</see> object to <see cref="List{T}">list of <see cref="BusinessObjectHierarchyElement">BusinessObjectHierarchyElements</see></see>.</summary>
        /// <param name="contextGraphElement"><see cref="ContextGraphElement">contextGraphElement</see> must not be null.</param>
        /// <exception cref="TechnicalException">Falls der Stimmetaschluessel der im <paramref name="contextGraphElement"/> enthalten ist nicht in der Stammdatenstruktur enthalten ist.</exception>
        private void AddNewHierarchyElement(ContextGraphElement contextGraphElement)
        {
            // A context-graph element becomes a primary element carrying its data type and
            // optional filter id; the element constructor resolves its field ids from the type's
            // attributes for the current request mode.
            var newHierarchyElement = new BusinessObjectHierarchyElement(contextGraphElement.DataType, this.requestContext, contextGraphElement.FilterId);
            this.PushFrontElement(newHierarchyElement);
        }

        /// <summary>Erstellt die Hierarchie der Business Objects.</summary>
        public void CreatePrimaryBusinessObjectHierarchy()
        {
            // Make sure we have a list of empty elements before using it.
            this.objectHierarchy.Clear();
            // The four steps must run in this order: filters read the meta pers agg, and handle
            // creation reads both the filter and the meta pers agg.
            this.AddAllBusinessHierarchyElements();
            this.CreateMetaPersAggsForHierarchy();
            this.CreateFiltersForHierarchy();
            this.CreatePersAggHandlesForHierarchy();
        }

        /// <summary>Create Sub BusinessObjectHierarchyElements.</summary>
        public void CreateSubBusinessHierarchyObjectLists()
        {
            // Must follow CreatePrimaryBusinessObjectHierarchy, because the sub handles are opened
            // with each primary element's PersAggHandle as parent.
            this.AddAllSubBusinessHierarchyElements();
            this.CreateSubMetaPersAggsForHierarchy();
            this.CreateSubPersAggFiltersForHierarchy();
            this.CreateSubPersAggHandlesForHierarchy();
        }

        /// <summary>Read all ContextGraphElements from RequestContent and create a new Primary BusinessObjectHierarchyElement for each of them.</summary>
        private void AddAllBusinessHierarchyElements()
        {
            foreach (ContextGraphElement contextGraphElement in this.requestContext.ContextGraph)
            {
                this.AddNewHierarchyElement(contextGraphElement);
            }
        }

        /// <summary>Create the colleciton of meta persistently aggregated for the hierarchy.</summary>
        /// <exception cref="TechnicalException">if requested persistently aggregate is unknown.</exception>
        private void CreateMetaPersAggsForHierarchy()
        {
            // Runs from the last element back to the first; each call only uses the meta tree and
            // its own field id, so the direction does not change the result.
            for (int i = this.objectHierarchy.Count - 1; i >= 0; i--)
            {
                BusinessObjectHierarchyElement foundElement = this.objectHierarchy[i];
                // Get the Meta PersAgg for the nested depth.
                foundElement.CreateMetaPersAgg(this.requestContext.StimMetaTree);
            }
        }

        /// <summary>Create the collection of result set filters.</summary>
        private void CreateFiltersForHierarchy()
        {
            for (int i = this.objectHierarchy.Count - 1; i >= 0; i--)
            {
                BusinessObjectHierarchyElement foundElement = this.objectHierarchy[i];
                // Needs MetaPersAgg from the previous step; the resulting Filter is null when
                // neither the extensions nor the meta pers agg supply any filter text.
                foundElement.CreateFilter(this.requestContext);
            }
        }

        /// <summary>Create the persistence aggregate handles.</summary>
        private void CreatePersAggHandlesForHierarchy()
        {
            // The root element at index 0 is opened without a parent; every later element receives
            // the handle of the one before it.
            CDLCIEL_HandleAggHandle parentAggHdl = null;
            for (int i = 0; i < this.objectHierarchy.Count; i++)
            {
                // Only the last element is flagged as target, so only it may take the create path;
                // for three elements the flags are false, false, true.
                this.objectHierarchy[i].CreatePersAggHandle(parentAggHdl, this.requestContext, i == this.objectHierarchy.Count - 1);
                // On a primary element CreatePersAggHandle either stores a handle or throws, so
                // the next element always gets a non-null parent.
                parentAggHdl = this.objectHierarchy[i].PersAggHandle;
            }
        }

        /// <summary>Iteriert pro ContextGraphElement über alle SubBusinessObjects und erstellt für diese jeweils ein eigenes <see cref="BusinessObjectHierarchyElement"/>.</summary>
        /// <exception cref="TechnicalException">Falls ein Stimmetaschluessel nicht in der Stammdatenstruktur enthalten ist.</exception>
        private void AddAllSubBusinessHierarchyElements()
        {
            foreach (BusinessObjectHierarchyElement businessObjectHierarchyElement in this.objectHierarchy)
            {
                // Clearing first lets this pass be repeated without duplicating sub elements.
                businessObjectHierarchyElement.SubBusinessObjectList.Clear();
                businessObjectHierarchyElement.AddAllSubBusinessHierarchyElements();
            }
        }

        /// <summary>Create the colleciton of meta persistently aggregated for each SubBusinessObject.</summary>
        /// <exception cref="TechnicalException">if requested persistently aggregate is unknown.</exception>
        private void CreateSubMetaPersAggsForHierarchy()
        {
            for (int i = this.objectHierarchy.Count - 1; i >= 0; i--)
            {
                BusinessObjectHierarchyElement foundElement = this.objectHierarchy[i];
                // Get the Meta PersAgg for the nested depth.
                foundElement.CreateSubMetaPersAgg(this.requestContext.StimMetaTree);
            }
        }

        /// <summary>Create the collection of Subresultset filters.</summary>
        private void CreateSubPersAggFiltersForHierarchy()
        {
            for (int i = this.objectHierarchy.Count - 1; i >= 0; i--)
            {
                BusinessObjectHierarchyElement foundElement = this.objectHierarchy[i];
                foundElement.CreateSubPersAggFilter(this.requestContext);
            }
        }

        /// <summary>Create the collection of persistence aggregate handles.</summary>
        private void CreateSubPersAggHandlesForHierarchy()
        {
            for (int i = this.objectHierarchy.Count - 1; i >= 0; i--)
            {
                // Sub handles are opened under the owning element's primary handle; a sub record
                // that does not exist leaves that sub element with an empty handle instead of
                // failing.
                BusinessObjectHierarchyElement foundElement = this.objectHierarchy[i];
                // Get the PersAggHandle for the nested depth.
                foundElement.CreateSubPersAggHandle(this.requestContext);
            }
        }

        /// <inheritdoc/>
        public IEnumerator<BusinessObjectHierarchyElement> GetEnumerator()
        {
            // Enumerates primary elements only, in list order: root first, REST resource last.
            return this.objectHierarchy.GetEnumerator();
        }

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
