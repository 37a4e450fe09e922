/*
 * Reads a message's Type and Number straight from the first eight bytes of the native message: a
 * 32-bit type code at offset 0 and a 32-bit number at offset 4. The enum values share low bits and
 * differ in the top four bits. eWarning is 0x30000030 and eError 0x40000030, so only the part
 * above eMsgType_MB_Mask (0x0FFFFFFF) tells them apart.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.MicroKernel;
namespace Torderel.Pws.Lug.Wrap.MELI
{
	/// <summary>
	/// A message is either a note, a warning, an error or just a simple status message.
	/// </summary>
	[SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" )]
	public class MELIMessage: MeliMessageWrapper
	{
		protected MELIMessage() {}

	/// <summary>
	/// Enum type for different message types.
	/// </summary>
	public enum EMsgType
	{
		/// <summary>Status line.</summary>
		eStatus              = 0x40    ,
		/// <summary>Note.</summary>
		eNote                = 0x10000000 | 0x40 ,
		/// <summary>Recovery note.</summary>
		eRecoveryNote        = 0x20000000 | 0x30 ,
		/// <summary>Warning.</summary>
		eWarning             = 0x30000000 | 0x30 ,
		/// <summary>Error.</summary>
		eError               = 0x40000000 | 0x30 ,
		/// <summary>Mask for message type.</summary>
		eMsgType_MB_Mask     = 0x0FFFFFFF
	}

	/// <summary>
	/// Returns message type.
	/// </summary>
	/// <remarks>
	/// The value will one of the enum EMsgType
	/// </remarks>
	public EMsgType Type
	{
		get
		{
			unsafe 
			{ 
				// Reinterprets the first four bytes as an int and casts to EMsgType with no range
				// check, so a code that matches no member is returned as is. The read relies on
				// the native instance being set.
				return ( EMsgType ) ( *( ( int * ) GetTypedWrappedNativeInstance() ) );
			}
		}
	}

	/// <summary>
	/// Returns message number.
	/// </summary>
	public uint Number
	{
		get
		{
			unsafe 
			{ 
				// Reads the int at byte offset 4 and reinterprets it as unsigned; for example, a
				// stored -1 comes back as 4294967295.
				return ( uint ) ( *( ( int * ) ( ( byte * ) GetTypedWrappedNativeInstance() + 4 ) ) );
			}
		}
	}

	}
}
