/*
 * Factories and members of the CIEL parameter objects, declared in their partial wrapper halves
 * where the CIEL class is not partial. Engine state of each native object: a handle holds its
 * cursor, a filter the parsed engine filter, an attribute info (and the update and connection
 * update info over it) the engine's attribute info, an attribute list the pointers appended to it,
 * an incorrect info its mask (id, name, parameter, index), the information about a new employee or
 * client its fields by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Wrap.OM;
using Store = Torderel.Pws.Lug.Engine.Store;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class CdlcielHandleAggHandleNativeBase
    {
        /// <summary>An empty handle; CreateNewPersAgg binds it.</summary>
        public static CIEL.CDLCIEL_HandleAggHandle CreateInstance() { return NativeLifecycle.CreateInstance<CIEL.CDLCIEL_HandleAggHandle>(new Store.Cursor()); }
    }

    public partial class HandleAggHandleWrapper
    {
        /// <summary>The handle seen as Festbe_abzug handle: a native object of its own over the same cursor, so disposing it leaves the handle.</summary>
        public static CIEL.CIEL_HandleAggHandle_Festbe_abzug ReinterpretCast(CIEL.CDLCIEL_HandleAggHandle handle)
        {
            return NativeLifecycle.CreateInstance<CIEL.CIEL_HandleAggHandle_Festbe_abzug>(NativeHeap.Get<Store.Cursor>(handle.GetWrappedNativeInstance()));
        }
    }

    public partial class StrResultsetFilterWrapper
    {
        /// <summary>A filter from its text; a malformed one makes the selection fail with WRAP_CIEL_INVALID_FILTER.</summary>
        public static CIEL.CDLCIEL_StrResultsetFilter CreateInstance(string filter) { return NativeLifecycle.CreateInstance<CIEL.CDLCIEL_StrResultsetFilter>(Store.Filter.Parse(filter)); }
    }

    public partial class CdlcielAttributeInfoNativeBase
    {
        public static CIEL.CDLCIEL_AttributeInfo CreateInstance(string attriplex) { return NativeLifecycle.CreateInstance<CIEL.CDLCIEL_AttributeInfo>(new Store.AttributeInfo { Attriplex = attriplex }); }
        public OMAttriplex GetAttriplex(OMAggregate aggregate) { return NativeLifecycle.CreateInstance<OMAttriplex>(Tuple.Create(GetAttriplexString())); }
        public string GetAttriplexString() { return NativeHeap.Get<Store.AttributeInfo>(GetWrappedNativeInstance()).Attriplex; }
    }

    public partial class UpdateInfoWrapper
    {
        /// <summary>The attribute and its new value in database text.</summary>
        public static CIEL.CDLCIEL_UpdateInfo CreateInstance(string attriplex, string value) { return NativeLifecycle.CreateInstance<CIEL.CDLCIEL_UpdateInfo>(new Store.AttributeInfo { Attriplex = attriplex, Value = value }); }
    }

    public partial class CielAttributeInfoListNativeBase
    {
        public static CIEL.CIEL_AttributeInfoList CreateInstance() { return NativeLifecycle.CreateInstance<CIEL.CIEL_AttributeInfoList>(new List<IntPtr>()); }
    }

    public partial class CdlcielExportOptionsNativeBase
    {
        public static CIEL.CDLCIEL_ExportOptions DefaultOptions { get { return NativeLifecycle.CreateInstance<CIEL.CDLCIEL_ExportOptions>(Tuple.Create(CIEL.CDLCIEL_ExportOptions.EValueType.eDefault)); } }
    }

    public partial class Data4NewMaBaseWrapper
    {
        public bool New4Copy { [return: MarshalAs(UnmanagedType.U1)] get { return Field<bool>(this, nameof(New4Copy)); } [param: MarshalAs(UnmanagedType.U1)] set { Fields(this)[nameof(New4Copy)] = value; } }
        public string MaNr { get { return Field<string>(this, nameof(MaNr)); } set { Fields(this)[nameof(MaNr)] = value; } }
        public string Name { get { return Field<string>(this, nameof(Name)); } set { Fields(this)[nameof(Name)] = value; } }
        public string Vorname { get { return Field<string>(this, nameof(Vorname)); } set { Fields(this)[nameof(Vorname)] = value; } }

        internal static Dictionary<string, object> Fields(WrapperBase inst) { return NativeHeap.Get<Dictionary<string, object>>(inst.GetWrappedNativeInstance()); }
        /// <summary>A field of the native object; unset ones read as default.</summary>
        internal static T Field<T>(WrapperBase inst, string name) { return Fields(inst).TryGetValue(name, out object value) ? (T)value : default(T); }
    }

    public partial class Data4NewMdtBaseWrapper
    {
        public bool New4Copy { [return: MarshalAs(UnmanagedType.U1)] get { return Data4NewMaBaseWrapper.Field<bool>(this, nameof(New4Copy)); } [param: MarshalAs(UnmanagedType.U1)] set { Data4NewMaBaseWrapper.Fields(this)[nameof(New4Copy)] = value; } }
        public string BeraterNr { get { return Data4NewMaBaseWrapper.Field<string>(this, nameof(BeraterNr)); } set { Data4NewMaBaseWrapper.Fields(this)[nameof(BeraterNr)] = value; } }
        public string MdtNr { get { return Data4NewMaBaseWrapper.Field<string>(this, nameof(MdtNr)); } set { Data4NewMaBaseWrapper.Fields(this)[nameof(MdtNr)] = value; } }
        public string Name { get { return Data4NewMaBaseWrapper.Field<string>(this, nameof(Name)); } set { Data4NewMaBaseWrapper.Fields(this)[nameof(Name)] = value; } }
    }
}

namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public partial class CDLCIEL_AddIncorrectInfo
    {
        /// <summary>An incorrect mask to report with Save; the store never saves an incorrect aggregate, so Save does not read it.</summary>
        public static CDLCIEL_AddIncorrectInfo CreateInstance(int maskId, string maskName, string maskParam, int index) { return NativeLifecycle.CreateInstance<CDLCIEL_AddIncorrectInfo>(Tuple.Create(maskId, maskName, maskParam, index)); }
    }

    public partial class CDLCIEL_ConnectionUpdateInfo
    {
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(OMAttriplex attriplex, ESelectionType selectionType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool duplicateAllowed, CDLCIEL_ResultsetFilter filter)
        {
            return CreateInstance(NativeHeap.Get<Tuple<string>>(attriplex.GetWrappedNativeInstance()).Item1, selectionType, duplicateAllowed, filter);
        }

        /// <summary>The connection attribute; the third argument is taken as one-to-one connection (a connected aggregate of its own).</summary>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(string attriplex, ESelectionType selectionType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool duplicateAllowed, CDLCIEL_ResultsetFilter filter)
        {
            return NativeLifecycle.CreateInstance<CDLCIEL_ConnectionUpdateInfo>(new Store.AttributeInfo { Attriplex = attriplex, OneToOne = duplicateAllowed });
        }

        /// <summary>Adds a value of the connected aggregate (or "ownerId") to the update.</summary>
        public void AddUpdateInfo(CDLCIEL_UpdateInfo updateInfo)
        {
            Store.AttributeInfo info = NativeHeap.Get<Store.AttributeInfo>(updateInfo.GetWrappedNativeInstance());
            NativeHeap.Get<Store.AttributeInfo>(GetWrappedNativeInstance()).Infos.Add(new KeyValuePair<string, string>(info.Attriplex, info.Value));
        }
    }

    public partial class CDLCIEL_ResultsetFilter
    {
        /// <summary>This filter joined with addFilter by "und", as filter text.</summary>
        public string GetFilterString(OMAggregate aggregate, CDLCIEL_ResultsetFilter addFilter) { return GetFilterString(aggregate, this, addFilter); }

        public static string GetFilterString(OMAggregate aggregate, CDLCIEL_ResultsetFilter filter1, CDLCIEL_ResultsetFilter filter2)
        {
            return Store.Filter.Combine(FilterOf(filter1), FilterOf(filter2));
        }

        public CDLCIEL_ResultsetFilter CopyFilter() { return NativeLifecycle.CreateInstance<CDLCIEL_ResultsetFilter>(Store.Filter.Parse(GetOriginalFilterString(null))); }
        public string GetOriginalFilterString(OMAggregate aggregate) { return FilterOf(this)?.Text ?? string.Empty; }

        private static Store.Filter FilterOf(CDLCIEL_ResultsetFilter filter) { return filter == null ? null : NativeHeap.Get<Store.Filter>(filter.GetWrappedNativeInstance()); }
    }
}
