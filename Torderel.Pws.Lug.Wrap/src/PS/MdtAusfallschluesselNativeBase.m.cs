/*
 * Declares the MDT_Ausfallschluessel wrapper and its nested ASF_PseudoAttr, which reads two fields
 * straight out of the native object's memory. AsKuerzel treats the first pointer-sized field as a
 * pointer to characters, and ZusatzangabenKrank reads the Int32 stored 48 bytes past the start.
 */
using System;

using Torderel.Framework;
using Torderel.Pws.Lug.Wrap.DT;
namespace Torderel.Pws.Lug.Wrap.PS
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    using TL = global::Torderel.Pws.Lug.Wrap.TL;
    using BW = global::Torderel.Pws.Lug.Wrap.BW;
    
    public class MDT_Ausfallschluessel : MdtAusfallschluesselNativeBase
    {

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected MDT_Ausfallschluessel()
            : base()
        {
        }
        
        /// <summary>
        /// Both properties dereference the native pointer directly, so the pointer must be set
        /// before either is read. AsKuerzel copies 16-bit characters up to the first null character
        /// into a new managed string on every read.
        /// </summary>
        public class ASF_PseudoAttr : AsfPseudoAttrNativeBase
        {

            /// <summary>
            /// protected Constructor for implicit base type initialization via ToDerived
            /// </summary>
            protected ASF_PseudoAttr()
                : base()
            {
            }

            /// <summary>
            /// Property ASF_PseudoAttr.AsKuerzel
            /// </summary>
            public unsafe string AsKuerzel
            { get {return new string(*(char**)this.GetTypedWrappedNativeInstance()); } }

            /// <summary>
            /// Property ASF_PseudoAttr.ZusatzangabenKrank
            /// </summary>
            public unsafe Int32 ZusatzangabenKrank
            { get {return *(Int32*)((byte*)this.GetTypedWrappedNativeInstance() + 48); } }


        }

    }
}
