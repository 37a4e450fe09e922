/*
 * Exposes the common crosscut service remotely under the name given in its attribute; all behavior
 * comes from the base class.
 */
using System;

using Torderel.Connect.Contracts.ServiceBus;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
	[CLSCompliant(false)]
	[RemoteService(typeof(ICrosscutService), "TorderelPwsLugRemote")]
	public class RemoteCrosscutService : RemoteCrosscutServiceBase
	{
	}
}
