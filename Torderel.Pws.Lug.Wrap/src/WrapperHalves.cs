/*
 * The lifecycle halves of the wrappers: SetWrappedNativeInstance stores the native pointer,
 * registers the wrapper and builds the managed base chain (@base/_base) over the same pointer; the
 * release method that each Dispose calls disposes that chain, unregisters the wrapper and frees the
 * native object if the wrapper manages it (objects the engine owns are never freed). Releasing
 * twice does nothing, so the lifetime manager and a derived object's DisposeBaseTypes may both
 * dispose a base. The pointer stays set, so a disposed wrapper over an engine-owned object (such
 * as cached metadata) still reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MELIInterface;
using Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Registry access shared by the lifecycle halves, plus the generic factory, type test and
    /// upcast over one native object.
    /// </summary>
    internal abstract class NativeLifecycle : WrapperBase
    {
        /// <summary>
        /// Wrap&lt;T&gt; is an open generic method, and Attach learns the base field's type only at
        /// run time, so it closes this definition with MakeGenericMethod on each call. The
        /// parameter-type array picks the (IntPtr, bool) overload, and NonPublic is needed because
        /// Wrap is internal.
        /// </summary>
        private static readonly MethodInfo wrapGeneric = typeof(NativeLifecycle).GetMethod(nameof(Wrap), BindingFlags.NonPublic | BindingFlags.Static, new[] { typeof(IntPtr), typeof(bool) });
        /// <summary>The class a native object was created as (its most derived one), by its engine state.</summary>
        private static readonly ConditionalWeakTable<object, Type> runtimeTypes = new ConditionalWeakTable<object, Type>();

        /// <summary>The one wrapper of type T over the native object (null for a null pointer).</summary>
        internal static T Wrap<T>(IntPtr nativeInst, bool manageWrappeeLifetime) where T : WrapperBase
        {
            // A null pointer gives null without looking up state or touching the wrapper registry,
            // so callers can pass an unset pointer straight through.
            if (nativeInst == IntPtr.Zero)
                return null;
            // The engine state that NativeHeap.Allocate bound to the pointer. It is the key of
            // runtimeTypes, so all pointers bound to the same state object share one recorded
            // class.
            object state = NativeHeap.Get<object>(nativeInst);
            // Without state nothing is recorded, and IsOfType falls back to the wrapper's own
            // class. Otherwise the test and the update run under one lock, because
            // ConditionalWeakTable makes each single call thread-safe but not a check followed by
            // an update. Trace with B, whose @base field is an A: Wrap<A> records A. A later
            // Wrap<B> sees that BaseTypes(B).Skip(1) = [A] contains A and records B. A later
            // Wrap<A> finds B, which is not in A's chain, and leaves B.
            if (state != null)
                lock (runtimeTypes)
                    // The first wrapper names the object's class; a wrapper of a class derived from it refines it.
                    if (!runtimeTypes.TryGetValue(state, out Type known) || BaseTypes(typeof(T)).Skip(1).Contains(known))
                        runtimeTypes.AddOrUpdate(state, typeof(T));
            // The lookup key is the full name of T together with the pointer, the same form Attach
            // registers under. A wrapper that attached itself under its own class name is
            // therefore found here when T is that class. The flag decides whether Release later
            // frees the native object.
            return GetOrCreateWrapper<T>(typeof(T).FullName, nativeInst, manageWrappeeLifetime);
        }

        /// <summary>Creates a native object bound to the engine state and its owning wrapper of type T.</summary>
        internal static T CreateInstance<T>(object state) where T : WrapperBase
        {
            // Allocation binds the state to a fresh pointer. Passing true makes the returned
            // wrapper the owner, so disposing it calls NativeHeap.Release. If the state object has
            // no recorded class yet, T becomes its class.
            return Wrap<T>(NativeHeap.Allocate(state), true);
        }

        /// <summary>True if the native object of the wrapper is a T or derives from it (dynamic_cast).</summary>
        internal static bool IsOfType<T>(WrapperBase inst) where T : WrapperBase
        {
            // A null wrapper, or one over a null pointer, is no T, which also makes Upcast return
            // null for it.
            if (inst == null || inst.GetWrappedNativeInstance() == IntPtr.Zero)
                return false;
            // The state is read again so that the class recorded by Wrap, not the wrapper's C#
            // type, drives the test.
            object state = NativeHeap.Get<object>(inst.GetWrappedNativeInstance());
            Type type;
            // When the object has no state or no recorded class, the wrapper's own class is used
            // instead. The read takes the same lock Wrap updates under.
            lock (runtimeTypes)
                if (state == null || !runtimeTypes.TryGetValue(state, out type))
                    type = inst.GetType();
            // Example: an object created as B, whose @base field is an A, gives the chain [B, A].
            // IsOfType<A> is true through a wrapper of A. IsOfType<B> is true through that same A
            // wrapper as well, because the recorded class B is used rather than the wrapper's.
            return BaseTypes(type).Contains(typeof(T));
        }

        /// <summary>The T wrapper over the same native object, or null if the object is no T.</summary>
        internal static T Upcast<T>(WrapperBase inst) where T : WrapperBase
        {
            // The result is fetched with false, so it never frees the native object; the wrapper
            // passed in, or whoever owns the object, keeps that duty.
            return IsOfType<T>(inst) ? Wrap<T>(inst.GetWrappedNativeInstance(), false) : null;
        }

        /// <summary>The class and its C++ base classes, along the @base chain.</summary>
        private static IEnumerable<Type> BaseTypes(Type type)
        {
            // Steps from a class to the type of its base field, then to that type's base field,
            // until a class has none. The sequence is lazy and repeats the reflection on every
            // enumeration. Its first element is always the class itself, which is why Wrap applies
            // Skip(1).
            for (; type != null; type = BaseField(type)?.FieldType)
                yield return type;
        }

        /// <summary>The private @base/_base field in which a managed class keeps its C++ base class.</summary>
        private static FieldInfo BaseField(Type type)
        {
            // DeclaredOnly limits each GetField call to one class, so the loop below fixes the
            // search order: the class itself first, then its managed superclasses.
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            // The loop stops before WrapperBase, so fields of WrapperBase and its ancestors are
            // never taken as a base link; a null type also ends it.
            for (; type != null && type != typeof(WrapperBase); type = type.BaseType)
            {
                // The C# field @base has the metadata name base, because the @ only lets a keyword
                // serve as an identifier; _base is the other spelling. If a class declares both,
                // base is used.
                FieldInfo field = type.GetField("base", flags) ?? type.GetField("_base", flags);
                if (field != null)
                    return field;
            }
            // Neither the class nor its managed superclasses has such a field, so the class ends
            // its chain.
            return null;
        }

        /// <summary>Registers the wrapper and fills its base chain with wrappers over the same pointer.</summary>
        internal static void Attach(WrapperBase inst, IntPtr nativeInst)
        {
            // With a null pointer the wrapper stays unregistered and its base field untouched, and
            // Release later skips the registry as well.
            if (nativeInst == IntPtr.Zero)
                return;
            // Registration uses the runtime class, so a derived wrapper appears under its own name
            // even though Attach is called from the base half. Release unregisters under the same
            // name.
            RegisterWrapper(inst.GetType().FullName, nativeInst, inst);
            // The field is searched from the runtime class downward, so for a derived wrapper it
            // is the nearest base link of the most derived class.
            FieldInfo field = BaseField(inst.GetType());
            // An already set base field is kept. Otherwise the base wrapper comes from invoking
            // Wrap<FieldType>(nativeInst, false) through reflection. The false matters because the
            // base shares the pointer and must never free it. DoNotWrapExceptions lets an
            // exception from Wrap surface as itself rather than inside a
            // TargetInvocationException.
            if (field != null && field.GetValue(inst) == null)
                field.SetValue(inst, wrapGeneric.MakeGenericMethod(field.FieldType).Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { nativeInst, false }, null));
        }

        /// <summary>
        /// Disposes the base chain, frees the ANSI copies, unregisters the wrapper and releases the
        /// native object if the wrapper manages it; false if it was released before.
        /// </summary>
        internal static bool Release(WrapperBase inst, ref bool disposed, Action disposeBaseTypes, Action freeAllRegisteredPChars)
        {
            // Returns before touching anything when the flag is already set. The flag is the
            // caller's own field passed by ref, so it lives in each wrapper, not here.
            if (disposed)
                return false;
            // The flag is set before any work, so a call that re-enters this wrapper while its
            // bases are disposed, or a later call after a step below threw, finds it already
            // released.
            disposed = true;
            // Bases go first, while this wrapper is still registered and its native object still
            // allocated. Each base was attached with false, so disposing it never frees the shared
            // pointer.
            disposeBaseTypes();
            // The ANSI string copies are freed before the native object can be released.
            freeAllRegisteredPChars();
            IntPtr nativeInst = inst.GetWrappedNativeInstance();
            // A wrapper that never got a pointer has nothing to unregister or free.
            if (nativeInst != IntPtr.Zero)
            {
                // The key matches the one Attach registered: the runtime class name and the
                // pointer.
                UnregisterWrapper(inst.GetType().FullName, nativeInst);
                // Only an owning wrapper releases. CreateInstance passes true, while Upcast,
                // Attach and GetArrPseudoAttr wrap with false.
                if (inst.IsManagingWrappeeLifetime())
                    NativeHeap.Release(nativeInst);
            }
            // True means this call did the release; the callers shown ignore the result.
            return true;
        }
    }

    /// <summary>
    /// Wrapper half of the classes that have no native type of their own in the wrapper
    /// (OMObject, OMDataType, OMPersAgg, MELIMessageList, ...): holds the native object as IntPtr.
    /// </summary>
    public abstract class NativeObjectWrapper : WrapperBase, IDisposable
    {
        /// <summary>
        /// Each wrapper's own flag, handed to Release by ref, makes repeated Dispose calls do
        /// nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// The pointer is stored as a plain IntPtr, so reading it needs no unsafe code.
        /// </summary>
        private IntPtr nativeInstance;

        public override IntPtr GetWrappedNativeInstance() { return nativeInstance; }
        /// <summary>
        /// The pointer is stored first and attached second, so by the time the registry holds this
        /// wrapper, GetWrappedNativeInstance already returns the pointer.
        /// </summary>
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        /// <summary>
        /// A repeated Dispose runs Release, which returns false at once, and GC.SuppressFinalize
        /// again, which has no further effect.
        /// </summary>
        public void Dispose() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); GC.SuppressFinalize(this); }
    }

    public partial class AbrechnungsdatumNativeWrapper
    {
        /// <summary>
        /// Each half below follows the same pattern: the pointer is cast to the class's native type
        /// for the typed field, then Attach registers the wrapper and builds its base chain. The
        /// pointer cast is unchecked, so the pointer must really point at this native type.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Abrechnungsdatum*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        /// <summary>
        /// Each half passes its own disposed flag together with its DisposeBaseTypes and
        /// FreeAllRegisteredPChars methods, and drops the bool that Release returns.
        /// </summary>
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class AddIncorrectInfoWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_AddIncorrectInfo*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        /// <summary>
        /// The halves use DestroyNativeInstance, ReleaseNativeInstance or Dispose__PlusMKDispatch
        /// as the method name; the body is the same Release call in each.
        /// </summary>
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class AenderungsquelleNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Aenderungsquelle*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class AsfPseudoAttrNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::MDT_Ausfallschluessel.ASF_PseudoAttr*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KanzleiWrapper
    {
        /// <summary>
        /// KanzleiWrapper keeps an IntPtr field, so it needs no cast and no unsafe context; the
        /// same holds for the other halves that assign nativeInst directly.
        /// </summary>
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class PersistenteAggregateWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class ProtokollPersistenteAggregateWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class BeraternummerNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Beraternummer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class BetriebsnameNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Betriebsname*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class CdlcielAddAggHandleInitInfoNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::CDLCIEL_AddAggHandleInitInfo*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class CdlcielAttributeInfoNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::CDLCIEL_AttributeInfo*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class CdlcielExportOptionsNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::CDLCIEL_ExportOptions*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class CdlcielHandleAggHandleNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::CDLCIEL_HandleAggHandle*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class CdlcielResultsetFilterNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::CDLCIEL_ResultsetFilter*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class CielAttributeInfoListNativeBase
    {
        /// <summary>
        /// Here and in the owner-set halves the typed field is a handle type (PtrListHandle,
        /// ValueHandle, RecordHandle, LinkHandle) rather than a type named after the wrapper; the
        /// cast only changes the pointer's static type.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::PtrListHandle*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class ConnectionUpdateInfoWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_ConnectionUpdateInfo*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class Data4NewMaBaseWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_Data4NewMABase*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class Data4NewMaWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_Data4NewMA*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class Data4NewMdtBaseWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_Data4NewMDTBase*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class Data4NewMdtWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_Data4NewMDT*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class DatumNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Datum*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class DTLongWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (DTLong*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class DTStringWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (DTString*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class DTDateWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (DTDate*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class DTDecimalWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (DTDecimal*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class OMUniqueIdWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (OMUniqueId*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class OMObjectIdWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (OMObjectId*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class OMDBKeyWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (OMDBKey*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class OMSortOrderWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (OMSortOrder*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class OMTransactionWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (OMTransaction*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class BezeichnungWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Bezeichnung*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class NationalitaetskennzeichenWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Nationalitaetskennzeichen*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class ShortNumberTwoWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Nummer_2*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class ShortNumberThreeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Nummer_3*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class SchalterWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Schalter*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class TextLangWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Text_lang*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class NationalitaetWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Nationalitaet*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class GeburtsdatumNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Geburtsdatum*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class GeneralMetaSupplementWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDlGeneralMetaSupplement*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class HandleAggHandleWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CIEL_HandleAggHandle_Festbe_abzug*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class HistVersicherungsnummerNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::Hist_Versicherungsnummer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class HistoricFieldsNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Historische_Felder*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KennzeichenNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Kennzeichen*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KostenrechnungWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Kostenrechnung*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KostenstelleOwnerSetWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (ValueHandle*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KostenstelleWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Kostenstelle*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KostenstellennrNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Kostenstellennr*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KostentraegerOwnerSetWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (RecordHandle*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KostentraegerWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Kostentraeger*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class KostentraegernrNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Kostentraegernr*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class CDlStimMetaSupplementWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaAttributeNavigatorWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaConnectionAttributeWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaGroupWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaGroupNavigatorWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaKeySegmentWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaPersaggWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MainServiceWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_MainService*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MandantWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Mandant*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MandantennummerNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Mandantennummer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MandantenuebersichtWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MdtAusfallschluesselNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::MDT_Ausfallschluessel*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MeliMessageWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (MELIMessage*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MitarbeiterAllgemeinNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::Mitarbeiter_Allgemein*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MitarbeiterNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::Mitarbeiter*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class MitarbeiterOwnerSetWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (LinkHandle*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class NachnamenNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Nachnamen*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class OMTypedOwnerSetMandantenuebersichtWrapper
    {
        protected override void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class OutputFormatWrapperBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (TLOutputFormat*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        /// <summary>
        /// CreateInstance below boxes the format type and stores it as the native object's state.
        /// Any value, including 6 or eInvalide, is passed on unchanged. The returned wrapper owns
        /// the object, so disposing it releases the object.
        /// </summary>
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }

        /// <summary>An output format of the given type.</summary>
        public static TL.TLOutputFormat CreateInstance(TL.TLOutputFormat.EOutputFormatType formatType) { return NativeLifecycle.CreateInstance<TL.TLOutputFormat>(formatType); }
    }

    public partial class PersonalnummerNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Personalnummer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class PersonennameNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::Personenname*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StammdatenProtOBHookNativeBase
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (global::CDlPsStammdatenProtOBHook*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaAttributeNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (StimMetaAttribute*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StimMetaSpecialAttributeNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (StimMetaSpecialAttribute*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class StrResultsetFilterWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_StrResultsetFilter*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class SvNummerNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (SV_Nummer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class UpdateInfoWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (CDLCIEL_UpdateInfo*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void DestroyNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class VorUndNachnameNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Vor_und_Nachname*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class VornamenNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.Vornamen*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class WahrheitNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Wahrheit*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class WoorServerWrapperBase
    {
        /// <summary>
        /// WOORServer.CreateInstance binds its native object to a plain new object(), so that state
        /// carries no data. The WOORServer class derives from this half.
        /// </summary>
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (WOORServer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class ZifferNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Ziffer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void Dispose__PlusMKDispatch() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class ZmsdMdtnameNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.ZMSD_MDTname*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }

    public partial class ZmsdNummerNativeWrapper
    {
        protected override unsafe void SetWrappedNativeInstance(IntPtr nativeInst) { nativeInstance = (Torderel.Pws.Lug.Wrap.ZMSD_Nummer*)nativeInst; NativeLifecycle.Attach(this, nativeInst); }
        private void ReleaseNativeInstance() { NativeLifecycle.Release(this, ref disposed, DisposeBaseTypes, FreeAllRegisteredPChars); }
    }
}

namespace Torderel.Pws.Lug.Wrap.PS
{
    public partial class CDlPsStammdatenProtOBHook
    {
        /// <summary>Opens the master-data change log for the mask; the hook stays open until it is disposed.</summary>
        public static CDlPsStammdatenProtOBHook CreateInstance(Int32 maskId, Int32 indexPp, [MarshalAs(UnmanagedType.U1)] Boolean flag)
        {
            // The three arguments are packed into one Tuple that becomes the native object's
            // state. The returned hook owns its native object, so disposing it releases that
            // object.
            return NativeLifecycle.CreateInstance<CDlPsStammdatenProtOBHook>(Tuple.Create(maskId, indexPp, flag));
        }

        /// <summary>Opens the master-data change log for changes of the given source.</summary>
        public static CDlPsStammdatenProtOBHook CreateInstance(DT.Aenderungsquelle changeSource)
        {
            // A null changeSource throws NullReferenceException here. The new object is bound to
            // the state object read from the change source's native object, not to the
            // change-source wrapper itself.
            return NativeLifecycle.CreateInstance<CDlPsStammdatenProtOBHook>(NativeHeap.Get<object>(changeSource.GetWrappedNativeInstance()));
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MdtAusfallschluesselNativeBase
    {
        /// <summary>
        /// The absence keys of the open data path as pseudo attributes: a native record per key
        /// holding the address of its abbreviation at 0 (the text follows the record) and
        /// ZusatzangabenKrank at 48. The engine owns the records, so they outlive the wrappers.
        /// </summary>
        public static unsafe ICollection<PS.MDT_Ausfallschluessel.ASF_PseudoAttr> GetArrPseudoAttr()
        {
            // A fresh list is built on each call, and it stays empty when the store holds no
            // record of the class.
            var result = new List<PS.MDT_Ausfallschluessel.ASF_PseudoAttr>();
            // The class id comes from the metadata, looked up by aggregate name, and selects the
            // records below.
            int classId = Engine.Meta.Metadata.FindPersAgg("MDT_Ausfallschluessel").ClassId;
            // Scans all records of the store and keeps those of the class, in the store's order;
            // each match gets its own native record and wrapper.
            foreach (Engine.Store.Record record in Engine.Store.DataStore.Records.Where(r => r.ClassId == classId))
            {
                // TryGetValue leaves the variable null when the record lacks the key; the same
                // holds for ZusatzangabenKrank on the next line.
                record.Values.TryGetValue("Ausfallschluessel", out string kuerzel);
                record.Values.TryGetValue("ZusatzangabenKrank", out string krank);
                // A missing abbreviation becomes empty, which gives the smallest record: 56 + 2 =
                // 58 bytes.
                kuerzel = kuerzel ?? string.Empty;
                // The size is 56 header bytes followed by the abbreviation in UTF-16, with room
                // for one more char. For "AB": 56 + 2 * 3 = 62 bytes, with the text at bytes 56 to
                // 59 and the spare char at 60 to 61. The record id is the state bound to the
                // pointer.
                IntPtr native = NativeHeap.Allocate(record.Id, 56 + 2 * (kuerzel.Length + 1), true);
                // Copies the chars to offset 56. The next two statements store the text's address
                // at offset 0 and ZusatzangabenKrank as an int at offset 48. "7" gives 7, while
                // null or non-numeric text gives 0 because TryParse fails.
                kuerzel.AsSpan().CopyTo(new Span<char>((byte*)native + 56, kuerzel.Length));
                *(char**)native = (char*)((byte*)native + 56);
                *(int*)((byte*)native + 48) = int.TryParse(krank, out int value) ? value : 0;
                // The record is wrapped with false, so disposing the returned wrapper leaves it
                // allocated.
                result.Add(NativeLifecycle.Wrap<PS.MDT_Ausfallschluessel.ASF_PseudoAttr>(native, false));
            }
            // Callers get the list as an ICollection whose count equals the number of matching
            // records.
            return result;
        }
    }
}
