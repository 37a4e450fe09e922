/*
 * Returns the field id for the request mode: read and delete have their own ids, and every other
 * mode uses the write id.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
	internal static class LugFieldInfoAttributeExtension
	{
		public static int GetFieldIdForRequestMode(this LugFieldInfoAttribute attr, RequestModes requestMode)
		{
			switch (requestMode)
			{
				case RequestModes.Read:
					return attr.FieldIdForReadRequest;
				case RequestModes.Delete:
					return attr.FieldIdForDeleteRequest;
				default:
					return attr.FieldIdForWriteRequest;
			}
		}
	}
}
