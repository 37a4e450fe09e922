/*
 * Holds one shared static default for message line length; it is zero until assigned.
 */
namespace Torderel.Pws.Lug.Wrap.MELI
{
	public class MELIDefines
	{
		protected MELIDefines() 
		{
		}
    public static int cDefaultMessageLineLength;
	}
}
