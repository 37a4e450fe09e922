/*
 * Gives the Mitarbeiter owner set a type of its own. It holds an untyped OMOwnerSet and converts
 * back to it and to each ancestor, OMStorableSet, OMDataType and OMObject, one Base step per
 * level. The native LinkHandle pointer lives in the inherited wrapper, and disposing this object
 * also disposes the held set.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <remarks>
    /// This class is a type-save set of aggregates of the type .
    /// <br><b> Type = </b></br><table><tr><td><font color="#800080">class</font> OMTypedOwnerSet_Mitarbeiter</td></tr><tr><td><font color="#800080">{</font></td></tr><tr><td><font color="#008080">&nbsp;&nbsp;&nbsp;&nbsp;OMOwnerSet</font>&nbsp;&nbsp;  Mitarbeiter::<font color="#008080">tSet</font>;</td></tr><tr><td><font color="#800080">};</font></td></tr></table>
    /// </remarks>
    public class OMTypedOwnerSet_Mitarbeiter : MitarbeiterOwnerSetWrapper
    {
        /// <summary>Internal pointer to managed type.</summary>
        private OMOwnerSet @base;

        #region constructor section
        protected OMTypedOwnerSet_Mitarbeiter() { }
        #endregion

        #region cast operations
        public static implicit operator OMOwnerSet(OMTypedOwnerSet_Mitarbeiter inst)
        {
            // A null typed set converts to null at every level.
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base;
        }

        public static implicit operator OMStorableSet(OMTypedOwnerSet_Mitarbeiter inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            // If the held set is null, this and the deeper conversions throw
            // NullReferenceException; the OMStorableSet form is the one Mandant.Attach accepts.
            return inst.@base.Base;
        }

        public static implicit operator OMDataType(OMTypedOwnerSet_Mitarbeiter inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base;
        }

        public static implicit operator OMObject(OMTypedOwnerSet_Mitarbeiter inst)
        {
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base.Base.Base.Base;
        }
        #endregion

        #region accessors
        public OMOwnerSet Base
		{
            get { return @base; }
		}
        #endregion

        #region methodes
        protected override void DisposeBaseTypes()
        {
            // Disposes the held set through IDisposable and skips it when null, so a set without
            // one disposes without error here.
            IDisposable disp_Base = @base;
            if (disp_Base != null) disp_Base.Dispose();

        }
        #endregion
    }

}
