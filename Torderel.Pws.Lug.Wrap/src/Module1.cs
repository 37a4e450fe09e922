/*
 * Supplies the low-level support the wrappers run on: native allocation with an optional
 * 32-byte-aligned layout, bounds-checked slot lookups in native arrays, ANSI string copies stored
 * in native structures, GUID conversion, and the module's load, unload and exit-callback
 * bookkeeping. LoadModuleSafely records a stage message in a GCHandle and adds a reference to LoadReferenceCount,
 * and OnModuleUnload or UnloadOnFailure drop that reference and call blx when it reaches zero.
 * Exit callbacks live in growable lists of encoded pointers that the _initatexit functions create
 * and _atexit_helper extends while holding a lazily created monitor. Pointers and handles are
 * stored as 32-bit ints.
 */
#pragma warning disable 1591

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    #region Methods

    /// <summary>
    /// Has an empty body, so calling it for any pass has no effect; the same holds for
    /// RunPostInitialization and the other empty helpers below.
    /// </summary>
    internal static void RunPreInitialization(CTLInitialiser.EInitPass ePass)
    {
    }

    internal static void RunPostInitialization(CTLInitialiser.EInitPass ePass)
    {
    }

    /// <summary>
    /// Returns null for a zero count; otherwise it allocates count × size bytes, taking the aligned
    /// layout only when it is requested and the total is at least 4096 bytes.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        if (_Count == 0u)
        {
            return null;
        }
        // Dividing instead of multiplying detects overflow: with _Sz = 8, any _Count above
        // 536870911 would wrap the 32-bit product.
        if (uint.MaxValue / _Sz < _Count)
        {
            ShutdownCrt();
        }

        void* ptr;
        uint totalBytes = _Count * _Sz;
        if (_Try_aligned_allocation && 4096u <= totalBytes)
        {
            // The 35 extra bytes cover up to 31 bytes of alignment padding plus the 4-byte slot
            // that holds the raw address; the check below catches the sum wrapping past
            // uint.MaxValue.
            uint paddedBytes = totalBytes + 35u;
            if (paddedBytes <= totalBytes)
            {
                ShutdownCrt();
            }
            uint raw = (uint)AllocateMemory2(paddedBytes);
            if (raw == 0u)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Adding 35 and clearing the low five bits gives a multiple of 32 at least 4 bytes
            // past raw: raw = 1000 gives 1035, rounded down to 1024, and 1000 is written at 1020
            // for FreeAligned to read back.
            ptr = (void*)((raw + 35u) & 4294967264u);
            *(int*)((nint)ptr - 4) = (int)raw;
        }
        else
        {
            // No header is written on this path, and FreeAligned picks the layout from count ×
            // size alone, so it must get the same count and size that were used here.
            ptr = AllocateMemory2(totalBytes);
            if (ptr == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
        }
        return ptr;
    }

    internal static unsafe void FreeAligned(void* _Ptr, uint _Count, uint _Sz)
    {
        if (_Count > uint.MaxValue / _Sz)
        {
            _invalid_parameter_noinfo_noreturn();
        }
        // Blocks of 4096 bytes or more are treated as carrying the header: the pointer must be
        // 32-byte aligned, the stored raw address must lie below it, and the gap must be 4 to 35
        // bytes. In the example above 1024 − 1000 = 24 passes, and the raw address 1000 is what
        // gets deleted.
        if (4096u <= _Count * _Sz)
        {
            if (((nint)_Ptr & 31) != 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            uint raw = (uint)(*(int*)((nint)_Ptr - 4));
            if (!(raw < (uint)_Ptr))
            {
                _invalid_parameter_noinfo_noreturn();
            }
            uint gap = (uint)(int)((nint)_Ptr - (int)raw);
            if (4u > gap)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            if (gap > 35u)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            _Ptr = (void*)raw;
        }
        delete(_Ptr);
    }

    internal static unsafe void FreeMemory(void* p)
    {
        delete(p);
    }

    internal static unsafe void* AllocateMemory(uint nSize)
    {
        return AllocateMemory2(nSize);
    }

    internal static unsafe void DoDataExchange(CWnd* wnd, CDataExchange* pDX)
    {
    }

    internal static unsafe void DisableWindow(CWnd* wnd)
    {
        // Passes the int at offset 32 of the CWnd to the Win32 EnableWindow as the window handle,
        // with 0 to disable; EnableWindowHandle passes 1 for the same field.
        EnableWindow(*(int*)((nint)wnd + 32), 0);
    }

    internal static unsafe void EnableWindowHandle(CWnd* wnd)
    {
        EnableWindow(*(int*)((nint)wnd + 32), 1);
    }

    internal static unsafe void ResetSubthema(Thema.Subthema* th)
    {
    }

    /// <summary>
    /// Copies a non-null string into HGlobal memory as ANSI and stores the 32-bit pointer in the
    /// first four bytes of nativeString; a null string stores a null pointer. The copy stays allocated until
    /// FreeNativePChar is called on the same structure.
    /// </summary>
    internal static unsafe global::Torderel.Pws.Lug.Wrap.NativePChar* SetNativePChar(global::Torderel.Pws.Lug.Wrap.NativePChar* nativeString, string managedStr)
    {
        sbyte* ptr;
        if (global::System.Object.ReferenceEquals(managedStr, null))
        {
            ptr = null;
        }
        else
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(managedStr);
            ptr = (sbyte*)intPtr.ToPointer();
        }

        *(int*)nativeString = (int)ptr;
        return nativeString;
    }

    internal static unsafe void FreeNativePChar(global::Torderel.Pws.Lug.Wrap.NativePChar* nativeString)
    {
        uint ptr = ((uint)(*(int*)nativeString));
        // A zero field means SetNativePChar was given null, so only a non-zero pointer goes to
        // FreeHGlobal.
        if (ptr != 0u)
        {
            IntPtr intPtr = new IntPtr((int)ptr);
            Marshal.FreeHGlobal(intPtr);
        }
    }

    internal static unsafe void ReleaseOwnerSet(ContextHandle* handle)
    {
        // Each handle type is reinterpreted as the underlying OMOwnerSet or CPtrList and released
        // through the matching overload; the Ref variants differ only in the pointer type they
        // accept.
        ReleaseOwnerSet((OMOwnerSet*)handle);
    }

    internal static unsafe void ReleaseOwnerSetRef(LinkHandle* handle)
    {
        ReleaseOwnerSet((OMOwnerSet*)handle);
    }

    internal static unsafe void ReleasePtrList(PtrListHandle* handle)
    {
        ReleasePtrList((CPtrList*)handle);
    }

    internal static unsafe void ReleasePtrListRef(PtrListRef* handle)
    {
        ReleasePtrList((CPtrList*)handle);
    }

    internal static unsafe void ClearStdFw(std.fw* A_0)
    {
    }

    internal static unsafe void ClearStdFxBxty(std.fx._Bxty* A_0)
    {
    }

    internal static unsafe void InitStdFy(std.fy* A_0, sbyte** _Ptr)
    {
    }

    internal static unsafe global::ATL.StringValue* GetStringArrayItem(CStringArray* this_, int nIndex)
    {
        // Reads the element count at offset 8 and the data pointer at offset 4, with 4-byte slots:
        // index 2 of an array whose data starts at 0x1000 gives 0x1008. A negative or too-large
        // index goes to the MFC AfxThrowInvalidArgException; the Get...Slot methods below use the
        // same layout.
        if (nIndex >= 0 && nIndex < *(int*)((nint)this_ + 8))
        {
            uint data = ((uint)(*(int*)((nint)this_ + 4)));

            return (global::ATL.StringValue*)(data + (uint)(nIndex * 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe StimMetaAttribute** GetStimMetaAttributeSlot(StimMetaAttributeList* this_, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)this_ + 8))
        {
            uint data = ((uint)(*(int*)((nint)this_ + 4)));

            return (StimMetaAttribute**)(data + (uint)(nIndex * 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe StimMetaPersagg** GetStimMetaPersaggSlot(StimMetaPersaggList* this_, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)this_ + 8))
        {
            uint data = ((uint)(*(int*)((nint)this_ + 4)));

            return (StimMetaPersagg**)(data + (uint)(nIndex * 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe StimMetaGroup** GetStimMetaGroupSlot(StimMetaGroupList* this_, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)this_ + 8))
        {
            uint data = ((uint)(*(int*)((nint)this_ + 4)));

            return (StimMetaGroup**)(data + (uint)(nIndex * 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe StimMetaKeySegment** GetStimMetaKeySegmentSlot(ResultHandle* this_, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)this_ + 8))
        {
            uint data = ((uint)(*(int*)((nint)this_ + 4)));

            return (StimMetaKeySegment**)(data + (uint)(nIndex * 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    internal static void ThrowNestedLoadError(Exception innerException, Exception nestedException)
    {
        // Carries both the exception that made loading fail and the one raised while undoing it,
        // so neither is lost.
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
                innerException, nestedException);
    }

    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializer(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static unsafe Guid ToSystemGuid(_GUID* guid)
    {
        // Follows the 16-byte GUID layout: one 4-byte field, two 2-byte fields and eight single
        // bytes, in the order the Guid constructor takes them.
        Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6),
            *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11),
            *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Stored values 0 and 1 give false; anything greater gives true.
        return __scrt_native_dllmain_reason > 1u;
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunUninitializers()
    {
        // && binds tighter than ||, so this is true when blc() holds and bbk is false, or when
        // bld() holds, bbr is false and the startup state is still its default. RunExitCallbacks
        // changes bbk, bbr and that state, so calling it first changes the answer.
        return blc() && !bbk || bld() && !bbr && __scrt_current_native_startup_state == default(__scrt_native_startup_state);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitialized()
    {
        return Initialized;
    }

    /// <summary>
    /// With PendingCount at 0, OnModuleUnload does nothing.
    /// </summary>
    internal static void ResetPrimaryState()
    {
        PendingCount = 0;
    }

    /// <summary>
    /// UnloadStarted is the run-once flag of OnModuleUnload; setting it back to 0 lets that path run
    /// again.
    /// </summary>
    internal static void ResetSecondaryState()
    {
        UnloadStarted = 0;
    }

    internal static void ClearPendingFlag()
    {
        IsRunning = false;
    }

    internal static void ResetReportProgress()
    {
        ReportProgress = default(b.Progress);
    }

    internal static void ResetExportProgress()
    {
        ExportProgress = default(b.Progress);
    }

    internal static void ResetScanProgress()
    {
        ScanProgress = default(b.Progress);
    }

    internal static void ResetImportProgress()
    {
        ImportProgress = default(b.Progress);
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* languageSupport)
    {
        // The message is stored before blg runs, so if loading fails afterwards,
        // GetLoadErrorMessage on this handle reports this stage; RegisterUnloadEvents uses the
        // same pattern.
        SetHandleTarget((GCHandleRef*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        blg();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(b.LanguageSupport* languageSupport)
    {
        SetHandleTarget((GCHandleRef*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnModuleUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int RunExitCallbacks(void* cookie)
    {
        // _exit_callback always runs, while _cexit runs only while CexitPending is set; clearing CexitPending along
        // with the startup state makes a second call skip _cexit.
        _exit_callback();
        bbk = false;
        if (CexitPending)
        {
            _cexit();
            __scrt_current_native_startup_state = default(__scrt_native_startup_state);
            CexitPending = false;
        }
        bbr = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [PrePrepareMethod]
    internal static void OnModuleUnload(object sender, EventArgs args)
    {
        // The exchange returns 0 for only the first caller, so the reference LoadModuleSafely
        // added is dropped once; blx runs, after the app exit callback, only if that brings LoadReferenceCount to
        // zero.
        if (PendingCount != 0 && Interlocked.Exchange(ref UnloadStarted, 1) == 0)
        {
            bool lastReference = Interlocked.Decrement(ref LoadReferenceCount) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                blx();
            }
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void UnloadOnFailure(b.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            // Undoes the reference LoadModuleSafely added; a failure here is rethrown together
            // with the load error, so the caller sees both.
            bool lastReference = Interlocked.Decrement(ref LoadReferenceCount) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                blx();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedLoadError(innerException, nestedException);
        }
        catch
        {
            ThrowNestedLoadError(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe b.LanguageSupport* PinLanguageSupport(b.LanguageSupport* this_)
    {
        // The handle lives in the first four bytes of the LanguageSupport and must be released
        // with UnpinLanguageSupport, which also zeroes that slot.
        AllocateHandle((GCHandleRef*)this_);
        return this_;
    }

    [SecurityCritical]
    internal static unsafe void UnpinLanguageSupport(b.LanguageSupport* this_)
    {
        FreeHandle((GCHandleRef*)this_);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadModuleSafely(b.LanguageSupport* languageSupport)
    {
        bool referenceAdded = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((GCHandleRef*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment and the flag sit in the finally block of a constrained region, so
                // both happen or neither does; referenceAdded therefore tells exactly whether LoadReferenceCount
                // must be decremented on failure.
                Interlocked.Increment(ref LoadReferenceCount);
                referenceAdded = true;
            }
            // Any exception from here, including non-Exception throws caught by the bare catch,
            // drops the reference and is rethrown as a load error carrying the last stage message
            // stored in the handle.
            LoadModule(languageSupport);
        }
        catch (Exception innerException)
        {
            if (referenceAdded)
            {
                // If UnloadOnFailure throws, its nested-error exception propagates in place of the
                // one below.
                UnloadOnFailure(languageSupport, innerException);
            }

            ThrowModuleLoadError(GetLoadErrorMessage((GCHandleRef*)languageSupport), innerException);
        }
        catch
        {
            if (referenceAdded)
            {
                UnloadOnFailure(languageSupport, null);
            }

            ThrowModuleLoadError(GetLoadErrorMessage((GCHandleRef*)languageSupport), null);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe string GetLoadErrorMessage(GCHandleRef* handleRef)
    {
        IntPtr intPtr = new IntPtr(*(int*)handleRef);
        GCHandle value = (GCHandle)intPtr;
        // Returns null when no message was stored; a target that is not a string makes the cast
        // throw InvalidCastException.
        return (string)value.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GCHandleRef* SetHandleTarget(GCHandleRef* this_, string value)
    {
        IntPtr intPtr = new IntPtr(*(int*)this_);
        GCHandle value2 = (GCHandle)intPtr;
        value2.Target = value;
        return this_;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(GCHandleRef* this_)
    {
        IntPtr intPtr = new IntPtr(*(int*)this_);
        GCHandle value = (GCHandle)intPtr;
        value.Free();
        *(int*)this_ = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GCHandleRef* AllocateHandle(GCHandleRef* this_)
    {
        // GCHandle.Alloc(null) creates a handle with no target; SetHandleTarget fills it in later.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)this_ = (int)intPtr.ToPointer();
        return this_;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetStoredValue()
    {
        if (SharedHandle != null)
        {
            IntPtr intPtr = new IntPtr(SharedHandle);
            // Returns the GCHandle itself, boxed as ValueType, not its target; null when
            // SharedHandle is unset.
            return (ValueType)GCHandle.FromIntPtr(intPtr);
        }

        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetStoredValue(object value)
    {
        SharedHandle = null;
        bmj(value);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
        return GetLockObject() != null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLockCount()
    {
        // The first caller finds no lock object, creates one and restarts the count at 0, and
        // every call then adds 1: two AcquireLockCount calls leave LockCount at 2, and the second
        // ReleaseLockCount brings it to 0 and calls FreeLockObject.
        if (!HasLockObject())
        {
            SetStoredValue(new object());
            LockCount = 0;
        }
        LockCount = LockCount + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLockCount()
    {
        LockCount = LockCount - 1;
        if (LockCount == 0)
        {
            FreeLockObject();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(GetLockObject());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool flag = false;
        // Enters the monitor only when a lock object exists and reports whether it did, so callers
        // skip their work instead of locking on null.
        if (HasLockObject())
        {
            EnterLock();
            flag = true;
        }

        return flag;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool flag = false;
        if (HasLockObject())
        {
            ExitLock();
            flag = true;
        }

        return flag;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireLockCount()
    {
        EnterLockCount();
        return HasLockObject();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLockCount()
    {
        ExitLockCount();
    }

    /// <summary>
    /// Returns 0 once func is appended, and -1 for a null func, when no lock object exists, or when
    /// the list cannot grow. The list bounds are kept encoded, so they are decoded here and encoded
    /// again after the append.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        delegate*<void> registered = null;
        if (func == null)
        {
            return -1;
        }

        if (TryEnterLock())
        {
            try
            {
                try
                {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer(*(int*)__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer(*(int*)__ponexitend_e);
                    int usedBytes = (int)((nint)end - (nint)begin);
                    // Grows once the used entries fill the capacity: with capacity 32 and 31 used,
                    // 31 < 31 is false and the new entry takes the last slot; with 32 used, 31 <
                    // 32 triggers growth.
                    if ((uint)(*(int*)__pexit_list_size - 1) < ((uint)usedBytes >> 2))
                    {
                        try
                        {
                            uint currentBytes = (uint)(*(int*)__pexit_list_size * 4);
                            // The block grows by its own size, capped at 2048 bytes, so the
                            // capacity doubles but gains at most 512 entries: 32 entries become
                            // 64, and 1000 entries become 1512.
                            uint growBytes = currentBytes < 2048u ? currentBytes : 2048u;
                            IntPtr block = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(currentBytes + growBytes)));
                            end = (delegate*<void>*)((nint)block.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)block.ToPointer();
                            uint listSize = (uint)(*(int*)__pexit_list_size);
                            uint growEntries = 512u < listSize ? 512u : listSize;
                            *(int*)__pexit_list_size = (int)(listSize + growEntries);
                        }
                        catch (OutOfMemoryException)
                        {
                            // When the large reallocation fails, a smaller one is tried; end is
                            // moved by its offset from the old begin so it points at the same slot
                            // in the moved block.
                            IntPtr block = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr(*(int*)__pexit_list_size * 4 + 16));
                            end = (delegate*<void>*)((nint)block.ToPointer() - (nint)begin + (nint)end);
                            begin = (delegate*<void>*)block.ToPointer();
                            *(int*)__pexit_list_size = *(int*)__pexit_list_size + 4;
                        }
                    }
                    *(int*)end = (int)(void*)func;
                    // Each entry is a 4-byte function pointer; end now points at the next free
                    // slot.
                    end = (delegate*<void>*)((nint)end + 4);
                    registered = func;
                    *(int*)__ponexitbegin_e = (int)EncodePointer((void*)begin);
                    *(int*)__ponexitend_e = (int)EncodePointer((void*)end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                // The monitor taken by TryEnterLock is released even if growth throws.
                TryExitLock();
            }

            // registered is set only after the append finishes, so an out-of-memory failure in the
            // fallback still returns -1.
            if (registered != null)
            {
                return 0;
            }
        }

        return -1;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (AcquireLockCount())
        {
            // 128 bytes hold 32 four-byte entries, matching the capacity of 32, and begin equal to
            // end means an empty list. This returns 1 only when the lock count was acquired, while
            // _initatexit_app_domain returns 1 in every case.
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        if (AcquireLockCount())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // ResolveFunctionPointer resolves tokens against the module that declares b.ThisModule.
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        // The pointer value is taken as a metadata token of this module and turned into the native
        // entry point of the method it names.
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr intPtr = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)intPtr.ToPointer();
    }
    #endregion
}
