/*
 * The full overloads of the main service, to which the short ones forward, and the service methods
 * the business layer calls beyond them. Each one works on the engine cursor of its handle (one per
 * CDLCIEL_HandleAggHandle) and returns the cursor's CIEL status code; a handle without a cursor
 * gives WRAP_CIEL_INVALID_HANDLE. Key ids, export options, check intensities and the attribute
 * lists of Validate and Save do not change the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Wrap.OM;
using Store = Torderel.Pws.Lug.Engine.Store;

namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public partial class CDLCIEL_MainService
    {
        public static CDLCIEL_MainService CreateInstance() { return NativeLifecycle.CreateInstance<CDLCIEL_MainService>(new object()); }

        /// <summary>Binds the new handle to the aggregates of the class below the master handle's current one that the filter selects, on the first (OK) or none (EOF).</summary>
        public int CreateNewPersAgg(ushort newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, string ownerSetAttplx, CDLCIEL_AddAggHandleInitInfo addInitInfo, CDLCIEL_HandleAggHandle newHandleAggHandle, OMKeyId key)
        {
            Store.Cursor master = handleMasterHandle == null ? null : NativeHeap.Get<Store.Cursor>(handleMasterHandle.GetWrappedNativeInstance());
            if (handleMasterHandle != null && master == null)
                return CIELDefines.WRAP_CIEL_INVALID_HANDLE;
            return Run(newHandleAggHandle, c => c.Open(newClassId, FilterOf(filter), master, ownerSetAttplx));
        }

        public int Validate(OMCheckIntensity checkIntensity, CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs(UnmanagedType.U1)] bool erhebung) { return Run(handleAggHandle, c => c.Validate()); }
        public int Save(CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs(UnmanagedType.U1)] bool saveOnIncorrectAllowed, ICollection<CDLCIEL_AddIncorrectInfo> incorrectInfos) { return Run(handleAggHandle, c => c.Save()); }
        public int Delete(CDLCIEL_HandleAggHandle handleAggHandle) { return Run(handleAggHandle, c => c.Delete()); }

        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo attributeInfo, out string retBuffer, CDLCIEL_ExportOptions exportOptions) { return GetAttribute(handleAggHandle, InfoOf(attributeInfo)?.Attriplex, out retBuffer, exportOptions); }
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, OMAttriplex attplx, out string retBuffer, CDLCIEL_ExportOptions exportOptions) { return GetAttribute(handleAggHandle, attplx == null ? null : NativeHeap.Get<Tuple<string>>(attplx.GetWrappedNativeInstance())?.Item1, out retBuffer, exportOptions); }

        /// <summary>The value in its database text (months MM/yyyy).</summary>
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, string attplx, out string retBuffer, CDLCIEL_ExportOptions exportOptions)
        {
            string text = string.Empty;
            int result = Run(handleAggHandle, c => c.GetAttribute(attplx, out text));
            retBuffer = text;
            return result;
        }

        /// <summary>The value as data-type object of the attribute's data-type class.</summary>
        public int GetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, string attplx, out OMDataType retValue)
        {
            Store.DataValue value = null;
            int result = Run(handleAggHandle, c => c.GetAttribute(attplx, out value));
            retValue = value == null ? null : OMDataType.Create(value);
            return result;
        }

        public int GetHistAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, DT.Abrechnungsdatum abrDatum, CDLCIEL_AttributeInfo attributeInfo, out string retBuffer, CDLCIEL_ExportOptions exportOptions)
        {
            int result = GetHistAttribute(handleAggHandle, histArray, abrDatum, attributeInfo, out OMDataType value);
            retBuffer = value == null ? string.Empty : OMDataType.Data(value).ConvToOFL(Store.Device.Database);
            return result;
        }

        /// <summary>The attribute's value in the entry of the history array valid in the month.</summary>
        public int GetHistAttribute(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, DT.Abrechnungsdatum abrDatum, CDLCIEL_AttributeInfo attributeInfo, out OMDataType retValue)
        {
            Store.DataValue value = null;
            int result = Run(handleAggHandle, c => c.GetHistAttribute(InfoOf(histArray)?.Attriplex, MonthOf(abrDatum), InfoOf(attributeInfo)?.Attriplex, out value));
            retValue = value == null ? null : OMDataType.Create(value);
            return result;
        }

        public int GetHistAllAttributes(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, CDLCIEL_AttributeInfo attributeInfo, ICollection<string> values, CDLCIEL_ExportOptions exportOptions)
        {
            return Run(handleAggHandle, c => c.GetHistAllAttributes(InfoOf(histArray)?.Attriplex, InfoOf(attributeInfo)?.Attriplex, values));
        }

        public int SelectFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_ResultsetFilter filter, OMKeyId key) { return Run(handleAggHandle, c => c.Select(FilterOf(filter))); }
        public int SelectNext(CDLCIEL_HandleAggHandle handleAggHandle) { return Run(handleAggHandle, c => c.SelectNext()); }
        public int SelectNew(CDLCIEL_HandleAggHandle handleAggHandle) { return Run(handleAggHandle, c => c.SelectNew()); }

        /// <summary>Positions on the current history unit's entry valid in the month of cielDate (attriplex of the reference date, MM/yyyy).</summary>
        public int SelectHistFilter(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter, OMKeyId key)
        {
            return Run(handleAggHandle, c => c.SelectHist(InfoOf(cielDate)?.Attriplex, InfoOf(cielDate)?.Value, FilterOf(filter), false));
        }

        /// <summary>Positions on the entries valid in the month of cielDate, one per history unit selected.</summary>
        public int SelectHistFilterMulti(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter, OMKeyId key)
        {
            return Run(handleAggHandle, c => c.SelectHist(InfoOf(cielDate)?.Attriplex, InfoOf(cielDate)?.Value, FilterOf(filter), true));
        }

        /// <summary>Starts a new history entry of the current aggregate for the month of cielDate.</summary>
        public int SelectNewHist(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, OMCheckIntensity checkIntensity)
        {
            return Run(handleAggHandle, c => c.SelectNewHist(InfoOf(cielDate)?.Attriplex, InfoOf(cielDate)?.Value));
        }

        /// <summary>Sets the attribute from its text; a value the data type rejects gives WRAP_CIEL_ATTRIBUTE_INCORRECT and a message.</summary>
        public int SetAttribute(CDLCIEL_HandleAggHandle handleAggHandle, string attplx, string value, OMCheckIntensity checkIntensity) { return Run(handleAggHandle, c => c.SetAttribute(attplx, value)); }

        public int SetConnection(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_ConnectionUpdateInfo connectionUpdateInfo, OMCheckIntensity checkIntensity)
        {
            Store.AttributeInfo info = InfoOf(connectionUpdateInfo);
            return Run(handleAggHandle, c => c.SetConnection(info?.Attriplex, info?.OneToOne ?? false, info?.Infos ?? new List<KeyValuePair<string, string>>()));
        }

        /// <summary>Writes the month's entry of the history array from the update infos of the list.</summary>
        public int SetHistArray(CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, DT.Abrechnungsdatum abrDatum, CIEL_AttributeInfoList attributeInfoList, OMCheckIntensity checkIntensity)
        {
            List<IntPtr> entries = attributeInfoList == null ? null : NativeHeap.Get<List<IntPtr>>(attributeInfoList.GetWrappedNativeInstance());
            var values = (entries ?? new List<IntPtr>()).Select(NativeHeap.Get<Store.AttributeInfo>).Where(i => i != null).Select(i => new KeyValuePair<string, string>(i.Attriplex, i.Value));
            return Run(handleAggHandle, c => c.SetHistArray(InfoOf(histArray)?.Attriplex, MonthOf(abrDatum), values));
        }

        /// <summary>Fills abrDatum with the current accounting month of the client aggregate at the handle.</summary>
        public int ErmittleAktAbrDatum(CDLCIEL_HandleAggHandle handleAggHandle, DT.Abrechnungsdatum abrDatum) { return Run(handleAggHandle, c => c.AccountingMonth(MonthOf(abrDatum))); }

        /// <summary>The store reads the data file of the open data path, with no network access to speed up: both modes select alike.</summary>
        public void SetSpeedUpAccessMode([MarshalAs(UnmanagedType.U1)] bool speedUp) { }

        private static int Run(CDLCIEL_HandleAggHandle handle, Func<Store.Cursor, int> step)
        {
            Store.Cursor cursor = handle == null ? null : NativeHeap.Get<Store.Cursor>(handle.GetWrappedNativeInstance());
            if (cursor == null)
                return CIELDefines.WRAP_CIEL_INVALID_HANDLE;
            try
            {
                return step(cursor);
            }
            catch (Exception e)
            {
                // The engine answers its refusals with status codes; anything it throws is a native failure.
                throw NativeLugException.Of(e);
            }
        }

        private static Store.Filter FilterOf(CDLCIEL_ResultsetFilter filter) { return filter == null ? null : NativeHeap.Get<Store.Filter>(filter.GetWrappedNativeInstance()); }
        private static Store.AttributeInfo InfoOf(WrapperBase info) { return info == null ? null : NativeHeap.Get<Store.AttributeInfo>(info.GetWrappedNativeInstance()); }
        private static Store.DataValue MonthOf(DT.Abrechnungsdatum month) { return month == null ? new Store.DataValue(7002) : OMDataType.Data(month); }
    }
}
