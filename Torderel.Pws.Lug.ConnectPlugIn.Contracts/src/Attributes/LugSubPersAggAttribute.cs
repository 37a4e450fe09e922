/*
 * Describes a sub-aggregation of a contract class by a filter string and a field id, with an
 * optional reference-date field and history index. Several of these may sit on one class.
 */
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [CLSCompliant(false)]
    public sealed class LugSubPersAggAttribute : Attribute
    {
        internal LugSubPersAggAttribute(string filter, int fieldId, int referenceDateFieldId, int histPersAggIndex)
        {
            Filter = filter;
            FieldId = fieldId;
            // -1 stands for none: ("x", 10, -1, 2) yields ReferenceDateFieldId null and
            // HistPersAggIndex 2.
            ReferenceDateFieldId = referenceDateFieldId == -1 ? null : (int?)referenceDateFieldId;
            HistPersAggIndex = histPersAggIndex == -1 ? null : (int?)histPersAggIndex;
        }

        /// <summary>
        /// Both optional ids end up null, as the first constructor gives for -1.
        /// </summary>
        internal LugSubPersAggAttribute(int fieldId, string filter)
        {
            Filter = filter;
            FieldId = fieldId;
            ReferenceDateFieldId = null;
            ReferenceDateFieldId = null;
        }

        public string Filter { get; }

        public int FieldId { get; }

        // null == unused here, not subject to HistPersAgg
        public int? ReferenceDateFieldId { get; }
            
        // null == unused here, not subject to HistPersAgg
        public int? HistPersAggIndex { get; }
    }
}
