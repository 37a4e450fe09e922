/*
 * For class id 714, turns an API filter id into an MDT_Nr equality filter.
 */
using System;
using System.Globalization;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class MandantExtension : PersAggExtensionBase
	{
		public override int ClassId
		{
			get
			{
				return GeneralConstants.LugClassIds.Mandant;
			}
		}

		public override string CreateSelectFilter(RequestContext requestContext, string filterId, Func<string> defaultCreateFilter)
		{
			// A filterId containing a single quote is rejected because it is placed inside quotes.
			// An id of 42 yields (MDT_Nr = '42'). Null or empty yields an empty string, and
			// defaultCreateFilter is not called.
			string result;
			if (!string.IsNullOrEmpty(filterId))
			{
				if (filterId.IndexOf('\'') >= 0)
				{
					throw new ConceptualException(GeneralConstants.Messages.IdNotValid);
				}
				result = string.Format(CultureInfo.InvariantCulture, "(MDT_Nr = '{0}')", filterId);
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}
	}
}
