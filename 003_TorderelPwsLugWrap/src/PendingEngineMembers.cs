/*
 * Members that 003's own files call whose work is done by the engine's store and data types (the
 * full CIEL service overloads, the value accessors of the data types, the aggregate selection of
 * OMPersAgg, the filters). They are declared here so that 003 builds; each throws until its
 * behaviour is written against the store, and moves out of this file when it is.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMDataType
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDefined() { throw new NotImplementedException(); }
        public TL.TLOutputFormat ConvToOFL(out string buffer, TL.TLOutputFormat.EDevice device) { throw new NotImplementedException(); }
        public TL.TLOutputFormat ConvToOFL(out string buffer, TL.TLOutputFormat.EDevice device, TL.TLOutputFormat format) { throw new NotImplementedException(); }
        public string ConvToStr(string format) { throw new NotImplementedException(); }
    }

    public partial class DTLong { public void Assign(int value) { throw new NotImplementedException(); } public int Value() { throw new NotImplementedException(); } }
    public partial class DTString { public void Assign(string value) { throw new NotImplementedException(); } public string Value() { throw new NotImplementedException(); } }
    public partial class DTDate { public void Assign(DateTime value) { throw new NotImplementedException(); } public DateTime Value() { throw new NotImplementedException(); } }
    public partial class DTDecimal { public double Value() { throw new NotImplementedException(); } }
    public partial class DTShort { public void Assign(short value) { throw new NotImplementedException(); } public short Value() { throw new NotImplementedException(); } }
    public partial class DTChar { public void Assign(sbyte value) { throw new NotImplementedException(); } public sbyte Value() { throw new NotImplementedException(); } }
    public partial class OMUniqueId { public uint Value() { throw new NotImplementedException(); } }

    public partial class OMPersAgg
    {
        public static OMKeyId NoKey { get { throw new NotImplementedException(); } }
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
        public int CreateNewPersAgg(ushort newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, string ownerSetAttplx, CDLCIEL_AddAggHandleInitInfo addInitInfo, CDLCIEL_HandleAggHandle newHandleAggHandle, OMKeyId key) { throw new NotImplementedException(); }
        public int Validate(OMCheckIntensity checkIntensity, CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs(UnmanagedType.U1)] bool erhebung) { throw new NotImplementedException(); }
        public int Save(CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs(UnmanagedType.U1)] bool saveOnIncorrectAllowed, ICollection<CDLCIEL_AddIncorrectInfo> incorrectInfos) { throw new NotImplementedException(); }
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo attributeInfo, out string retBuffer, CDLCIEL_ExportOptions exportOptions) { throw new NotImplementedException(); }
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, OMAttriplex attplx, out string retBuffer, CDLCIEL_ExportOptions exportOptions) { throw new NotImplementedException(); }
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, string attplx, out string retBuffer, CDLCIEL_ExportOptions exportOptions) { throw new NotImplementedException(); }
        public int GetHistAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, Abrechnungsdatum abrDatum, CDLCIEL_AttributeInfo attributeInfo, out string retBuffer, CDLCIEL_ExportOptions exportOptions) { throw new NotImplementedException(); }
        public int GetHistAllAttributes(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, CDLCIEL_AttributeInfo attributeInfo, ICollection<string> values, CDLCIEL_ExportOptions exportOptions) { throw new NotImplementedException(); }
        public int SelectFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_ResultsetFilter filter, OMKeyId key) { throw new NotImplementedException(); }
        public int SelectHistFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter, OMKeyId key) { throw new NotImplementedException(); }
        public int SelectHistFilterMulti(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter, OMKeyId key) { throw new NotImplementedException(); }
        public void SetSpeedUpAccessMode([MarshalAs(UnmanagedType.U1)] bool speedUp) { throw new NotImplementedException(); }
    }

    public partial class CDLCIEL_AddIncorrectInfo
    {
        public static CDLCIEL_AddIncorrectInfo CreateInstance(int maskId, string maskName, string maskParam, int index) { throw new NotImplementedException(); }
    }

    public partial class CDLCIEL_ConnectionUpdateInfo
    {
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(OMAttriplex attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed, CDLCIEL_ResultsetFilter filter) { throw new NotImplementedException(); }
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(string attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed, CDLCIEL_ResultsetFilter filter) { throw new NotImplementedException(); }
    }

    public partial class CDLCIEL_ResultsetFilter
    {
        public string GetFilterString(OMAggregate aggregate, CDLCIEL_ResultsetFilter addFilter) { throw new NotImplementedException(); }
        public static string GetFilterString(OMAggregate aggregate, CDLCIEL_ResultsetFilter filter1, CDLCIEL_ResultsetFilter filter2) { throw new NotImplementedException(); }
        public CDLCIEL_ResultsetFilter CopyFilter() { throw new NotImplementedException(); }
        public string GetOriginalFilterString(OMAggregate aggregate) { throw new NotImplementedException(); }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    using Torderel.Pws.Lug.Wrap.CIEL;
    using Torderel.Pws.Lug.Wrap.OM;

    public partial class CdlcielExportOptionsNativeBase
    {
        public static CDLCIEL_ExportOptions DefaultOptions { get { throw new NotImplementedException(); } }
    }

    public partial class CdlcielAttributeInfoNativeBase
    {
        public OMAttriplex GetAttriplex(OMAggregate aggregate) { throw new NotImplementedException(); }
        public string GetAttriplexString() { throw new NotImplementedException(); }
    }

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
