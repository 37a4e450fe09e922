/*
 * Adds a two-argument CreateInstance that passes maskId and indexPp on to the three-argument
 * overload with its Boolean fixed at false.
 */
using System;

using Torderel.Framework;
using Torderel.Pws.Lug.Wrap.DT;
namespace Torderel.Pws.Lug.Wrap.PS
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    using TL = global::Torderel.Pws.Lug.Wrap.TL;
    using BW = global::Torderel.Pws.Lug.Wrap.BW;
    
    public partial class CDlPsStammdatenProtOBHook : StammdatenProtOBHookNativeBase
    {

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected CDlPsStammdatenProtOBHook()
            : base()
        {
        }

        
        public static CDlPsStammdatenProtOBHook CreateInstance(Int32 maskId, Int32 indexPp)
        {
            // Both values arrive unchanged. Callers that need the Boolean set to true must call
            // the three-argument overload themselves.
            return CDlPsStammdatenProtOBHook.CreateInstance(
                maskId,
                indexPp,
                false
                );
        }
        


    }
}
