/*
 * Narrows the PersAgg selection for class id 3000 before the handle is created. It reads the
 * client's current Abrechnungsdatum and formats it once as an Abrechnungsdatum and once as a
 * Datum. From those two texts it builds a condition on Austritt and Letzter_abzur_Monat, then
 * merges that condition with the filter already held in parameter.
 */
using System.Text;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class MaAuswahlViewExtension : PersAggExtensionBase
	{
		public override int ClassId
		{
			get
			{
				return GeneralConstants.LugClassIds.MaAuswahlView;
			}
		}

		public override void BeforeCreateNewPersAggHandle(RequestContext requestContext, BeforeCreateNewPersAggHandleParams parameter)
		{
			BusinessObjectHierarchyElement clientElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
			if (clientElement == null)
			{
				throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client)));
			}
			// Both wrappers are disposed by their using blocks. Passing the same value through
			// Datum yields it in Datum's OFL format, which is the text compared with Austritt.
			using (Abrechnungsdatum abrechnungsdatum = Abrechnungsdatum.CreateInstance())
			{
				requestContext.CielMainService.ErmittleAktAbrDatum(clientElement.PersAggHandle, abrechnungsdatum);
				string accountingMonthText;
				abrechnungsdatum.ConvToOFL(out accountingMonthText, TLOutputFormat.EDevice.eEditFeld);
				string accountingMonthDateText;
				using (Torderel.Pws.Lug.Wrap.DT.Datum datum = Datum.CreateInstance())
				{
					datum.Assign(abrechnungsdatum.Value());
					datum.ConvToOFL(out accountingMonthDateText, TLOutputFormat.EDevice.eEditFeld);
				}
				// The quoted values come from the wrappers' own formatting, not from the request,
				// and are inserted as they are.
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("Austritt = '' ");
				stringBuilder.Append("oder Letzter_abzur_Monat >= '");
				stringBuilder.Append(accountingMonthText);
				stringBuilder.Append("' oder Austritt >= '");
				stringBuilder.Append(accountingMonthDateText);
				stringBuilder.Append("'");
				using (CDLCIEL_StrResultsetFilter conditionFilter = CDLCIEL_StrResultsetFilter.CreateInstance(stringBuilder.ToString()))
				{
					// GetFilterString combines the existing PersAggFilter with the new condition.
					// The resulting filter object is stored in parameter and is not disposed here,
					// while the temporary filter is disposed by the using.
					string filterString = CDLCIEL_ResultsetFilter.GetFilterString(null, parameter.PersAggFilter, conditionFilter);
					parameter.PersAggFilter = CDLCIEL_StrResultsetFilter.CreateInstance(filterString);
				}
			}
		}
	}
}
