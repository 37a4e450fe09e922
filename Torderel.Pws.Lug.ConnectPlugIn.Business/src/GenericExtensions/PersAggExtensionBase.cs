/*
 * Defines an extension contract keyed by a PersAgg class id rather than by a business object type,
 * plus a parameter bag for the hook that runs before a PersAgg handle is created or selected.
 * Every virtual member defaults to a pass-through. The filter hooks invoke the default delegate
 * they receive, GetEnumLikeClientSetting returns its input, IsEnumLikeClientSetting returns false
 * and the creation hooks do nothing. A subclass must therefore supply only ClassId and overrides
 * just the hooks it needs. An overridden filter hook decides itself whether to call the supplied
 * default.
 */
using System;
using Torderel.Pws.Lug.Wrap.CIEL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// Being a class, this bag reaches an override of BeforeCreateNewPersAggHandle as the caller's
    /// own instance, so any field the override assigns is visible to the caller after the hook
    /// returns.
    /// </summary>
    internal sealed class BeforeCreateNewPersAggHandleParams
    {
        /// <summary>
        /// The fields start as null unless the caller sets them, and nothing in this file validates
        /// them.
        /// </summary>
        public CDLCIEL_ResultsetFilter PersAggFilter;

        public CDLCIEL_HandleAggHandle ParentHandle;
        public string Attriplex;
    }

    /// <summary>
    /// Both enum-like hooks receive the same fieldId and value. With neither overridden, no field
    /// is reported as enum-like and values pass through exactly as given.
    /// </summary>
    internal abstract class PersAggExtensionBase
    {
        /// <summary>
        ///     Returns the PersAggClassId and is used to validate, if the PersAgg is eligible for the extension calls.
        /// </summary>
        public abstract int ClassId { get; }

        /// <summary>
        ///     Gets executed at the attempt to create a filter. Overrule if extensions is need an pecial filter.
        /// </summary>
        /// <param name="requestContext">The current context in use</param>
        /// <param name="filterId">The filter id if given, otherwise string.Empty</param>
        /// <param name="defaultCreateFilter">The method which did the filter creation by default.</param>
        /// <returns>The new filter</returns>
        public virtual string CreateSelectFilter(RequestContext requestContext, string filterId, Func<string> defaultCreateFilter) =>
            defaultCreateFilter();

        /// <summary>
        ///     Gets executed at the attempt to create a filter for sub-PersAggs (which will be auto created by service loader)
        /// </summary>
        /// <param name="requestContext">The current context in use</param>
        /// <param name="currentHandle">The PersAgg of wich the sub-PersAggs should be used for building the filter.</param>
        /// <param name="defaultCreateFilterSubPersAgg">The method which did the filter creation by default.</param>
        /// <returns>The new filter</returns>
        public virtual string CreateSelectFilterSubPersAgg(RequestContext requestContext, CDLCIEL_HandleAggHandle currentHandle,
                                                           Func<string> defaultCreateFilterSubPersAgg) =>
            defaultCreateFilterSubPersAgg();

        /// <summary>
        ///     Gets executed before a new PersAgg will be created or selected. Overrule if extensions is need an special logic.
        /// </summary>
        /// <param name="requestContext">The current context in use</param>
        /// <param name="parameter">The parameters given by the programmer</param>
        public virtual void BeforeCreateNewPersAggHandle(RequestContext requestContext, BeforeCreateNewPersAggHandleParams parameter)
        {
        }

        /// <summary>
        ///     Gets executed at any attribut setting.
        ///     Returns the correct ENUM-Value fpr the client settings.
        /// </summary>
        /// <param name="requestContext">The current context in use</param>
        /// <param name="fieldId">Field ID</param>
        /// <param name="propertyValue">The given value</param>
        /// <returns>Return the postprocessed value</returns>
        public virtual string GetEnumLikeClientSetting(RequestContext requestContext, int fieldId, string propertyValue) =>
            propertyValue;

        /// <summary>
        ///     Check if client setting is string based enum fields.
        /// </summary>
        /// <param name="requestContext">The current context in use</param>
        /// <param name="fieldId">Field ID</param>
        /// <param name="propertyValue">The given value</param>
        /// <returns>TRUE || FALSE</returns>
        public virtual bool IsEnumLikeClientSetting(RequestContext requestContext, int fieldId, object propertyValue) => false;

        /// <summary>
        ///     Gets executed after a new PersAgg has been created
        /// </summary>
        /// <param name="requestContext">The current context in use</param>
        /// <param name="handle">The newly created handle</param>
        public virtual void AfterCreateNewPersAggHandle(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
        {
        }
    }
}
