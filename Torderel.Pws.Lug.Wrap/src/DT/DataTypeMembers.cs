/*
 * Factories, type tests and casts of the DT data types, declared in their partial wrapper halves
 * because the DT classes themselves are not partial. A factory creates the engine value of the
 * type's data-type class id (DataValue); IsOfType and Upcast test and cast the class a value was
 * created as.
 */
using System;
using Torderel.Pws.Lug.Engine.Store;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class AbrechnungsdatumNativeWrapper
    {
        /// <summary>An undefined accounting month.</summary>
        public static DT.Abrechnungsdatum CreateInstance() { return NativeLifecycle.CreateInstance<DT.Abrechnungsdatum>(new DataValue(7002)); }
        public static DT.Abrechnungsdatum CreateInstance(ushort month, ushort year) { return CreateInstance().Assign(new DateTime(year, month, 1)); }
        public static bool IsOfType(OM.OMDataType value) { return NativeLifecycle.IsOfType<DT.Abrechnungsdatum>(value); }
        public static DT.Abrechnungsdatum Upcast(OM.OMDataType value) { return NativeLifecycle.Upcast<DT.Abrechnungsdatum>(value); }
    }

    public partial class DatumNativeWrapper
    {
        public static DT.Datum CreateInstance() { return NativeLifecycle.CreateInstance<DT.Datum>(new DataValue(7000)); }
    }

    public partial class SvNummerNativeWrapper
    {
        public void Assign(string value) { OM.OMDataType.Data(this).Assign(value); }
        public static bool IsOfType(OM.OMDataType value) { return NativeLifecycle.IsOfType<DT.SV_Nummer>(value); }
        public static DT.SV_Nummer Upcast(OM.OMDataType value) { return NativeLifecycle.Upcast<DT.SV_Nummer>(value); }
    }

    public partial class SchalterWrapper
    {
        public static bool IsOfType(OM.OMDataType value) { return NativeLifecycle.IsOfType<DT.Schalter>(value); }
        public static DT.Schalter Upcast(OM.OMDataType value) { return NativeLifecycle.Upcast<DT.Schalter>(value); }
    }

    public partial class WahrheitNativeWrapper
    {
        public static bool IsOfType(OM.OMDataType value) { return NativeLifecycle.IsOfType<DT.Wahrheit>(value); }
        public static DT.Wahrheit Upcast(OM.OMDataType value) { return NativeLifecycle.Upcast<DT.Wahrheit>(value); }
    }

    public partial class AenderungsquelleNativeWrapper
    {
        /// <summary>The change source as enumeration value (its name as text).</summary>
        public static DT.Aenderungsquelle CreateInstance(DT.Aenderungsquelle.EValues value)
        {
            var data = new DataValue(0);
            data.SetFromOFL(value.ToString());
            return NativeLifecycle.CreateInstance<DT.Aenderungsquelle>(data);
        }
    }
}
