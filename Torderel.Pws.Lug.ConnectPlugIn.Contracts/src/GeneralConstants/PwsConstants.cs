/*
 * Names the remote host application key and the service domain and version strings.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts;
public static partial class GeneralConstants
{
	public static class PwsConstants
	{
		public const string RemoteHostApplicationKey = "TorderelPwsLugRemote";
		public const string PwsDomain = "hr";
		public const string PwsDomainVersion = "v1";
	}
}
