/*
 * Service object for persistent aggregates: it creates one of a given class, validates and saves
 * it, reads current or historical attribute values, and selects aggregates from storage by filter.
 * Every member shown is a shorter overload that fills its trailing parameters with fixed defaults
 * and calls the fullest overload of the same name. Those defaults are null, OMPersAgg.NoKey, true,
 * false or CDLCIEL_ExportOptions.DefaultOptions, and the real work and every status code come from
 * the full overload. Calls share state only through the CDLCIEL_HandleAggHandle each one receives;
 * the class keeps no fields of its own, and its native pointer lives in MainServiceWrapper.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using Torderel.Pws.Lug.Wrap;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Main class providing Cockpit service methods on persistent object aggregates.<br></br>
    /// This class is a service method library (Factory). Please read "Service Methods" for more information.<br></br>
    /// The methods found here are only related to persistent aggregates.<br></br>
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" ),
    SuppressMessage("Microsoft.Usage", "CA1063:ImplementIDisposableCorrectly"),
    SuppressMessage("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke")]
    public partial class CDLCIEL_MainService: MainServiceWrapper
    {
        /// <summary>
        /// Protected, so code outside the class hierarchy cannot construct a service directly;
        /// instances come from a factory or a subclass.
        /// </summary>
        protected CDLCIEL_MainService() {}

    /// <summary>
    /// Create a new persistent aggregate with the given class Id.
    /// </summary>
    /// <param name="newClassId">The class id of the new aggregate. Be sure that no system class id is used.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int CreateNewPersAgg( ushort newClassId)
    {
    	// Fills every optional slot: no filter, master handle, owner attriplex, init info or new
    	// handle, and OMPersAgg.NoKey as the key. Example: CreateNewPersAgg(42) runs as
    	// CreateNewPersAgg(42, null, null, null, null, null, NoKey); newClassId is a ushort, so it
    	// ranges from 0 to 65535.
    	return CreateNewPersAgg( newClassId, null, null, null, null, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Create a new persistent aggregate with the given class Id.
    /// </summary>
    /// <param name="newClassId">The class id of the new aggregate. Be sure that no system class id is used.</param>
    /// <param name="filter">Transient filter to use for search for already persistent aggregates. If not given and master handle is given, the persistent filter of the master handle is used.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int CreateNewPersAgg( ushort newClassId, CDLCIEL_ResultsetFilter filter)
    {
    	// The create arguments accumulate in a fixed order: filter, master handle, owner
    	// attriplex, init info, new handle. To supply a later one through these overloads, pass
    	// null for each earlier one you want to leave out.
    	return CreateNewPersAgg( newClassId, filter, null, null, null, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Create a new persistent aggregate with the given class Id.
    /// </summary>
    /// <param name="newClassId">The class id of the new aggregate. Be sure that no system class id is used.</param>
    /// <param name="filter">Transient filter to use for search for already persistent aggregates. If not given and master handle is given, the persistent filter of the master handle is used.</param>
    /// <param name="handleMasterHandle">Agg handle of master handle to get the occurance adresses for create.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int CreateNewPersAgg( ushort newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle)
    {
    	// Filter and master handle are forwarded exactly as given. A null filter is not replaced
    	// here, so any use of the master handle's filter is left to the full overload.
    	return CreateNewPersAgg( newClassId, filter, handleMasterHandle, null, null, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Create a new persistent aggregate with the given class Id.
    /// </summary>
    /// <param name="newClassId">The class id of the new aggregate. Be sure that no system class id is used.</param>
    /// <param name="filter">Transient filter to use for search for already persistent aggregates. If not given and master handle is given, the persistent filter of the master handle is used.</param>
    /// <param name="handleMasterHandle">Agg handle of master handle to get the occurance adresses for create.</param>
    /// <param name="ownerSetAttplx">Attribute attriplex of the owner. If not given, the name of the owner class is used.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int CreateNewPersAgg( ushort newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, string ownerSetAttplx)
    {
    	// None of the short create overloads lets the caller choose the key. Any key other than
    	// OMPersAgg.NoKey requires calling the seven-argument overload directly.
    	return CreateNewPersAgg( newClassId, filter, handleMasterHandle, ownerSetAttplx, null, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Create a new persistent aggregate with the given class Id.
    /// </summary>
    /// <param name="newClassId">The class id of the new aggregate. Be sure that no system class id is used.</param>
    /// <param name="filter">Transient filter to use for search for already persistent aggregates. If not given and master handle is given, the persistent filter of the master handle is used.</param>
    /// <param name="handleMasterHandle">Agg handle of master handle to get the occurance adresses for create.</param>
    /// <param name="ownerSetAttplx">Attribute attriplex of the owner. If not given, the name of the owner class is used.</param>
    /// <param name="addInitInfo">Information for initialize the create with additonal informations (MandantenNr, Abr. Datum...)</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int CreateNewPersAgg( ushort newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, string ownerSetAttplx, CDLCIEL_AddAggHandleInitInfo addInitInfo)
    {
    	// addInitInfo is forwarded as the same reference, not copied; this overload does not
    	// dispose it, so the caller keeps ownership.
    	return CreateNewPersAgg( newClassId, filter, handleMasterHandle, ownerSetAttplx, addInitInfo, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Create a new persistent aggregate with the given class Id.
    /// </summary>
    /// <param name="newClassId">The class id of the new aggregate. Be sure that no system class id is used.</param>
    /// <param name="filter">Transient filter to use for search for already persistent aggregates. If not given and master handle is given, the persistent filter of the master handle is used.</param>
    /// <param name="handleMasterHandle">Agg handle of master handle to get the occurance adresses for create.</param>
    /// <param name="ownerSetAttplx">Attribute attriplex of the owner. If not given, the name of the owner class is used.</param>
    /// <param name="addInitInfo">Information for initialize the create with additonal informations (MandantenNr, Abr. Datum...)</param>
    /// <param name="newHandleAggHandle">If set a new handle create agg handle is created.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int CreateNewPersAgg( ushort newClassId, CDLCIEL_ResultsetFilter filter, CDLCIEL_HandleAggHandle handleMasterHandle, string ownerSetAttplx, CDLCIEL_AddAggHandleInitInfo addInitInfo, CDLCIEL_HandleAggHandle newHandleAggHandle)
    {
    	// Closest to the full form: the only value this overload supplies itself is NoKey.
    	return CreateNewPersAgg( newClassId, filter, handleMasterHandle, ownerSetAttplx, addInitInfo, newHandleAggHandle, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// When this method is called the run time object switches into the "Erhebung" situation.<br></br>
    /// That means all valid relevant attribute values must be given.
    /// </summary>
    /// <param name="checkIntensity">Check which masks to use. Either eFullCheck or eDualCheck.</param>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int Validate( Torderel.Pws.Lug.Wrap.OM.OMCheckIntensity checkIntensity, CDLCIEL_HandleAggHandle handleAggHandle)
    {
    	// Supplies a null attribute list and true for the fourth argument. Both short Validate
    	// forms always pass true there, so a caller that needs false must use the four-argument
    	// overload.
    	return Validate( checkIntensity, handleAggHandle, null, true);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// When this method is called the run time object switches into the "Erhebung" situation.<br></br>
    /// That means all valid relevant attribute values must be given.
    /// </summary>
    /// <param name="checkIntensity">Check which masks to use. Either eFullCheck or eDualCheck.</param>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <param name="lstAttributeInfo">AttributeInfoList parameter. This must the list of all attributes relevant as input to this method. SI233.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int Validate( Torderel.Pws.Lug.Wrap.OM.OMCheckIntensity checkIntensity, CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo)
    {
    	// The caller's attribute list is forwarded; the fourth argument is still fixed to true.
    	return Validate( checkIntensity, handleAggHandle, lstAttributeInfo, true);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// When this method is called the run time object switches into the "Erhebung" situation.<br></br>
    /// That means all valid relevant attribute values must be given.
    /// </summary>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int Save( CDLCIEL_HandleAggHandle handleAggHandle)
    {
    	// Example: Save(h) runs as Save(h, null, false, null). Because saveOnIncorrectAllowed is
    	// false, the short Save forms never opt into saving an aggregate with incorrect values.
    	return Save( handleAggHandle, null, false, null);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// When this method is called the run time object switches into the "Erhebung" situation.<br></br>
    /// That means all valid relevant attribute values must be given.
    /// </summary>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <param name="lstAttributeInfo">AttributeInfoList parameter. This must the list of all attributes relevant as input to this method. SI233.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int Save( CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo)
    {
    	// Only the attribute list comes from the caller; saveOnIncorrectAllowed stays false and
    	// the fourth argument null.
    	return Save( handleAggHandle, lstAttributeInfo, false, null);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// When this method is called the run time object switches into the "Erhebung" situation.<br></br>
    /// That means all valid relevant attribute values must be given.
    /// </summary>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <param name="lstAttributeInfo">AttributeInfoList parameter. This must the list of all attributes relevant as input to this method. SI233.</param>
    /// <param name="saveOnIncorrectAllowed">If set to true, save is done and a set of incorrect informations is returned. Otherwise only the AIU is returned and nothing is done.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int Save( CDLCIEL_HandleAggHandle handleAggHandle, CIEL_AttributeInfoList lstAttributeInfo, [MarshalAs (UnmanagedType.U1)] bool saveOnIncorrectAllowed)
    {
    	// The boolean is marshalled as a single byte (U1). The fourth argument is left null, so
    	// nothing extra reaches the full overload.
    	return Save( handleAggHandle, lstAttributeInfo, saveOnIncorrectAllowed, null);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// Returns a single attribute value from the aggregate this was actually set by SetAttributes method before.<br></br>
    /// So this method retrieves an single attribute value out of this attributelist (set).
    /// </summary>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <param name="attributeInfo">AttributeInfo to get.</param>
    /// <param name="retBuffer">Return buffer for attribute value.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int GetAttribute( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo attributeInfo, out string retBuffer)
    {
    	// All short attribute reads use CDLCIEL_ExportOptions.DefaultOptions, so the text they
    	// return depends on whatever those defaults hold; pass explicit options to the full
    	// overload to choose others.
    	var exportOptions = CDLCIEL_ExportOptions.DefaultOptions;
    	// retBuffer is an out parameter, so the full overload must assign it before it returns
    	// normally; the returned int carries the status separately.
    	return GetAttribute( handleAggHandle, attributeInfo, out retBuffer, exportOptions);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// Returns a single attribute value from the aggregate this was actually set by SetAttributes method before.<br></br>
    /// So this method retrieves an single attribute value out of this attributelist (set).
    /// </summary>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <param name="attplx">Attriplex to get.</param>
    /// <param name="retBuffer">Return buffer for attribute value.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int GetAttribute( CDLCIEL_HandleAggHandle handleAggHandle, Torderel.Pws.Lug.Wrap.OM.OMAttriplex attplx, out string retBuffer)
    {
    	// Same route as the attribute-info overload, but the attribute is named by an OMAttriplex;
    	// the argument's type alone decides which full overload is reached.
    	var exportOptions = CDLCIEL_ExportOptions.DefaultOptions;
    	// The local only names the default options; nothing changes them between reading and
    	// passing.
    	return GetAttribute( handleAggHandle, attplx, out retBuffer, exportOptions);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// Returns a single attribute value from the aggregate this was actually set by SetAttributes method before.<br></br>
    /// So this method retrieves an single attribute value out of this attributelist (set).
    /// </summary>
    /// <param name="handleAggHandle">Agg handle. Must be a valid handle.</param>
    /// <param name="attplx">Attriplex to get.</param>
    /// <param name="retBuffer">Return buffer for attribute value.</param>
    /// <returns>The status of the service method run. Please consider the return values of the CIEL method descriptions.</returns>
    public int GetAttribute( CDLCIEL_HandleAggHandle handleAggHandle, string attplx, out string retBuffer)
    {
    	// Third way of naming the attribute: the attriplex as a string. All three single-read
    	// overloads share the same default options and differ only in how the attribute is
    	// identified.
    	var exportOptions = CDLCIEL_ExportOptions.DefaultOptions;
    	return GetAttribute( handleAggHandle, attplx, out retBuffer, exportOptions);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// This method retrieves a single attribute value out of the history unit of the systems date list (set).
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the aggregate.</param>
    /// <param name="histArray">Attriplex of date list.</param>
    /// <param name="abrDatum">Wanted date aggregat.</param>
    /// <param name="attributeInfo">Attribut to get.</param>
    /// <param name="retBuffer">Attribut value.</param>
    public int GetHistAttribute( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, Torderel.Pws.Lug.Wrap.DT.Abrechnungsdatum abrDatum, CDLCIEL_AttributeInfo attributeInfo, out string retBuffer)
    {
    	// histArray names the date list and abrDatum picks the entry in it. The value of
    	// attributeInfo at that entry comes back through retBuffer, read with the default export
    	// options.
    	var exportOptions = CDLCIEL_ExportOptions.DefaultOptions;
    	// abrDatum is forwarded as given, with no conversion or range check in this overload.
    	return GetHistAttribute( handleAggHandle, histArray, abrDatum, attributeInfo, out retBuffer, exportOptions);
    }
    /// <summary>
    /// Called by the run time object framework and not by user.<br></br>
    /// This method retrieves all attribute values out of all available history unit of the systems date list (set).
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the aggregate.</param>
    /// <param name="histArray">Attriplex of date list.</param>
    /// <param name="attributeInfo">Attribut to get.</param>
    /// <param name="values">Collection of all retrieved attribute values.</param>
    public int GetHistAllAttributes( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_AttributeInfo histArray, CDLCIEL_AttributeInfo attributeInfo, System.Collections.Generic.ICollection<string> values)
    {
    	// The caller supplies the collection that receives the values. It is passed on as the same
    	// reference, so the values land in the caller's own object rather than in a returned copy.
    	var exportOptions = CDLCIEL_ExportOptions.DefaultOptions;
    	// Unlike GetHistAttribute, no date is given, so the full overload is asked for the
    	// attribute across all entries of the date list.
    	return GetHistAllAttributes( handleAggHandle, histArray, attributeInfo, values, exportOptions);
    }
    /// <summary>
    /// Selects all aggregates which are specified by the filter from persistent storage.<br></br>
    /// That means only the already persistent elements will affected.<br></br>
    /// Select speed of this method can be optimized by using protected access, network accesses are extremly exoensive<br></br>
    /// To perform this, please see <see cref="SetSpeedUpAccessMode"/>
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the aggregates list.</param>
    public int SelectFilter( CDLCIEL_HandleAggHandle handleAggHandle)
    {
        // Fills in a null filter and OMPersAgg.NoKey. The returned int is only the status; the
        // selected aggregates are associated with the handle passed in.
        return SelectFilter( handleAggHandle, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Selects all aggregates which are specified by the filter from persistent storage.<br></br>
    /// That means only the already persistent elements will affected.<br></br>
    /// Select speed of this method can be optimized by using protected access, network accesses are extremly exoensive<br></br>
    /// To perform this, please see <see cref="SetSpeedUpAccessMode"/>
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the aggregates list.</param>
    /// <param name="filter">Filter for selection.</param>
    public int SelectFilter( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_ResultsetFilter filter)
    {
        // The caller's filter is used; the key stays NoKey.
        return SelectFilter( handleAggHandle, filter, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Sets the CIEL handle to the historical values of the current date. After calling this method, the CIEL methods will use historical timestamped attribute values.<br></br>
    /// This method is quite fast, so you can call Get/SetTimestamp without problem.<br></br>
    /// To return to the current (not historical) timestamp data set, call <see cref="Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_MainService.SetTimestamp"></see> with a NULL pointer.
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the timestamp.</param>
    /// <param name="cielDate">CielDate timestamp information.</param>
    public int SelectHistFilter( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate)
    {
        // cielDate is typed as CDLCIEL_UpdateInfo, the update descriptor, not as a date value; the
        // filter defaults to null and the key to NoKey.
        return SelectHistFilter( handleAggHandle, cielDate, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Sets the CIEL handle to the historical values of the current date. After calling this method, the CIEL methods will use historical timestamped attribute values.<br></br>
    /// This method is quite fast, so you can call Get/SetTimestamp without problem.<br></br>
    /// To return to the current (not historical) timestamp data set, call <see cref="Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_MainService.SetTimestamp"></see> with a NULL pointer.
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the timestamp.</param>
    /// <param name="cielDate">CielDate timestamp information.</param>
    /// <param name="filter">Filter for selection.</param>
    public int SelectHistFilter( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter)
    {
        // Same as above, with the caller's filter forwarded and the key still NoKey.
        return SelectHistFilter( handleAggHandle, cielDate, filter, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Sets the CIEL handle to the historical values of the current date. After calling this method, the CIEL methods will use historical timestamped attribute values.<br></br>
    /// This method is quite fast, so you can call Get/SetTimestamp without problem.<br></br>
    /// To return to the current (not historical) timestamp data set, call <see cref="Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_MainService.SetTimestamp"></see> with a NULL pointer.
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the timestamp.</param>
    /// <param name="cielDate">CielDate timestamp information.</param>
    public int SelectHistFilterMulti( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate)
    {
        // The Multi variant follows the same default pattern as SelectHistFilter; the two families
        // differ only in which full overload they call.
        return SelectHistFilterMulti( handleAggHandle, cielDate, null, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Sets the CIEL handle to the historical values of the current date. After calling this method, the CIEL methods will use historical timestamped attribute values.<br></br>
    /// This method is quite fast, so you can call Get/SetTimestamp without problem.<br></br>
    /// To return to the current (not historical) timestamp data set, call <see cref="Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_MainService.SetTimestamp"></see> with a NULL pointer.
    /// </summary>
    /// <param name="handleAggHandle">Handle associated with the timestamp.</param>
    /// <param name="cielDate">CielDate timestamp information.</param>
    /// <param name="filter">Filter for selection.</param>
    public int SelectHistFilterMulti( CDLCIEL_HandleAggHandle handleAggHandle, CDLCIEL_UpdateInfo cielDate, CDLCIEL_ResultsetFilter filter)
    {
        // The caller's filter is forwarded; the key stays NoKey.
        return SelectHistFilterMulti( handleAggHandle, cielDate, filter, Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey);
    }
    /// <summary>
    /// Enabled the speed up mode to use protected access mode if <see cref="Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_MainService.SelectFilter(Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_HandleAggHandle)"></see> is called.
    /// Otherwise it is normal transaction hompage access mode.
    /// </summary>
    /// <remarks>
    /// For all SelectFilter with different Attriplex the setting of the Attriplex is used for the server access. But in most cases
    /// the ItemSet is correct, but the Attriplex not. For this cases exists <see cref="Torderel.Pws.Lug.Wrap.CIEL.CDLCIEL_MainService.SetSpeedUpAccessMode"></see>to us the
    /// more powerful variant.
    /// </remarks>
    public void SetSpeedUpAccessMode()
    {
    	// The parameterless form always passes true; turning the mode off again requires the
    	// one-argument overload with false.
    	SetSpeedUpAccessMode(true);
    }
    }
}
