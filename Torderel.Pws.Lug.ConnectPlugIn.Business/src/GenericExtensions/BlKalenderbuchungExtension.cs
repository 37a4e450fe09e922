/*
 * Builds the select filter for this record class according to the request mode. The base condition
 * matches a given Zaehler or, without a filter id, any row whose Zaehler is not empty. Reads and
 * deletes add an objectId range between the client's minimum and maximum unique ids. Reads alone
 * also match Zuordnungsmonat to the request's reference month.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// <see cref="PersAggExtensionBase"/> for Constract <see cref="BlKalenderbuchung"/>.
    /// </summary>
    /// <remarks>
    /// Filters data for: (clientId, Zaehler, ReferenceDate)
    /// </remarks>
    internal sealed class BlKalenderbuchungExtension : PersAggExtensionBase
    {
        public override int ClassId => GeneralConstants.LugClassIds.BlKalenderbuchung;


        // ReSharper disable once RedundantNameQualifier
        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]

        /// <summary>
        /// Creates a select filter.
        /// filterId = Zaehler
        /// Filters data for: Zaehler, ReferenceDate)
        /// </summary>
        public override string CreateSelectFilter(RequestContext requestContext, string filterId, Func<string> defaultCreateFilter)
        {
            // Without a filter id every row with a non-empty Zaehler matches; a given id has its
            // single quotes doubled so it stays inside the literal.
            var selectFilter = string.IsNullOrEmpty(filterId)
                ? string.Format(CultureInfo.InvariantCulture, "(Zaehler <> '')")
                : string.Format(CultureInfo.InvariantCulture, "(Zaehler = '{0}')", filterId.Replace("'", "''"));

            // Read and Delete are flags, so either one, or both together, adds the client range
            // exactly once.
            if (requestContext.RequestMode.HasFlag(RequestModes.Read) || requestContext.RequestMode.HasFlag(RequestModes.Delete))
            {
                ContextGraphElement clientElement = requestContext.ContextGraph.GetElementByType(typeof(Client));
                // A missing client element is treated as a technical error, and a client id that
                // does not parse as an int is treated as a caller error.
                if (clientElement == null)
                {
                    throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(Client)));
                }

                if (!int.TryParse(clientElement.FilterId, out int clientId))
                {
                    throw new ConceptualException(GeneralConstants.Messages.ClientIdInvalid);
                }

                // ReSharper disable once PossibleNullReferenceException
                // object id can't be null
                var clientObjectIdFrom = OMObjectId.CreateInstance().Assign(OMUniqueId.GetMin(clientId)).ConvToStr();
                // Minimum and maximum unique ids for the numeric client id give the inclusive
                // objectId bounds.
                var clientObjectIdTo = OMObjectId.CreateInstance().Assign(OMUniqueId.GetMax(clientId)).ConvToStr();

                // The base condition is never empty, so the range is always joined with "und".
                if (!string.IsNullOrEmpty(selectFilter))
                {
                    selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und ", selectFilter);
                }

                // The bounds are written in double quotes, unlike the single-quoted Zaehler value.
                selectFilter = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}(objectId >= \"{1}\" und objectId <= \"{2}\")",
                    selectFilter,
                    clientObjectIdFrom,
                    clientObjectIdTo);
            }

            if (requestContext.RequestMode.HasFlag(RequestModes.Read))
            {
                // Only the month and year of the reference date reach the filter; the day is
                // ignored.
                var referenceDateAsString =
                    Abrechnungsdatum.CreateInstance((ushort)requestContext.ReferenceDate.Month, (ushort)requestContext.ReferenceDate.Year);

                referenceDateAsString.ConvToOFL(out string referenceDateFilter, TLOutputFormat.EDevice.Device_Database);
                // The month condition is always joined with a leading "und", since the filter
                // already holds the Zaehler condition.
                selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und (Zuordnungsmonat = '{1}')", selectFilter, referenceDateFilter);
            }

            // This output appears only in builds where DEBUG is defined.
            Debug.WriteLine("BlKalenderbuchungSelectFilter: " + selectFilter);
            return selectFilter;
        }
    }
}
