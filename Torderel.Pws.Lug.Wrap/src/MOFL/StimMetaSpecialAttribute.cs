/*
 * Reads a native special meta attribute straight out of its memory at fixed byte offsets from the
 * pointer returned by GetTypedWrappedNativeInstance. Three string properties read a 32-bit value
 * at offsets 0, 16 and 20 and copy the characters it points to, and SpecialType reads an
 * ESpecialType at offset 24.
 */
#pragma warning disable 1591

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    #region External Types

    using System;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using Torderel.Framework.MicroKernel;
    using TC = Torderel.Framework.Interface;

    #endregion

    public class StimMetaSpecialAttribute : StimMetaSpecialAttributeNativeWrapper
    {

        protected StimMetaSpecialAttribute() : base()
        {
        }

        public string DestAttriplex
        {
        	get
        	{
	            unsafe
	            {
	                // A zero value gives null; otherwise it is used as the address of a
	                // null-terminated UTF-16 string that new String copies into managed memory, so
	                // later native changes don't affect the result.
	                return 0 == *((int*)GetTypedWrappedNativeInstance()) ? null : new String((char*)*((int*)GetTypedWrappedNativeInstance()));
	            }
	        }
        }

        public string SrcAttplx1
        {
        	get
        	{
	            unsafe
	            {
	                return 0 == *((int*) (((byte*)GetTypedWrappedNativeInstance()) + 16)) ? null : new String((char*)*((int*) (((byte*)GetTypedWrappedNativeInstance()) + 16)));
	            }
	        }
        }

        public string SrcAttplx2
        {
        	get
        	{
	            unsafe
	            {
	                return 0 == *((int*) (((byte*)GetTypedWrappedNativeInstance()) + 20)) ? null : new String((char*)*((int*) (((byte*)GetTypedWrappedNativeInstance()) + 20)));
	            }
	        }
        }

        public ESpecialType SpecialType
        {
        	get
        	{
	            unsafe
	            {
	                // Values outside 0 to 2 come back as undefined ESpecialType values, since the
	                // cast does not check.
	                return *((ESpecialType*) (((byte*)GetTypedWrappedNativeInstance()) + 24));
	            }
	        }
        }

        public enum ESpecialType 
        {

            eConst = 0
            
            ,eDynamic = 1
            
            ,eCascVerb = 2
            
        }

    }


} // end of class StimMetaSpecialAttribute

#pragma warning restore 1591
