/*
 * Members that only 003's own files call and that nothing reaches from the business layer (the
 * aggregate selection of OMPersAgg behind the PS and BW classes, the speed-up mode, the incorrect
 * and new-employee/new-client infos). They are declared here so that 003 builds; each throws until
 * its behaviour is written against the store, and moves out of this file when it is.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMPersAgg
    {
        public OMObjectId objectId { get { throw new NotImplementedException(); } }
        public short SelectPosition(TL.EPosition pos, OMKeyId keyNr, [MarshalAs(UnmanagedType.U1)] bool update) { throw new NotImplementedException(); }
        public short SelectStep(TL.EPosition pos) { throw new NotImplementedException(); }
        public short SelectFilter(OMKeyId keyNr, string filterString, TL.EPosition pos, [MarshalAs(UnmanagedType.U1)] bool update) { throw new NotImplementedException(); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SelectNew() { throw new NotImplementedException(); }
        public short Save(OMOwner part, [MarshalAs(UnmanagedType.U1)] bool currentObject) { throw new NotImplementedException(); }
        public void Attach(OMStorableSet set) { throw new NotImplementedException(); }
        public void Detach() { throw new NotImplementedException(); }
    }
}

namespace Torderel.Pws.Lug.Wrap.CIEL
{
    using Torderel.Pws.Lug.Wrap.OM;
    using Torderel.Pws.Lug.Wrap.DT;

    public partial class CDLCIEL_MainService
    {
        public void SetSpeedUpAccessMode([MarshalAs(UnmanagedType.U1)] bool speedUp) { throw new NotImplementedException(); }
    }

    public partial class CDLCIEL_AddIncorrectInfo
    {
        public static CDLCIEL_AddIncorrectInfo CreateInstance(int maskId, string maskName, string maskParam, int index) { throw new NotImplementedException(); }
    }

}

namespace Torderel.Pws.Lug.Wrap
{
    using Torderel.Pws.Lug.Wrap.CIEL;
    using Torderel.Pws.Lug.Wrap.OM;

    public partial class Data4NewMaBaseWrapper
    {
        public bool New4Copy { [return: MarshalAs(UnmanagedType.U1)] get { throw new NotImplementedException(); } [param: MarshalAs(UnmanagedType.U1)] set { throw new NotImplementedException(); } }
        public string MaNr { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string Name { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string Vorname { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class Data4NewMdtBaseWrapper
    {
        public bool New4Copy { [return: MarshalAs(UnmanagedType.U1)] get { throw new NotImplementedException(); } [param: MarshalAs(UnmanagedType.U1)] set { throw new NotImplementedException(); } }
        public string BeraterNr { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string MdtNr { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string Name { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
