/*
 * Builds the select filter for this record class as a single object id. The client's filter id is
 * joined with the entry id, and the result is validated by parsing it as an object id and rendered
 * back into an equality condition. An empty entry id produces no filter at all.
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
    /// <see cref="PersAggExtensionBase"/> for Constract <see cref="Ausbildungsverhaeltnisse"/>.
    /// </summary>
    /// <remarks>
    /// Filters data for: clientId + entryId
    /// </remarks>
    internal sealed class AusbildungsverhaeltnisseExtension : PersAggExtensionBase
    {
        public override int ClassId => GeneralConstants.LugClassIds.Ausbildungsverhaeltnisse;


        /// <summary>
        /// Creates a select filter.
        /// Filters data for: clientId + entryId
        /// </summary>
        public override string CreateSelectFilter(RequestContext requestContext, string filterId, Func<string> defaultCreateFilter)
        {
            if (string.IsNullOrEmpty(filterId))
            {
                // With no entry id there is nothing to match, so an empty filter is returned.
                return string.Empty;
            }

            string clientId = requestContext.ContextGraph.GetElementByType(typeof(Client)).FilterId;
            // The entry id is left-padded with zeros to 12 characters and appended to the client
            // id; for example, client "7" and entry "42" give "7000000000042".
            string objectIdAsString = clientId + filterId.PadLeft(12,'0');

            OMObjectId omObjectId = OMObjectId.CreateInstance();
            // A string that SetFromSQL cannot parse is reported as a technical error naming the
            // combined string.
            if (!omObjectId.SetFromSQL(objectIdAsString))
            {
                throw new TechnicalException(GeneralConstants.Messages.MalformedObjectId(objectIdAsString));
            }

            // The parsed id is rendered again through ConvToStr, so the filter holds the object
            // id's own string form and not the raw input.
            return string.Format(CultureInfo.InvariantCulture, "(objectId = '{0}')", omObjectId.ConvToStr());
        }
    }
}
