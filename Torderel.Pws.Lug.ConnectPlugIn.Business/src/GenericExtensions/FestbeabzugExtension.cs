/*
 * Registered under class id 660. For create requests it gives each newly created PersAgg handle a
 * hist id right after the handle is made.
 */
using Torderel.Connect.Contracts;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class FestbeabzugExtension : PersAggExtensionBase
	{
		public override int ClassId
		{
			get
			{
				return GeneralConstants.LugClassIds.Festbe_abzug;
			}
		}

		public override void AfterCreateNewPersAggHandle(RequestContext requestContext, CDLCIEL_HandleAggHandle handle)
		{
			// The mode is compared for equality, not as a flag, so a RequestMode that combines
			// Create with other bits skips this step.
			if (requestContext.RequestMode == RequestModes.Create)
			{
				// The handle is reinterpreted as the Festbe_abzug wrapper, and the using disposes
				// that wrapper after CreateHistId.
				using (CIEL_HandleAggHandle_Festbe_abzug festbeAbzugHandle = CIEL_HandleAggHandle_Festbe_abzug.ReinterpretCast(handle))
				{
					festbeAbzugHandle.CreateHistId();
				}
			}
		}
	}
}
