/*
 * Builds the select filter for this record class by one object id. The client's filter id is
 * joined with the zero-padded entry id, the result is checked by parsing it as an object id, and
 * it is emitted as an equality condition. An empty entry id yields an empty filter.
 */
using System;
using System.Globalization;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// <see cref="PersAggExtensionBase"/> for Constract <see cref="Beschaeftigungszeitraum"/>.
    /// </summary>
    /// <remarks>
    /// Filters data for: clientId + entryId
    /// </remarks>
    internal sealed class BeschaeftigungszeitraumExtension : PersAggExtensionBase
    {
        public override int ClassId => GeneralConstants.LugClassIds.Beschaeftigungszeitraum;


        /// <summary>
        /// Creates a select filter.
        /// Filters data for: clientId + entryId
        /// </summary>
        public override string CreateSelectFilter(RequestContext requestContext, string filterId, Func<string> defaultCreateFilter)
        {
            if (string.IsNullOrEmpty(filterId))
            {
                // No entry id means no restriction, so the filter is empty.
                return string.Empty;
            }

            string clientId = requestContext.ContextGraph.GetElementByType(typeof(Client)).FilterId;
            // For example, client "12" and entry "305" give "12" plus "000000000305", which is
            // "12000000000305".
            string objectIdAsString = clientId + filterId.PadLeft(12, '0');

            OMObjectId omObjectId = OMObjectId.CreateInstance();
            if (!omObjectId.SetFromSQL(objectIdAsString))
            {
                // A combined id that fails to parse raises a technical error that includes the
                // string.
                throw new TechnicalException(GeneralConstants.Messages.MalformedObjectId(objectIdAsString));
            }

            // ConvToStr renders the parsed id, so the filter uses its canonical form inside single
            // quotes.
            return string.Format(CultureInfo.InvariantCulture, "(objectId = '{0}')", omObjectId.ConvToStr());
        }
    }
}
