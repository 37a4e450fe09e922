/*
 * Builds the select filter for this record class step by step according to the request mode. The
 * base condition always requires IstStorno to be blank and, when a filter id is given, also
 * matches StornoZaehler. Reads and deletes add an objectId range spanning the client's minimum and
 * maximum unique ids. Reads alone add a match on Nachberechnungsdatum for the request's reference
 * month.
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
    /// <see cref="PersAggExtensionBase"/> for Constract <see cref="Bewegungsdatenzeile"/>.
    /// </summary>
    /// <remarks>
    /// Filters data for: (clientId, StornoZaehler, ReferenceDate)
    /// </remarks>
    internal sealed class BewegungsdatenzeileExtension : PersAggExtensionBase
    {
        public override int ClassId => GeneralConstants.LugClassIds.Bewegungsdatenzeile;


        // ReSharper disable once RedundantNameQualifier
        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]

        /// <summary>
        /// Creates a select filter.
        /// filterId = StornoZaehler
        /// Filters data for: StornoZaehler, ReferenceDate)
        /// </summary>
        public override string CreateSelectFilter(RequestContext requestContext, string filterId, Func<string> defaultCreateFilter)
        {
            // Single quotes in the filter id are doubled so the id cannot close the quoted literal
            // early.
            var selectFilter = string.IsNullOrEmpty(filterId)
                ? string.Format(CultureInfo.InvariantCulture, "(IstStorno = ' ')")
                : string.Format(CultureInfo.InvariantCulture, "(StornoZaehler = '{0}') und (IstStorno = ' ')", filterId.Replace("'", "''"));

            // RequestMode is a flag set, so a mode containing both Read and Delete enters this
            // block once.
            if (requestContext.RequestMode.HasFlag(RequestModes.Read) || requestContext.RequestMode.HasFlag(RequestModes.Delete))
            {
                ContextGraphElement clientElement = requestContext.ContextGraph.GetElementByType(typeof(Client));
                // A missing client element is a technical error, while a non-numeric client id is
                // reported as a caller error.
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
                // The client's minimum and maximum unique ids, rendered as object ids, give
                // inclusive bounds for that client's objects.
                var clientObjectIdTo = OMObjectId.CreateInstance().Assign(OMUniqueId.GetMax(clientId)).ConvToStr();

                // Both branches above always produce text, so this join always runs and the range
                // is added with "und".
                if (!string.IsNullOrEmpty(selectFilter))
                {
                    selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und ", selectFilter);
                }

                // The range bounds are quoted with double quotes, unlike the single-quoted values
                // above.
                selectFilter = string.Format(CultureInfo.InvariantCulture, "{0}(objectId >= \"{1}\" und objectId <= \"{2}\")", selectFilter, clientObjectIdFrom, clientObjectIdTo);
            }

            if (requestContext.RequestMode.HasFlag(RequestModes.Read))
            {
                // Only the month and year of the reference date are used; for example, 15 March
                // gives month 3 of that year and the day is dropped.
                var referenceDateAsString = Abrechnungsdatum.CreateInstance((ushort)requestContext.ReferenceDate.Month, (ushort)requestContext.ReferenceDate.Year);
                referenceDateAsString.ConvToOFL(out string referenceDateFilter, TLOutputFormat.EDevice.Device_Database);
                // A leading "und" is always added, which works because the filter is never empty
                // by this point.
                selectFilter = string.Format(CultureInfo.InvariantCulture, "{0} und (Nachberechnungsdatum = '{1}')", selectFilter, referenceDateFilter);
            }

            // Debug.WriteLine only produces output in builds where DEBUG is defined.
            Debug.WriteLine("BewegungsdatenzeileSelectFilter: " + selectFilter);
            return selectFilter;
        }
    }
}
