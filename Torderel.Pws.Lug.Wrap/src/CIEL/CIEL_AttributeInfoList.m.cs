/*
 * Lets managed code append attribute-info objects to the native pointer list this wrapper holds.
 * Only raw native pointers cross to the native call, never the managed wrappers.
 */
using System;

using Torderel.Framework;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;         
    
    public class CIEL_AttributeInfoList : CielAttributeInfoListNativeBase
    {

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected CIEL_AttributeInfoList()
            : base()
        {
        }


        /// <summary>
        /// void AddTail(CDLCIEL_AttributeInfo * attributeInfo)
        /// </summary>
        /// <param name="attributeInfo">absoluter Pointer auf ein von aktuellem Prozess belegtes Attribute-Info-Objekt</param>
        public unsafe void AddTail(Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_AttributeInfo attributeInfo)
        {
            // A null attributeInfo throws NullReferenceException here, before the list is touched.
            // Only its native pointer is taken, as a void*.
            global::CDLCIEL_AttributeInfo* __attributeInfo = attributeInfo.GetTypedWrappedNativeInstance();
            // The list pointer, typed as PtrListHandle, is reinterpreted as a CPtrList* for this
            // call, and the attribute pointer goes along as an untyped void*.
            global::Module1.PtrListAddTail(
                    (global::CPtrList*)this.GetTypedWrappedNativeInstance(),
                    (void*)__attributeInfo
                    );
        }
             


    }
}
