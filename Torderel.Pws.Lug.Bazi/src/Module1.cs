/*
 * Implements the managed side of a mixed native/managed module: copy routines for native backup,
 * productivity, package and dialog records; GCHandle wrappers that let native structs hold managed
 * handlers, parameters and results; an aligned allocator with its matching release; and module
 * load, unload and at-exit plumbing. A native struct keeps a managed object by storing a GCHandle
 * as a 32-bit int in a word. The wrappers allocate that handle on construction, retarget it on
 * assignment, read it on access and free it once on destruction. Request completion reads the
 * handler behind such a handle and completes it as a background task, passing an exception on
 * failure. Module load records the message for its current phase so that a failure can be reported
 * with it. A reference-counted lock object guards the encoded at-exit lists, which grow as
 * callbacks are registered.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the domain.
    /// bqp resets aqj to its default value.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress aqj;

    /// <summary>
    /// This is the once-only gate for OnModuleUnload. The first Interlocked.Exchange from 0 to 1 wins, so the
    /// unload work runs at most once until ResetUninitialized sets the gate back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int Uninitialized;

    /// <summary>
    /// bqq, bqo and bqn reset aqm, aqs and aqv to their default values.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress aqm;

    /// <summary>
    /// OnModuleUnload does nothing while this is 0, and ResetInitialized sets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int Initialized;

    [FixedAddressValueType]
    internal static b.Progress aqs;

    /// <summary>
    /// bqm clears this flag to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool aqu;

    [FixedAddressValueType]
    internal static b.Progress aqv;

    /// <summary>
    /// Holds the encoded end of the app-domain at-exit list. It equals the begin pointer right
    /// after _initatexit_app_domain, and _atexit_helper advances it by one 4-byte entry per
    /// registered callback.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Holds the raw GCHandle value for the lock object. GetLockHandle turns it back into a handle when it is
    /// nonzero, and SetLockObject nulls it before brn stores a new object.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* LockHandle;

    /// <summary>
    /// Counts the outstanding AddLockUser calls. AddLockUser restarts it at 0 when it installs a fresh lock object,
    /// and RemoveLockUser calls brp when it drops back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int LockUserCount;

    /// <summary>
    /// Capacity of the app-domain list, counted in entries rather than bytes; it starts at 32
    /// entries in 128 bytes.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Encoded start of the app-domain at-exit list, paired with the end pointer and capacity
    /// above.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Windows pointer encoding pair. The at-exit list pointers are only ever stored encoded, so
    /// readers decode begin and end before doing arithmetic and encode them again after moving
    /// them.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cc* AssignString(ATL.cc* self, ATL.cc* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bsc(ATL.cc* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cc* ConstructString(ATL.cc* self, sbyte* text);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cc* ConstructString(ATL.cc* self, ATL.cc* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cc* ConstructString(ATL.cc* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bse(ATL.cx* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* memory);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalFree(void* memory);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* frameInfo, int rethrow);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* exception, void* type, int adjectives, void* buildObject);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* memory, uint size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* memory);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bsf(sbyte* message);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void bsg();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bsh(sbyte* message);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReportAllocationOverflow();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* frameInfo);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* destination, void* source, uint count);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bsj(void* memory, uint size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cc* AssignString(ATL.cc* self, char* text);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* bsk(ATL.cx* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cx* bsl(ATL.cx* self, ATL.IAtlStringMgr* stringManager);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bsm(ATL.cx* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool bsn(int value, uint flags);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bso(TLZipManager* self, sbyte* path, TLProgress* progress);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bsp(TLZipManager* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TLZipManager* bsq(TLZipManager* self, sbyte* path);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool bsr(ATL.cx* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CLogFileWrapper* bss(CLogFileWrapper* self, void* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.cc* AssignString(ATL.cc* self, sbyte* text);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bst(CLogFileWrapper* self);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CLogFileWrapper* bsu(CLogFileWrapper* self, int category, uint flags, sbyte* sourceFile, int lineNumber, sbyte* message);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CLogFileWrapper* bss(CLogFileWrapper* self, sbyte* fileName);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool bsv(int value, uint flags);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bsw(ATL.cc* self, sbyte* text);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Placement form of delete: nothing was allocated for a placement, so there is nothing to
    /// release.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Allocates room for _Count items of _Sz bytes. Requests of 4096 bytes or more with
    /// _Try_aligned_allocation get a 32-byte-aligned block whose raw start is stored in the 4 bytes
    /// just before it. Such a block must go back through FreeAligned with the same count and size, so that
    /// FreeAligned takes the matching path.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        // Zero items gives null without allocating anything.
        if (_Count == 0U)
        {
            return null;
        }
        // The overflow guard divides instead of multiplying. With _Sz 8 and _Count 600000000 the
        // product would exceed uint.MaxValue, so ReportAllocationOverflow is called before the product is used.
        if (uint.MaxValue / _Sz < _Count)
        {
            ReportAllocationOverflow();
        }
        void* result;
        uint totalSize = _Count*_Sz;
        // The aligned path applies only when the caller asks for it and the block reaches 4096
        // bytes; smaller blocks use plain @new.
        if (_Try_aligned_allocation && 4096U <= totalSize)
        {
            // The 35 extra bytes are 31 to reach the next 32-byte boundary plus 4 for the stored
            // raw address.
            uint paddedSize = totalSize+35U;
            // If adding 35 wrapped past uint.MaxValue the padded size comes out smaller, so ReportAllocationOverflow is
            // called.
            if (paddedSize <= totalSize)
            {
                ReportAllocationOverflow();
            }
            void* raw = @new(paddedSize);
            if (raw == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // The mask clears the low five bits. For example, raw 1000 gives (1000 + 35) rounded
            // down to a multiple of 32, which is 1024. The value 1000 is written at 1020, leaving
            // 24 bytes of padding.
            uint rawAddress = (uint)raw;
            result = (void*)(rawAddress+35U & 4294967264U);
            *(int*)((nint)result-4) = (int)rawAddress;
        }
        else
        {
            // Small or unaligned requests use the raw block as is, with no stored prefix.
            result = @new(totalSize);
            if (result == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
        }
        return result;
    }

    /// <summary>
    /// Releases a block from AllocateAligned, using the same count and size so it decides the same way whether
    /// the 32-byte prefix scheme was used.
    /// </summary>
    internal static unsafe void FreeAligned(void* _Ptr, uint _Count, uint _Sz)
    {
        // Same overflow rule as AllocateAligned; a count whose product overflows cannot have come from a
        // successful allocation.
        if (_Count > uint.MaxValue/_Sz)
        {
            _invalid_parameter_noinfo_noreturn();
        }
        // This threshold must match AllocateAligned: any block of 4096 bytes or more is assumed to carry the
        // stored raw address, even if AllocateAligned was called without aligned allocation.
        if (4096U <= _Count*_Sz)
        {
            // An aligned block always starts on a 32-byte boundary, so any of the low five bits
            // being set rejects the pointer.
            if (((nint)_Ptr & 31) != 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Reads the raw start written by AllocateAligned. In the 1024/1000 example the offset is 24, which
            // lies inside the accepted range of 4 to 35.
            uint original = (uint)*(int*)((nint)_Ptr-4);
            if (!(original < (nuint)(nint)_Ptr))
            {
                _invalid_parameter_noinfo_noreturn();
            }
            uint offset = (uint)(int)((nint)_Ptr-(int)original);
            // The offset must leave room for the 4-byte stored address and cannot exceed the
            // 35-byte pad that AllocateAligned added.
            if (4U > offset)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            if (offset > 35U)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // The original raw address, not the aligned one, is what is passed to delete.
            _Ptr = (void*)original;
        }
        delete(_Ptr);
    }

    internal static unsafe void asy(Thema.Subthema* self)
    {
    }

    internal static unsafe void* aya(std._Ref_count_base* self, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// Copies a productivity record slot by slot. The ints at 4 and 12 are copied directly, and the
    /// slots at 8, 16 and 20 are passed to AssignString with the matching slot of other. The word at offset
    /// 0 keeps self's value.
    /// </summary>
    internal static unsafe BAMI.Productivity* ayf(BAMI.Productivity* self, BAMI.Productivity* other)
    {
        *(int*)((nint)self+4) = *(int*)((nint)other+4);
        AssignString((ATL.cc*)((nint)self+8), (ATL.cc*)((nint)other+8));
        *(int*)((nint)self+12) = *(int*)((nint)other+12);
        AssignString((ATL.cc*)((nint)self+16), (ATL.cc*)((nint)other+16));
        AssignString((ATL.cc*)((nint)self+20), (ATL.cc*)((nint)other+20));
        return self;
    }

    /// <summary>
    /// Only the container at offset 4 is copied, through bcp; offset 0 is left untouched.
    /// </summary>
    internal static unsafe BAMI.ProductivityContainer* aym(BAMI.ProductivityContainer* self, BAMI.ProductivityContainer* other)
    {
        bcp((std.ce*)((nint)self+4), (std.ce*)((nint)other+4));
        return self;
    }

    /// <summary>
    /// Copies a 56-byte backup entry. The word at 0 and the ints at 8, 12, 20 and 32 to 52 are
    /// copied directly, while the slots at 4, 16, 24 and 28 go through AssignString. bub repeats the same
    /// sequence, so a change to the layout must be made in both.
    /// </summary>
    internal static unsafe BAMI.CCBackupEntry* ayq(BAMI.CCBackupEntry* self, BAMI.CCBackupEntry* other)
    {
        *(int*)self = *(int*)other;
        AssignString((ATL.cc*)((nint)self+4), (ATL.cc*)((nint)other+4));
        *(int*)((nint)self+8) = *(int*)((nint)other+8);
        *(int*)((nint)self+12) = *(int*)((nint)other+12);
        AssignString((ATL.cc*)((nint)self+16), (ATL.cc*)((nint)other+16));
        *(int*)((nint)self+20) = *(int*)((nint)other+20);
        AssignString((ATL.cc*)((nint)self+24), (ATL.cc*)((nint)other+24));
        AssignString((ATL.cc*)((nint)self+28), (ATL.cc*)((nint)other+28));
        *(int*)((nint)self+32) = *(int*)((nint)other+32);
        *(int*)((nint)self+36) = *(int*)((nint)other+36);
        *(int*)((nint)self+40) = *(int*)((nint)other+40);
        *(int*)((nint)self+44) = *(int*)((nint)other+44);
        *(int*)((nint)self+48) = *(int*)((nint)other+48);
        *(int*)((nint)self+52) = *(int*)((nint)other+52);
        return self;
    }

    /// <summary>
    /// Performs the same copy as ayq, slot for slot.
    /// </summary>
    internal static unsafe BAMI.CCBackupEntry* bub(BAMI.CCBackupEntry* self, BAMI.CCBackupEntry* other)
    {
        *(int*)self = *(int*)other;
        AssignString((ATL.cc*)((nint)self+4), (ATL.cc*)((nint)other+4));
        *(int*)((nint)self+8) = *(int*)((nint)other+8);
        *(int*)((nint)self+12) = *(int*)((nint)other+12);
        AssignString((ATL.cc*)((nint)self+16), (ATL.cc*)((nint)other+16));
        *(int*)((nint)self+20) = *(int*)((nint)other+20);
        AssignString((ATL.cc*)((nint)self+24), (ATL.cc*)((nint)other+24));
        AssignString((ATL.cc*)((nint)self+28), (ATL.cc*)((nint)other+28));
        *(int*)((nint)self+32) = *(int*)((nint)other+32);
        *(int*)((nint)self+36) = *(int*)((nint)other+36);
        *(int*)((nint)self+40) = *(int*)((nint)other+40);
        *(int*)((nint)self+44) = *(int*)((nint)other+44);
        *(int*)((nint)self+48) = *(int*)((nint)other+48);
        *(int*)((nint)self+52) = *(int*)((nint)other+52);
        return self;
    }

    /// <summary>
    /// Returns the pointer kept at offset 8 of a package description.
    /// </summary>
    internal static unsafe std.cg* ays(BAMI.PackageDescription* self)
    {
        return *(std.cg**)((nint)self+8);
    }

    /// <summary>
    /// The offset-8 word that ays hands out as a pointer is copied here as a plain int. After
    /// assignment, both descriptions point to the same object.
    /// </summary>
    internal static unsafe BAMI.PackageDescription* ayu(BAMI.PackageDescription* self, BAMI.PackageDescription* other)
    {
        AssignString((ATL.cc*)((nint)self+4), (ATL.cc*)((nint)other+4));
        *(int*)((nint)self+8) = *(int*)((nint)other+8);
        return self;
    }

    /// <summary>
    /// Copies only the container at offset 4, through bci.
    /// </summary>
    internal static unsafe BAMI.PackageDescriptionContainer* ayy(BAMI.PackageDescriptionContainer* self, BAMI.PackageDescriptionContainer* other)
    {
        bci((std.cv*)((nint)self+4), (std.cv*)((nint)other+4));
        return self;
    }

    internal static unsafe void azc(BAMI.RequestHandlerBase* self, CException* exception)
    {
    }

    /// <summary>
    /// Assignment at this level copies nothing and just returns self.
    /// </summary>
    internal static unsafe BAMI.RequestHandlerBase* azd(BAMI.RequestHandlerBase* self, BAMI.RequestHandlerBase* other)
    {
        return self;
    }

    /// <summary>
    /// Assignment for the history request handler. It reads the managed handler behind other's
    /// handle at offset 4 and retargets self's own handle at offset 4 to that object. Self keeps
    /// its handle, so no handle is allocated or freed, and both wrappers then share one handler.
    /// </summary>
    internal static unsafe BAMI.RequestCCHistHandler* AssignRequestCCHistHandler(BAMI.RequestCCHistHandler* self, BAMI.RequestCCHistHandler* other)
    {
        IntPtr pointer;
        Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler handler = GetBackupEntryInfoHandler((cu*)((nint)other+4));
        // Self's word at offset 4 must already hold a live handle, because the value is
        // reinterpreted as a GCHandle and its Target is set.
        pointer = new IntPtr(*(int*)((nint)self+4));
        GCHandle handle = (GCHandle)pointer;
        handle.Target = handler;
        return self;
    }

    /// <summary>
    /// Same retargeting as AssignRequestCCHistHandler, for the data handler behind the handle at offset 4.
    /// </summary>
    internal static unsafe BAMI.RequestCCDataHandler* AssignRequestCCDataHandler(BAMI.RequestCCDataHandler* self, BAMI.RequestCCDataHandler* other)
    {
        IntPtr pointer;
        Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler handler = GetBackupEntryDataHandler((ct*)((nint)other+4));
        pointer = new IntPtr(*(int*)((nint)self+4));
        GCHandle handle = (GCHandle)pointer;
        handle.Target = handler;
        return self;
    }

    /// <summary>
    /// Same retargeting as AssignRequestCCHistHandler, for the productivity handler.
    /// </summary>
    internal static unsafe BAMI.RequestProductivityHandler* AssignRequestProductivityHandler(BAMI.RequestProductivityHandler* self, BAMI.RequestProductivityHandler* other)
    {
        IntPtr pointer;
        Torderel.Pws.Lug.Bazi.IRequestProductivityInfosHandler handler = GetProductivityHandler((cs*)((nint)other+4));
        pointer = new IntPtr(*(int*)((nint)self+4));
        GCHandle handle = (GCHandle)pointer;
        handle.Target = handler;
        return self;
    }

    /// <summary>
    /// Relies on the reset handler keeping the same handle at offset 4 as the data handler, so
    /// AssignRequestCCDataHandler's retargeting applies unchanged.
    /// </summary>
    internal static unsafe BAMI.ResetCCEntryStatusHandler* AssignResetCCEntryStatusHandler(BAMI.ResetCCEntryStatusHandler* self, BAMI.ResetCCEntryStatusHandler* other)
    {
        AssignRequestCCDataHandler((BAMI.RequestCCDataHandler*)self, (BAMI.RequestCCDataHandler*)other);
        return self;
    }

    /// <summary>
    /// Getter for the update-function pointer at offset 4; SetUpdateFunction overwrites it without touching the
    /// previous pointer.
    /// </summary>
    internal static unsafe std.bt* GetUpdateFunction(BAMI.ProgressUpdateContainer* self)
    {
        return *(std.bt**)((nint)self+4);
    }

    internal static unsafe void SetUpdateFunction(BAMI.ProgressUpdateContainer* self, std.bt* pFunc)
    {
        *(std.bt**)((nint)self+4) = pFunc;
    }

    /// <summary>
    /// Copies the function pointer as a plain word, so after assignment both containers hold the
    /// same pointer.
    /// </summary>
    internal static unsafe BAMI.ProgressUpdateContainer* azv(BAMI.ProgressUpdateContainer* self, BAMI.ProgressUpdateContainer* other)
    {
        *(int*)((nint)self+4) = *(int*)((nint)other+4);
        return self;
    }

    /// <summary>
    /// Copies the six consecutive slots at offsets 4 to 24, each through AssignString; offset 0 is not
    /// touched.
    /// </summary>
    internal static unsafe BAMI.ShowExportDialogResult* azy(BAMI.ShowExportDialogResult* self, BAMI.ShowExportDialogResult* other)
    {
        AssignString((ATL.cc*)((nint)self+4), (ATL.cc*)((nint)other+4));
        AssignString((ATL.cc*)((nint)self+8), (ATL.cc*)((nint)other+8));
        AssignString((ATL.cc*)((nint)self+12), (ATL.cc*)((nint)other+12));
        AssignString((ATL.cc*)((nint)self+16), (ATL.cc*)((nint)other+16));
        AssignString((ATL.cc*)((nint)self+20), (ATL.cc*)((nint)other+20));
        AssignString((ATL.cc*)((nint)self+24), (ATL.cc*)((nint)other+24));
        return self;
    }

    /// <summary>
    /// Copies an import-dialog result. The container at 4 goes through bcp and the container at 16
    /// through bci, then the five slots from 24 to 40 go through AssignString.
    /// </summary>
    internal static unsafe BAMI.ShowImportDialogResult* bab(BAMI.ShowImportDialogResult* self, BAMI.ShowImportDialogResult* other)
    {
        bcp((std.ce*)((nint)self+4), (std.ce*)((nint)other+4));
        BAMI.ShowImportDialogResult* section;
        if (other != null)
        {
            // The source for offset 16 is reached as offset 4 of the sub-object at other+12, which
            // is other+16, the same offset as in self.
            section = (BAMI.ShowImportDialogResult*)((nint)other+12);
        }
        else
        {
            section = null;
        }
        bci((std.cv*)((nint)self+16), (std.cv*)((nint)section+4));
        AssignString((ATL.cc*)((nint)self+24), (ATL.cc*)((nint)other+24));
        AssignString((ATL.cc*)((nint)self+28), (ATL.cc*)((nint)other+28));
        AssignString((ATL.cc*)((nint)self+32), (ATL.cc*)((nint)other+32));
        AssignString((ATL.cc*)((nint)self+36), (ATL.cc*)((nint)other+36));
        AssignString((ATL.cc*)((nint)self+40), (ATL.cc*)((nint)other+40));
        return self;
    }

    /// <summary>
    /// Copies the container at 4 through bcl and the slot at 12 through AssignString.
    /// </summary>
    internal static unsafe BAMI.ShowCCImportDialogResult* bah(BAMI.ShowCCImportDialogResult* self, BAMI.ShowCCImportDialogResult* other)
    {
        bcl((std.ch*)((nint)self+4), (std.ch*)((nint)other+4));
        AssignString((ATL.cc*)((nint)self+12), (ATL.cc*)((nint)other+12));
        return self;
    }

    /// <summary>
    /// The result carries one slot at offset 4, copied through AssignString.
    /// </summary>
    internal static unsafe BAMI.DatapathDialogResult* bak(BAMI.DatapathDialogResult* self, BAMI.DatapathDialogResult* other)
    {
        AssignString((ATL.cc*)((nint)self+4), (ATL.cc*)((nint)other+4));
        return self;
    }

    /// <summary>
    /// Copies the container at 4 through bcp and the slot at 12 through AssignString.
    /// </summary>
    internal static unsafe BAMI.QueryFileMetadataResult* bao(BAMI.QueryFileMetadataResult* self, BAMI.QueryFileMetadataResult* other)
    {
        bcp((std.ce*)((nint)self+4), (std.ce*)((nint)other+4));
        AssignString((ATL.cc*)((nint)self+12), (ATL.cc*)((nint)other+12));
        return self;
    }

    /// <summary>
    /// Copies export parameters. The steps are: the container at 4 through bcp; the container from
    /// other+16, reached via the sub-object at other+12, through bci; and the int from other+28,
    /// reached via the sub-object at other+24. Then come seven AssignString slots from 32 to 56 and a plain
    /// int at 60.
    /// </summary>
    internal static unsafe BAMI.ExportParameters* bar(BAMI.ExportParameters* self, BAMI.ExportParameters* other)
    {
        bcp((std.ce*)((nint)self+4), (std.ce*)((nint)other+4));
        BAMI.ExportParameters* secondSection, firstSection;
        if (other != null)
        {
            firstSection = (BAMI.ExportParameters*)((nint)other+12);
        }
        else
        {
            firstSection = null;
        }
        bci((std.cv*)((nint)self+16), (std.cv*)((nint)firstSection+4));
        if (other != null)
        {
            secondSection = (BAMI.ExportParameters*)((nint)other+24);
        }
        else
        {
            secondSection = null;
        }
        *(int*)((nint)self+28) = *(int*)((nint)secondSection+4);
        AssignString((ATL.cc*)((nint)self+32), (ATL.cc*)((nint)other+32));
        AssignString((ATL.cc*)((nint)self+36), (ATL.cc*)((nint)other+36));
        AssignString((ATL.cc*)((nint)self+40), (ATL.cc*)((nint)other+40));
        AssignString((ATL.cc*)((nint)self+44), (ATL.cc*)((nint)other+44));
        AssignString((ATL.cc*)((nint)self+48), (ATL.cc*)((nint)other+48));
        AssignString((ATL.cc*)((nint)self+52), (ATL.cc*)((nint)other+52));
        AssignString((ATL.cc*)((nint)self+56), (ATL.cc*)((nint)other+56));
        *(int*)((nint)self+60) = *(int*)((nint)other+60);
        return self;
    }

    /// <summary>
    /// Only the container at offset 4 is copied, through bcp.
    /// </summary>
    internal static unsafe BAMI.ShowExportDialogParameters* bav(BAMI.ShowExportDialogParameters* self, BAMI.ShowExportDialogParameters* other)
    {
        bcp((std.ce*)((nint)self+4), (std.ce*)((nint)other+4));
        return self;
    }

    /// <summary>
    /// Import parameters follow bar's pattern with a different layout. First come the container at
    /// 4, the int at 16 from other+12+4 and the container at 24 from other+20+4. Then come four AssignString
    /// slots from 32 to 44, a byte at 48 and ints at 52 and 56.
    /// </summary>
    internal static unsafe BAMI.ImportParameters* bay(BAMI.ImportParameters* self, BAMI.ImportParameters* other)
    {
        bcp((std.ce*)((nint)self+4), (std.ce*)((nint)other+4));
        BAMI.ImportParameters* secondSection, firstSection;
        if (other != null)
        {
            firstSection = (BAMI.ImportParameters*)((nint)other+12);
        }
        else
        {
            firstSection = null;
        }
        *(int*)((nint)self+16) = *(int*)((nint)firstSection+4);
        if (other != null)
        {
            secondSection = (BAMI.ImportParameters*)((nint)other+20);
        }
        else
        {
            secondSection = null;
        }
        bci((std.cv*)((nint)self+24), (std.cv*)((nint)secondSection+4));
        AssignString((ATL.cc*)((nint)self+32), (ATL.cc*)((nint)other+32));
        AssignString((ATL.cc*)((nint)self+36), (ATL.cc*)((nint)other+36));
        AssignString((ATL.cc*)((nint)self+40), (ATL.cc*)((nint)other+40));
        AssignString((ATL.cc*)((nint)self+44), (ATL.cc*)((nint)other+44));
        *(byte*)((nint)self+48) = *(byte*)((nint)other+48);
        *(int*)((nint)self+52) = *(int*)((nint)other+52);
        *(int*)((nint)self+56) = *(int*)((nint)other+56);
        return self;
    }

    /// <summary>
    /// Default construction only sets the first byte to 1. buc copies that same byte, which is the
    /// whole state that gets copied.
    /// </summary>
    internal static unsafe BAMI.ShowImportDialogParameters* bba(BAMI.ShowImportDialogParameters* self)
    {
        *(sbyte*)self = 1;
        return self;
    }

    internal static unsafe BAMI.ShowImportDialogParameters* buc(BAMI.ShowImportDialogParameters* self, BAMI.ShowImportDialogParameters* other)
    {
        *(byte*)self = *(byte*)other;
        return self;
    }

    /// <summary>
    /// Copies the five callback pointers at 4 to 20 (the slots that bpf to bpo read and write), the
    /// int at 24 and the byte at 28, all as plain values. Both parameter sets then share the same
    /// callback objects.
    /// </summary>
    internal static unsafe BAMI.ShowCCImportDialogParameters* bbd(BAMI.ShowCCImportDialogParameters* self, BAMI.ShowCCImportDialogParameters* other)
    {
        *(int*)((nint)self+4) = *(int*)((nint)other+4);
        *(int*)((nint)self+8) = *(int*)((nint)other+8);
        *(int*)((nint)self+12) = *(int*)((nint)other+12);
        *(int*)((nint)self+16) = *(int*)((nint)other+16);
        *(int*)((nint)self+20) = *(int*)((nint)other+20);
        *(int*)((nint)self+24) = *(int*)((nint)other+24);
        *(byte*)((nint)self+28) = *(byte*)((nint)other+28);
        return self;
    }

    /// <summary>
    /// Copies the container at 4 through bcp and the int at 12 directly.
    /// </summary>
    internal static unsafe BAMI.DatapathDialogParameters* bbg(BAMI.DatapathDialogParameters* self, BAMI.DatapathDialogParameters* other)
    {
        bcp((std.ce*)((nint)self+4), (std.ce*)((nint)other+4));
        *(int*)((nint)self+12) = *(int*)((nint)other+12);
        return self;
    }

    /// <summary>
    /// Copies stream parameters. The steps are: the container at 4 through bci, the int at 16 from
    /// other+12+4, the AssignString slots at 20 and 24, and the plain ints at 28 and 32.
    /// </summary>
    internal static unsafe BAMI.StreamDatabaseParameters* bbj(BAMI.StreamDatabaseParameters* self, BAMI.StreamDatabaseParameters* other)
    {
        bci((std.cv*)((nint)self+4), (std.cv*)((nint)other+4));
        BAMI.StreamDatabaseParameters* section;
        if (other != null)
        {
            section = (BAMI.StreamDatabaseParameters*)((nint)other+12);
        }
        else
        {
            section = null;
        }
        *(int*)((nint)self+16) = *(int*)((nint)section+4);
        AssignString((ATL.cc*)((nint)self+20), (ATL.cc*)((nint)other+20));
        AssignString((ATL.cc*)((nint)self+24), (ATL.cc*)((nint)other+24));
        *(int*)((nint)self+28) = *(int*)((nint)other+28);
        *(int*)((nint)self+32) = *(int*)((nint)other+32);
        return self;
    }

    /// <summary>
    /// bbl and bud copy nothing and return self.
    /// </summary>
    internal static unsafe BAMI.Client* bbl(BAMI.Client* self, BAMI.Client* other)
    {
        return self;
    }

    internal static unsafe BAMI.Client* bud(BAMI.Client* self, BAMI.Client* other)
    {
        return self;
    }

    /// <summary>
    /// Assigns a handler to a handle-holding slot. The first word of self is a GCHandle whose
    /// Target is replaced, so the handle itself is reused and stays owned by self.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe cs* SetProductivityHandler(cs* self, Torderel.Pws.Lug.Bazi.IRequestProductivityInfosHandler value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. Each handle must be freed exactly once, and after this
    /// the slot holds no valid handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeProductivityHandlerHandle(cs* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Copy construction allocates a fresh handle to other's target instead of copying the handle
    /// value. Each wrapper thus owns and frees its own handle while both reach the same object.
    /// </summary>
    [SpecialName]
    internal static unsafe cs* AllocProductivityHandlerHandle(cs* self, cs* other)
    {
        IntPtr sourcePointer = new IntPtr(*(int*)other);
        IntPtr copy;
        GCHandle source = (GCHandle)sourcePointer;
        copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)self = (int)copy;
        return self;
    }

    /// <summary>
    /// SetBackupEntryDataHandler, FreeBackupEntryDataHandlerHandle and AllocBackupEntryDataHandlerHandle do for the data-handler slot what SetProductivityHandler, FreeProductivityHandlerHandle and AllocProductivityHandlerHandle do for the productivity
    /// slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ct* SetBackupEntryDataHandler(ct* self, Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeBackupEntryDataHandlerHandle(ct* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [SpecialName]
    internal static unsafe ct* AllocBackupEntryDataHandlerHandle(ct* self, ct* other)
    {
        IntPtr sourcePointer = new IntPtr(*(int*)other);
        IntPtr copy;
        GCHandle source = (GCHandle)sourcePointer;
        copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)self = (int)copy;
        return self;
    }

    /// <summary>
    /// SetBackupEntryInfoHandler, FreeBackupEntryInfoHandlerHandle and AllocBackupEntryInfoHandlerHandle repeat the same set, target, free and copy pattern for the backup-info
    /// handler slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe cu* SetBackupEntryInfoHandler(cu* self, Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeBackupEntryInfoHandlerHandle(cu* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [SpecialName]
    internal static unsafe cu* AllocBackupEntryInfoHandlerHandle(cu* self, cu* other)
    {
        IntPtr sourcePointer = new IntPtr(*(int*)other);
        IntPtr copy;
        GCHandle source = (GCHandle)sourcePointer;
        copy = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)self = (int)copy;
        return self;
    }

    /// <summary>
    /// Passes the storage word at offset 4 to axz only when it is nonzero, so a container that
    /// never got storage skips the call. bcc through bcv, and blw further down, repeat this for
    /// other container types.
    /// </summary>
    internal static unsafe void bca(std.cm* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bcc(std.cl* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bce(std.cj* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bcg(std.ck* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bcj(std.cv* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bcm(std.ch* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bco(std.ci* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bcq(std.ce* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bcv(std.cd* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe void bcz(std.cz* self)
    {
    }

    /// <summary>
    /// bdc, bdh, bdk, bdt, bhz, big, bnn, bnq and bnv only reinterpret self as a related type and
    /// forward it to another routine.
    /// </summary>
    internal static unsafe void bdc(std.dg* self)
    {
        bec((std.di*)self);
    }

    /// <summary>
    /// Reads the handler behind the handle in the first word. A null target yields null, and a
    /// target of another type makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestProductivityInfosHandler GetProductivityHandler(cs* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.IRequestProductivityInfosHandler)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler GetBackupEntryDataHandler(ct* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler GetBackupEntryInfoHandler(cu* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler)handle.Target;
    }

    internal static unsafe void bdh(std.cy* self)
    {
        beb((std.dt*)self);
    }

    internal static unsafe void bdk(std.dm* self)
    {
        bed((std.dn*)self);
    }

    internal static unsafe void bdm(std.da._Bxty* self)
    {
    }

    /// <summary>
    /// Frees the node whose pointer is in the first word. Count 1 times size 16 gives 16 bytes,
    /// below the 4096 threshold, so FreeAligned takes the plain delete path.
    /// </summary>
    internal static unsafe void bdq(std.dr* self)
    {
        FreeAligned(*(nint**)self, 1U, 16U);
    }

    internal static unsafe void bdr(std.ds* self)
    {
        FreeAligned(*(nint**)self, 1U, 16U);
    }

    internal static unsafe void bdt(std.dt* self)
    {
        beb(self);
    }

    /// <summary>
    /// Releases one node. The word at offset 12 (8 + 4) is passed to axz when it is nonzero, and
    /// then the node is released through FreeAligned with count 1 and size 16.
    /// </summary>
    internal static unsafe void bdv(std.dr* self, std.dv* _Pnode)
    {
        uint storage = (uint)*(int*)((nint)_Pnode+8+4);
        if (storage != 0U)
        {
            axz(storage);
        }
        FreeAligned((void*)_Pnode, 1U, 16U);
    }

    internal static unsafe void bdx(std.ds* self, std.dz* _Pnode)
    {
        uint storage = (uint)*(int*)((nint)_Pnode+8+4);
        if (storage != 0U)
        {
            axz(storage);
        }
        FreeAligned((void*)_Pnode, 1U, 16U);
    }

    /// <summary>
    /// Copies self's first word into result and returns result; bii and bma do the same for their
    /// types.
    /// </summary>
    internal static unsafe std.dw* bdy(std.dl* self, std.dw* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void bew(std.dq* self, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// bgm, bgs, bir, bix, bon and bot return the address of the member at offset 4, not a value
    /// read from it.
    /// </summary>
    internal static unsafe void* bgm(std.ej* self)
    {
        return (void*)((nint)self+4);
    }

    /// <summary>
    /// Forwards the member at offset 4, together with target, to bct; bgu, bit, bop and bov do the
    /// same with their own routines.
    /// </summary>
    internal static unsafe void bgo(std.ej* self, std.cd* target)
    {
        bct((TL.Collections.g.__l2.bv*)((nint)self+4), target);
    }

    internal static unsafe void* bgs(std.ek* self)
    {
        return (void*)((nint)self+4);
    }

    internal static unsafe void bgu(std.ek* self, std.cd* target)
    {
        bcs((TL.Collections.h.__l2.bu*)((nint)self+4), target);
    }

    /// <summary>
    /// Success path. It fetches the handler from the handle at offset 4 and completes it as a
    /// background task with no error. The handler object must also be an IBackgroundTask, or the
    /// cast throws.
    /// </summary>
    internal static unsafe void CompleteCCHistRequest(BAMI.RequestCCHistHandler* self)
    {
        ((Torderel.Pws.Lug.Bazi.IBackgroundTask)AccessBackupEntryInfoHandler((cu*)((nint)self+4))).Complete();
    }

    /// <summary>
    /// Failure path. It converts the native error text with CLIP.ConvStringUnman2Man and completes
    /// the task with an Exception whose message contains that text.
    /// </summary>
    internal static unsafe void CompleteCCHistRequest(BAMI.RequestCCHistHandler* self, int statusCode, sbyte* errorText)
    {
        string message = CLIP.ConvStringUnman2Man(errorText);
        // In the format, {0} is a line break, {1} the converted text and {2} the status code. The
        // code therefore sits on its own line, and the text follows after an empty line.
        message = string.Format("Das Abrufen der Sicherungsinformationen hat einen Fehler verursacht.{0}Fehlercode {2}{0}{0}{1}", Environment.NewLine, message, statusCode);
        Exception exception = new Exception(message);
        ((Torderel.Pws.Lug.Bazi.IBackgroundTask)AccessBackupEntryInfoHandler((cu*)((nint)self+4))).Complete(exception);
    }

    /// <summary>
    /// Success completion for the data-handler request, read from offset 4; CompleteProductivityRequest does the same for
    /// the productivity request.
    /// </summary>
    internal static unsafe void CompleteCCDataRequest(BAMI.RequestCCDataHandler* self)
    {
        ((Torderel.Pws.Lug.Bazi.IBackgroundTask)AccessBackupEntryDataHandler((ct*)((nint)self+4))).Complete();
    }

    internal static unsafe void CompleteProductivityRequest(BAMI.RequestProductivityHandler* self)
    {
        ((Torderel.Pws.Lug.Bazi.IBackgroundTask)AccessProductivityHandler((cs*)((nint)self+4))).Complete();
    }

    internal static unsafe void bhz(std.hh* self)
    {
        bil((std.hi*)self);
    }

    /// <summary>
    /// AccessProductivityHandler, AccessBackupEntryDataHandler and AccessBackupEntryInfoHandler read the handler behind the handle in the first word, just as GetProductivityHandler, GetBackupEntryDataHandler and
    /// GetBackupEntryInfoHandler do.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestProductivityInfosHandler AccessProductivityHandler(cs* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.IRequestProductivityInfosHandler)handle.Target;
    }

    /// <summary>
    /// Default construction allocates a handle with a null target and stores it in the first word;
    /// later assignments only retarget that handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe cs* AllocProductivityHandlerHandle(cs* self)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)pointer;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler AccessBackupEntryDataHandler(ct* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryDataHandler)handle.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ct* AllocBackupEntryDataHandlerHandle(ct* self)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)pointer;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler AccessBackupEntryInfoHandler(cu* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.IRequestBackupEntryInfoHandler)handle.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe cu* AllocBackupEntryInfoHandlerHandle(cu* self)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)pointer;
        return self;
    }

    internal static unsafe void big(std.hi* self)
    {
        bil(self);
    }

    internal static unsafe std.hj* bii(std.df* self, std.hj* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void* bir(std.hl* self)
    {
        return (void*)((nint)self+4);
    }

    internal static unsafe void bit(std.hl* self, std.cd* target)
    {
        bjd((BAMI.c.__l2.hf*)((nint)self+4), target);
    }

    internal static unsafe void* bix(std.hm* self)
    {
        return (void*)((nint)self+4);
    }

    /// <summary>
    /// Copies the ints in [_First, _Last) to _Dest with memmove, so overlapping ranges are handled.
    /// It returns the position just past the last copied int; with three ints, byteCount is 12 and
    /// the result is _Dest + 3.
    /// </summary>
    internal static unsafe int* MoveInts(int* _First, int* _Last, int* _Dest)
    {
        uint byteCount = (uint)(int)((nint)_Last-(nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (int*)((int)byteCount+(nint)_Dest);
    }

    /// <summary>
    /// bjs and bjt are identical getters for the dialog parameters held by the handle in the first
    /// word.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters bjs(hq* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters bjt(hq* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters)handle.Target;
    }

    /// <summary>
    /// Retargets self's existing handle; self must have been built by bjw first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hq* bju(hq* self, Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Frees the handle once and zeroes the slot, so the value cannot be read or retargeted
    /// afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bjv(hq* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Construction from a value allocates a handle that targets value; bjv must free it later.
    /// </summary>
    internal static unsafe hq* bjw(hq* self, Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogParameters value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    /// <summary>
    /// The same pattern of two identical getters, a setter, a free and a construct-from-value
    /// repeats here for the dialog result, and below for each parameter and result type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult bjx(hr* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult bjy(hr* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hr* bjz(hr* self, Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bka(hr* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hr* bkb(hr* self, Torderel.Pws.Lug.Bazi.CommunicationCenterDataManagementDialogResult value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    /// <summary>
    /// Datapath dialog parameters use the same handle pattern: bkc and bkd read, bke retargets, bkf
    /// frees and bkg allocates.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogParameters bkc(hs* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogParameters)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogParameters bkd(hs* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogParameters)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hs* bke(hs* self, Torderel.Pws.Lug.Bazi.DatapathDialogParameters value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bkf(hs* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hs* bkg(hs* self, Torderel.Pws.Lug.Bazi.DatapathDialogParameters value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogResult bkh(ht* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogResult)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.DatapathDialogResult bki(ht* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.DatapathDialogResult)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ht* bkj(ht* self, Torderel.Pws.Lug.Bazi.DatapathDialogResult value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bkk(ht* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe ht* bkl(ht* self, Torderel.Pws.Lug.Bazi.DatapathDialogResult value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    /// <summary>
    /// Stream database parameters use the same handle pattern: bkm and bkn read, bko retargets, bkp
    /// frees and bkq allocates.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.StreamDatabaseParameters bkm(hu* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.StreamDatabaseParameters)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.StreamDatabaseParameters bkn(hu* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.StreamDatabaseParameters)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hu* bko(hu* self, Torderel.Pws.Lug.Bazi.StreamDatabaseParameters value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bkp(hu* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hu* bkq(hu* self, Torderel.Pws.Lug.Bazi.StreamDatabaseParameters value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogParameters bkr(hv* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogParameters)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogParameters bks(hv* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogParameters)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hv* bkt(hv* self, Torderel.Pws.Lug.Bazi.ShowImportDialogParameters value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bku(hv* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hv* bkv(hv* self, Torderel.Pws.Lug.Bazi.ShowImportDialogParameters value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogResult bkw(hw* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogResult)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowImportDialogResult bkx(hw* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowImportDialogResult)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hw* bky(hw* self, Torderel.Pws.Lug.Bazi.ShowImportDialogResult value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void bkz(hw* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hw* bla(hw* self, Torderel.Pws.Lug.Bazi.ShowImportDialogResult value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    /// <summary>
    /// Import parameters use the same handle pattern: blb and blc read, bld retargets, ble frees
    /// and blf allocates.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ImportParameters blb(hx* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ImportParameters)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ImportParameters blc(hx* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ImportParameters)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hx* bld(hx* self, Torderel.Pws.Lug.Bazi.ImportParameters value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void ble(hx* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hx* blf(hx* self, Torderel.Pws.Lug.Bazi.ImportParameters value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogParameters blg(hy* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogParameters)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogParameters blh(hy* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogParameters)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hy* bli(hy* self, Torderel.Pws.Lug.Bazi.ShowExportDialogParameters value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void blj(hy* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hy* blk(hy* self, Torderel.Pws.Lug.Bazi.ShowExportDialogParameters value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogResult bll(hz* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogResult)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ShowExportDialogResult blm(hz* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ShowExportDialogResult)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe hz* bln(hz* self, Torderel.Pws.Lug.Bazi.ShowExportDialogResult value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void blo(hz* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe hz* blp(hz* self, Torderel.Pws.Lug.Bazi.ShowExportDialogResult value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    /// <summary>
    /// Export parameters use the same handle pattern: blq and blr read, bls retargets, blt frees
    /// and blu allocates.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ExportParameters blq(ia* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ExportParameters)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Torderel.Pws.Lug.Bazi.ExportParameters blr(ia* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Torderel.Pws.Lug.Bazi.ExportParameters)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ia* bls(ia* self, Torderel.Pws.Lug.Bazi.ExportParameters value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void blt(ia* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe ia* blu(ia* self, Torderel.Pws.Lug.Bazi.ExportParameters value)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(value);
        *(int*)self = (int)pointer;
        return self;
    }

    internal static unsafe void blw(std.ib* self)
    {
        uint storage = (uint)*(int*)((nint)self+4);
        if (storage != 0U)
        {
            axz(storage);
        }
    }

    internal static unsafe std.ij* bma(std.id* self, std.ij* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// bmq copies the word at offset 4 of self into result, and bmr copies the word at offset 0, so
    /// the two read different slots of the same object.
    /// </summary>
    internal static unsafe std.iq* bmq(std.cg* self, std.iq* result)
    {
        *(int*)result = *(int*)((nint)self+4);
        return result;
    }

    internal static unsafe std.iq* bmr(std.cg* self, std.iq* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Passes the backup entry embedded at offset 12 to ayp.
    /// </summary>
    internal static unsafe void bmy(std.ir* self)
    {
        ayp((BAMI.CCBackupEntry*)((nint)self+12));
    }

    internal static unsafe void bnn(std.iv* self)
    {
        bny((std.iw*)self);
    }

    internal static unsafe void bnq(std.ie* self)
    {
        bnz((std.dj*)self);
    }

    internal static unsafe void bnt(std.ig* self)
    {
        FreeAligned(*(nint**)self, 1U, 16U);
    }

    internal static unsafe void bnv(std.iw* self)
    {
        bny(self);
    }

    /// <summary>
    /// Same node release as bdv: the word at offset 12 goes to axz when it is nonzero, and then the
    /// node is freed with count 1 and size 16.
    /// </summary>
    internal static unsafe void bnx(std.ig* self, std.ii* _Pnode)
    {
        uint storage = (uint)*(int*)((nint)_Pnode+8+4);
        if (storage != 0U)
        {
            axz(storage);
        }
        FreeAligned((void*)_Pnode, 1U, 16U);
    }

    internal static unsafe void* bon(std.iz* self)
    {
        return (void*)((nint)self+4);
    }

    internal static unsafe void bop(std.iz* self, std.ib* target)
    {
        bnj((TL.Collections.e.__l2.iu*)((nint)self+4), target);
    }

    internal static unsafe void* bot(std.ja* self)
    {
        return (void*)((nint)self+4);
    }

    internal static unsafe void bov(std.ja* self, std.ib* target)
    {
        bni((TL.Collections.f.__l2.it*)((nint)self+4), target);
    }

    /// <summary>
    /// The callback slots of the CC import parameters are at offsets 4, 8, 12, 16 and 20. Each
    /// getter returns the stored pointer, and each setter overwrites it without releasing the
    /// previous one.
    /// </summary>
    internal static unsafe std.bq* bpf(BAMI.ShowCCImportDialogParameters* self)
    {
        return *(std.bq**)((nint)self+4);
    }

    internal static unsafe void bpg(BAMI.ShowCCImportDialogParameters* self, std.bq* pCallback)
    {
        *(std.bq**)((nint)self+4) = pCallback;
    }

    internal static unsafe std.bp* bph(BAMI.ShowCCImportDialogParameters* self)
    {
        return *(std.bp**)((nint)self+8);
    }

    internal static unsafe void bpi(BAMI.ShowCCImportDialogParameters* self, std.bp* pCallback)
    {
        *(std.bp**)((nint)self+8) = pCallback;
    }

    internal static unsafe std.bq* bpj(BAMI.ShowCCImportDialogParameters* self)
    {
        return *(std.bq**)((nint)self+12);
    }

    internal static unsafe void bpk(BAMI.ShowCCImportDialogParameters* self, std.bq* pCallback)
    {
        *(std.bq**)((nint)self+12) = pCallback;
    }

    internal static unsafe std.bs* bpl(BAMI.ShowCCImportDialogParameters* self)
    {
        return *(std.bs**)((nint)self+16);
    }

    internal static unsafe void bpm(BAMI.ShowCCImportDialogParameters* self, std.bs* pCallback)
    {
        *(std.bs**)((nint)self+16) = pCallback;
    }

    internal static unsafe std.br* bpn(BAMI.ShowCCImportDialogParameters* self)
    {
        return *(std.br**)((nint)self+20);
    }

    internal static unsafe void bpo(BAMI.ShowCCImportDialogParameters* self, std.br* pCallback)
    {
        *(std.br**)((nint)self+20) = pCallback;
    }

    /// <summary>
    /// Always throws, wrapping both the original load failure and the exception raised while
    /// undoing it.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws a ModuleLoadException, optionally carrying the inner exception.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Registers handler with the module uninitializer; RegisterUnloadEvents uses this to hook OnModuleUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Builds a System.Guid from a native GUID laid out as a 32-bit value at 0, two 16-bit values
    /// at 4 and 6, and eight single bytes at 8 to 15.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.Guid ToSystemGuid(_GUID* guid)
    {
        System.Guid result = new System.Guid((uint)*(int*)guid, *(ushort*)((nint)guid+4), *(ushort*)((nint)guid+6), *(byte*)((nint)guid+8), *(byte*)((nint)guid+9), *(byte*)((nint)guid+10), *(byte*)((nint)guid+11), *(byte*)((nint)guid+12), *(byte*)((nint)guid+13), *(byte*)((nint)guid+14), *(byte*)((nint)guid+15));
        return result;
    }

    /// <summary>
    /// Returns true only when the stored DllMain reason is above 1; reasons 0 and 1 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        int result;
        if (__scrt_native_dllmain_reason > 1U)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    /// <summary>
    /// Returns 0 without using the cookie.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int bqe(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// In the condition, &amp;&amp; binds tighter than ||. The result is true when bqf holds and
    /// aqp is unset, or when bqg holds, aqw is unset and the native startup state is still
    /// uninitialized.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bqh()
    {
        int result;
        if (bqf() && !aqp || bqg() && !aqw && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_state_uninitialized)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bqi()
    {
        return aqn;
    }

    /// <summary>
    /// Each of ResetInitialized, ResetUninitialized and bqm to bqq resets one static to zero or its default. ResetUninitialized reopening Uninitialized is what lets
    /// OnModuleUnload run again.
    /// </summary>
    internal static void ResetInitialized()
    {
        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal static void bqm()
    {
        aqu = false;
    }

    internal static void bqn()
    {
        aqv = default(b.Progress);
    }

    internal static void bqo()
    {
        aqs = default(b.Progress);
    }

    internal static void bqp()
    {
        aqj = default(b.Progress);
    }

    internal static void bqq()
    {
        aqm = default(b.Progress);
    }

    /// <summary>
    /// Stores this phase's message in the handle at self before calling bqj. GetLoadErrorMessage reads whatever
    /// message was stored last, which is what LoadModule reports when a load step throws.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* self)
    {
        SetLoadErrorMessage((jc*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        bqj();
    }

    /// <summary>
    /// Records the message for the registration phase, then hooks OnModuleUnload to module unload.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(b.LanguageSupport* self)
    {
        SetLoadErrorMessage((jc*)self, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnModuleUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks, then clears the startup flags. Native teardown with _cexit happens
    /// only when aqt is set; the native state is then marked uninitialized and aqt cleared, so the
    /// teardown is not repeated.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int RunExitCallbacks(void* cookie)
    {
        _exit_callback();
        aqp = false;
        if (aqt)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_state_uninitialized;
            aqt = false;
        }
        aqw = false;
        return 0;
    }

    /// <summary>
    /// Unload handler. It acts only when Initialized is nonzero, and the exchange on Uninitialized lets only the
    /// first caller through. It lowers the count in aqq, runs the app exit callback, and calls bra
    /// only when this was the last count.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnModuleUnload(object sender, EventArgs e)
    {
        if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            bool isLast = Interlocked.Decrement(ref aqq) == 0;
            RunAppExitCallback();
            if (isLast)
            {
                bra();
            }
        }
    }

    /// <summary>
    /// Undo path for a failed load. It does the same decrement, exit callback and final bra as OnModuleUnload.
    /// Any exception raised meanwhile is passed with the original one to ThrowNestedModuleLoadException, which throws a
    /// combined exception.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void UndoFailedLoad(b.LanguageSupport* self, Exception innerException)
    {
        try
        {
            bool isLast = Interlocked.Decrement(ref aqq) == 0;
            RunAppExitCallback();
            if (isLast)
            {
                bra();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
    }

    /// <summary>
    /// ConstructLanguageSupport allocates the null-target message handle at self, and DestroyLanguageSupport frees it; each must run
    /// exactly once per LanguageSupport.
    /// </summary>
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* self)
    {
        AllocLoadErrorMessageHandle((jc*)self);
        return self;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* self)
    {
        FreeLoadErrorMessageHandle((jc*)self);
    }

    /// <summary>
    /// Loads the module. The phase message is recorded first, and the count in aqq is raised before
    /// bqx runs. On any failure, the count is undone and a ModuleLoadException is thrown with the
    /// message of the failing phase.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadModule(b.LanguageSupport* self)
    {
        bool registered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLoadErrorMessage((jc*)self, "The C++ module failed to load.\n");
            // The increment sits in the finally block of a constrained region, so it cannot be
            // interrupted midway. registered is set in the same block, so the catch knows exactly
            // whether the count must be undone.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref aqq);
                registered = true;
            }
            bqx(self);
        }
        catch (Exception exception)
        {
            // The count is undone only if it was taken. Then ThrowModuleLoadException throws with the phase message
            // current at the failure, keeping the caught exception as inner.
            if (registered)
            {
                UndoFailedLoad(self, exception);
            }
            ThrowModuleLoadException(GetLoadErrorMessage((jc*)self), exception);
        }
    }

    /// <summary>
    /// Returns the message string held by the handle in self's first word.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetLoadErrorMessage(jc* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (string)handle.Target;
    }

    /// <summary>
    /// Retargets the existing message handle; AllocLoadErrorMessageHandle must have allocated it first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe jc* SetLoadErrorMessage(jc* self, string value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeLoadErrorMessageHandle(jc* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe jc* AllocLoadErrorMessageHandle(jc* self)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)pointer;
        return self;
    }

    /// <summary>
    /// Rebuilds the GCHandle from LockHandle and returns it boxed, or null when no handle value is stored.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandle()
    {
        if (LockHandle != null)
        {
            IntPtr pointer = new IntPtr(LockHandle);
            return (ValueType)GCHandle.FromIntPtr(pointer);
        }
        return null;
    }

    /// <summary>
    /// Nulls LockHandle before brn stores the new object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value)
    {
        LockHandle = null;
        brn(value);
    }

    /// <summary>
    /// Returns true when bro returns a non-null lock object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
        int result;
        if (bro() == null)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Adds one user of the lock object. When none exists, a new plain object is installed and the
    /// count restarts at 0, so the first call leaves LockUserCount at 1; later calls just add one.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockUser()
    {
        if (!HasLockObject())
        {
            SetLockObject(new object());
            LockUserCount = 0;
        }
        LockUserCount = LockUserCount+1;
    }

    /// <summary>
    /// Removes one user, and the call that brings LockUserCount to 0 invokes brp. Every call must be paired
    /// with an earlier AddLockUser.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockUser()
    {
        LockUserCount = LockUserCount-1;
        if (LockUserCount == 0)
        {
            brp();
        }
    }

    /// <summary>
    /// EnterLock and ExitLock enter and exit the monitor on the lock object; bro must return non-null for
    /// them.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        Monitor.Enter(bro());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(bro());
    }

    /// <summary>
    /// Enters the lock only when the lock object exists, and reports whether it did. Callers should
    /// call TryExitLock afterwards only if this returned true.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool entered = false;
        if (HasLockObject())
        {
            EnterLock();
            entered = true;
        }
        return entered;
    }

    /// <summary>
    /// Exits the lock only when the lock object exists, and reports whether it did.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool exited = false;
        if (HasLockObject())
        {
            ExitLock();
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Adds a user via AddLockUser, then reports whether the lock object now exists.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AllocateLock()
    {
        AddLockUser();
        return HasLockObject();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void DeallocateLock()
    {
        RemoveLockUser();
    }

    /// <summary>
    /// Appends func to an at-exit list whose begin, end and capacity are passed by address, growing
    /// the list when it is full. Returns 0 when func was added; returns -1 when func is null, the
    /// lock object is absent, or memory runs out.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        delegate*<void> added = null;
        if (func == null)
        {
            return -1;
        }
        // All list changes happen while holding the lock taken by TryEnterLock, and the finally releases it
        // with TryExitLock even if reallocation throws.
        if (TryEnterLock())
        {
            try
            {
                try
                {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer((void*)*__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer((void*)*__ponexitend_e);
                    // Entries are 4-byte function pointers, so usedBytes >> 2 is the number of
                    // stored callbacks.
                    int usedBytes = (int)((nint)end-(nint)begin);
                    // Growth happens once the stored count reaches capacity. For example, capacity
                    // 32 with 32 entries gives 31 < 32 and grows, while 31 entries do not.
                    if (*__pexit_list_size-1 < (uint)usedBytes >> 2)
                    {
                        try
                        {
                            // Grows by the current byte size, capped at 2048 bytes, and raises the
                            // capacity by the current count, capped at 512. From 32 entries (128
                            // bytes) this gives 256 bytes and 64 entries; from 1000 entries it
                            // gives 6048 bytes and 1512 entries.
                            uint currentBytes = *__pexit_list_size*4;
                            uint growBytes = currentBytes < 2048U ? currentBytes : 2048U;
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(currentBytes+growBytes)));
                            // end is rebuilt from the saved byte offset, because ReAllocHGlobal
                            // may move the block.
                            end = (delegate*<void>*)((nint)grown.ToPointer()+usedBytes);
                            begin = (delegate*<void>*)grown.ToPointer();
                            uint currentSize = *__pexit_list_size;
                            uint growSize = 512U < currentSize ? 512U : currentSize;
                            *__pexit_list_size = currentSize+growSize;
                        }
                        catch (OutOfMemoryException)
                        {
                            // This is a smaller fallback when the larger reallocation fails; end
                            // keeps its distance from begin in the moved block.
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr(*__pexit_list_size*4+16));
                            end = (delegate*<void>*)((nint)grown.ToPointer()-(nint)begin+(nint)end);
                            begin = (delegate*<void>*)grown.ToPointer();
                            *__pexit_list_size = *__pexit_list_size+4;
                        }
                    }
                    *end = func;
                    // func has just been written to the first free slot. end moves one 4-byte
                    // entry past it, and both pointers are re-encoded so the list stays in encoded
                    // form.
                    end = (delegate*<void>*)((nint)end+4);
                    // added marks success. An OutOfMemoryException from the fallback reallocation
                    // skips this line, so the method returns -1.
                    added = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer((void*)begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer((void*)end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                TryExitLock();
            }
            if (added != null)
            {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// Creates the module's at-exit list: 128 bytes hold 32 four-byte entries, begin and end start
    /// equal (an empty list), and capacity is 32. Returns 1 only if the lock object exists after
    /// AllocateLock; otherwise nothing is allocated and 0 is returned.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        if (AllocateLock() == expected)
        {
            IntPtr memory = Marshal.AllocHGlobal(128);
            arg = (delegate*<void>*)EncodePointer(memory.ToPointer());
            ark = arg;
            arh = 32U;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Performs the same setup for the app-domain list, but returns 1 whether or not the list was
    /// created.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool expected = true;
        if (AllocateLock() == expected)
        {
            IntPtr memory = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(memory.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32U;
        }
        return 1;
    }

    /// <summary>
    /// Returns the handle of the module that defines b.ThisModule, which ResolveFunctionPointer uses to resolve method
    /// tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata token of this module, resolves it to a method handle
    /// and returns that method's native entry point.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        RuntimeMethodHandle methodHandle;
        ModuleHandle moduleHandle = GetThisModuleHandle();
        methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
