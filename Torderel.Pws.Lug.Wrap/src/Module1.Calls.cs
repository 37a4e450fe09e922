/*
 * The two Module1 functions that other wrapper files call (the rest of Module1.cs is not built).
 * PtrListAddTail appends a native pointer to a native pointer list, whose engine state is the
 * List<IntPtr> of its entries; FestbeAbzugCreateHistId is the native CreateHistId of a
 * Festbe_abzug aggregate handle.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.Engine;

internal partial class Module1
{
    internal static unsafe void PtrListAddTail(CPtrList* list, void* element)
    {
        List<IntPtr> entries = NativeHeap.Get<List<IntPtr>>((IntPtr)list);
        if (entries == null)
            NativeHeap.Set((IntPtr)list, entries = new List<IntPtr>());
        entries.Add((IntPtr)element);
    }

    /// <summary>Creates an additional history unit of the aggregate at the handle (the engine cursor's CreateHistId).</summary>
    internal static unsafe void FestbeAbzugCreateHistId(CIEL_HandleAggHandle_Festbe_abzug* handle)
    {
        NativeHeap.Get<Torderel.Pws.Lug.Engine.Store.Cursor>((IntPtr)handle)?.CreateHistId();
    }
}
