/*
 * Class-only attribute, at most one per type, that pairs a reference-date field id with a sort
 * index for history aggregation. Both values are fixed once the attribute is constructed.
 */
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    [CLSCompliant(false)]
    public sealed class LugHistPersAggAttribute : Attribute
    {
        internal LugHistPersAggAttribute(int referenceDateFieldId, int histPersAggSortIndex)
        {
            ReferenceDateFieldId = referenceDateFieldId;
            HistPersAggSortIndex = histPersAggSortIndex;
        }

        public int ReferenceDateFieldId { get; }

        public int HistPersAggSortIndex { get; }
    }
}
