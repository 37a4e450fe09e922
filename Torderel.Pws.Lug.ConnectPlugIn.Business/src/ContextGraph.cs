/*
 * Records the chain of business objects from a given service-bus object up to its root as a list
 * of type and id pairs, and lets callers look up, insert, remove or replace entries by type.
 * FillContextGraph rebuilds the list from scratch and must run before the lookups return anything;
 * the editing methods then change that ordered list in place. ContextGraphElement is the pair
 * stored for each level, holding the object's runtime type and its Id as the filter id, both fixed
 * at construction.
 */
using System.Collections;
using System.Collections.Generic;
using Torderel.Connect.Contracts;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>
    /// A context graph contains context graph elements in a certain order.
    /// </summary>
    internal sealed class ContextGraph : IEnumerable<ContextGraphElement>
    {
        /// <summary>
        /// After filling, index 0 is the object passed to FillContextGraph and the last entry is
        /// its topmost parent; Insert, Remove and Replace can change this order afterwards.
        /// </summary>
        private readonly List<ContextGraphElement> contextGraphList;

        /// <summary>
        /// Constructor of class <see cref="ContextGraph"/>.
        /// </summary>
        public ContextGraph()
        {
            this.contextGraphList = new List<ContextGraphElement>();
        }

        /// <summary>
        /// Fills context graph elements in a certain order into a list.
        /// </summary>
        /// <param name="contextGraph"> Givven context graph containing of context graph elements. </param>
        public void FillContextGraph(ServiceBusObject contextGraph)
        {
            // Clearing first makes each call replace the previous chain instead of appending to
            // it.
            this.contextGraphList.Clear();
            // Walks the Parent links until null; for example, an object whose parent has no parent
            // of its own gives the list [object, parent].
            for (BusinessObject businessObject = contextGraph; businessObject != null; businessObject = businessObject.Parent)
            {
                // Stores the runtime type rather than the declared one, so later lookups by type
                // must use the concrete class.
                ContextGraphElement element = new ContextGraphElement(businessObject.GetType(), businessObject.Id);
                this.contextGraphList.Add(element);
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns> A System.Collections.Generic.IEnumerator\<T> that can be used to iterate through the collection. </returns>
        public IEnumerator<ContextGraphElement> GetEnumerator()
        {
            return this.contextGraphList.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns> An System.Collections.IEnumerator object that can be used to iterate through the collection. </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Gets a context graph element, which has a given type.
        /// </summary>
        /// <param name="type"> Given type. </param>
        /// <returns> If no context graph element could be found: Null. </returns>
        public ContextGraphElement GetElementByType(System.Type type)
        {
            // Returns the first matching element, the one with the lowest index, and only when its
            // type equals the given type exactly; derived types do not match.
            foreach (ContextGraphElement element in this.contextGraphList)
            {
                if (element.DataType == type)
                {
                    return element;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the index of a context graph element, which has a given type.
        /// </summary>
        /// <param name="match"> Criteria of the match. </param>
        /// <returns> Index of context graph element. If no context graph element could be found: -1 (negative). </returns>
        public int FindIndex(System.Predicate<ContextGraphElement> match)
        {
            // Uses List.FindIndex, so the first matching index is returned, or -1 when none
            // matches.
            return this.contextGraphList.FindIndex(match);
        }

        /// <summary>
        /// Inserts a context graph element at given index position in a context graph.
        /// </summary>
        /// <param name="index"> Given index position. </param>
        /// <param name="contextGraphElement"> Context graph element to insert. </param>
        public void Insert(int index, ContextGraphElement contextGraphElement)
        {
            // The index may range from 0 to the current count; List.Insert throws
            // ArgumentOutOfRangeException outside that range.
            this.contextGraphList.Insert(index, contextGraphElement);
        }

        /// <summary>
        /// Removes a context graph element with a given type.
        /// </summary>
        /// <param name="type"> Given type. </param>
        /// <returns> Was the element to remove present. </returns>
        public bool RemoveElementByType(System.Type type)
        {
            // Only the first element of the given type is removed; later elements of the same type
            // stay.
            int index = this.contextGraphList.FindIndex(e => e.DataType == type);

            if (index < 0)
            {
                return false;
            }

            this.contextGraphList.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Replaces a context graph element with another element which has a given type.
        /// </summary>
        /// <param name="type"> Given type. </param>
        /// <param name="contextGraphElement"> New element which replaces the old one. </param>
        /// <returns> Was the element to replace present. </returns>
        public bool ReplaceElementByType(System.Type type, ContextGraphElement contextGraphElement)
        {
            int index = this.contextGraphList.FindIndex(e => e.DataType == type);

            if (index < 0)
            {
                return false;
            }

            // Removing and inserting at the same index keeps the new element at the old element's
            // place in the chain.
            this.contextGraphList.RemoveAt(index);
            this.contextGraphList.Insert(index, contextGraphElement);
            return true;
        }
    }

    /// <summary>
    /// Class of a context graph element. Contains a type and a filter id.
    /// </summary>
    internal sealed class ContextGraphElement
    {
        /// <summary>
        /// Constructor of class <see cref="ContextGraphElement"/>.
        /// </summary>
        /// <param name="dataType"> Type of a context graph element. </param>
        /// <param name="filterId"> Filter id of a context graph element. </param>
        public ContextGraphElement(System.Type dataType, string filterId)
        {
            // Both values are set only here because their setters are private, so an element never
            // changes after construction.
            this.DataType = dataType;
            this.FilterId = filterId;
        }

        /// <summary>
        /// Gets filter id of a context graph element.
        /// </summary>
        public string FilterId { get; private set; }

        /// <summary>
        /// Gets type of a context graph element.
        /// </summary>
        public System.Type DataType { get; private set; }
    }
}
