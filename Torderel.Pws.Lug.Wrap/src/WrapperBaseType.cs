/*
 * Provides the base for managed wrappers of native objects and a process-wide registry that maps a
 * type name and a native pointer to the one wrapper for it, guarded by a single static mutex. Each
 * wrapper joins the current thread's WrapperLifetimeManager as it is constructed, records whether
 * it owns the native object, and tracks the ANSI string copies it made for native calls so they
 * can be freed one at a time or all together. GetOrCreateWrapper consults the registry before
 * creating a wrapper through a non-public constructor; entries are added with RegisterWrapper and
 * removed with UnregisterWrapper.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.Wrap
{
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Security;

    /// <summary>
    /// Maps a native instance pointer to its wrapper; TypeDictionary keeps one of these per type
    /// name.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    internal class InstanceDictionary : Dictionary<IntPtr, WrapperBase>
    {
    }

    [DefaultMemberAttribute("Item")]
    internal class TypeDictionary : Dictionary<string, InstanceDictionary>
    {
    }

    public abstract class WrapperBase
    {
        /// <summary>
        /// <c>true</c> if CLR object shall take control over the wrapped native object's lifetime.
        /// The default is <c>true</c>.
        /// </summary>
        private bool manageWrappeeLifetime;

        /// <summary>
        /// A list of all pChar pointers allocated by <see cref="AllocateAndRegisterPChar"/>.
        /// </summary>
        private IList<IntPtr> pCharList;

        /// <summary>
        /// Depending on the type of the encapsulated wrappee this method returns a pointer
        /// to the internal implementation of a native. This pointer is needed for native
        /// method invocations.
        /// </summary>
        public abstract IntPtr GetWrappedNativeInstance();

        /// <summary>
        /// Sets the instance pointer of the encapsulated wrappee.
        /// </summary>
        protected abstract void SetWrappedNativeInstance(IntPtr nativeInst);

        /// <summary>
        /// Enables user to manage the encapsulated wrappee's lifetime. Useful when native wrappers of
        /// the enclosing wrapper wants to 'Delete' the wrappee explicitly. In this case
        /// the CLR must not 'Dispose' (free) the wrappee's remain because it would cause
        /// invalidated memory access.
        /// Default the constructor is setting lifetime management on!
        /// </summary>
        public void ManageWrappeeLifetime([MarshalAs(UnmanagedType.U1)]bool doManageWrappeeLifetime)
        {
            manageWrappeeLifetime = doManageWrappeeLifetime;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsManagingWrappeeLifetime()
        {
            return manageWrappeeLifetime;
        }

        protected WrapperBase()
        {
            // Every wrapper instance shall manage it's wrappee's lifetime by default.
            // Otherwise the user must call ManageWrappeeLifetime(false) from within a
            // wrapper's constructor.
            manageWrappeeLifetime = true;
            pCharList = new List<IntPtr>();

            // Runs before the derived constructor bodies, so the manager holds the instance before
            // it is fully built.
            WrapperLifetimeManager.Collect(this);
        }

        protected virtual void DisposeBaseTypes()
        {
        }

        /// <summary>
        /// Returns an instance of the wrapper which is meant to encapsulate a native
        /// wrappee given by an argument. If an instance allready exists the same
        /// instance gets returned; otherwise a new instance is created. Additionally
        /// the lifetime management control flag for the wrapper instance will be set.
        /// </summary>
        /// <typeparam name="TWrapper"></typeparam>
        protected static TWrapper GetOrCreateWrapper<
                TWrapper>(string typeName,
                          IntPtr nativeInst,
                          [MarshalAs(UnmanagedType.U1)]bool manageWrappeeLifetime)
                where TWrapper : WrapperBase
        {
            // This procedure is meant to be used for native instances only (non-null)
            WrapperBase wrapper = GetRegisteredWrapper(typeName, nativeInst); // can be null
            // This method does not call RegisterWrapper, so later lookups find the new wrapper
            // only once it has been registered; an existing wrapper is returned with its ownership
            // flag unchanged.
            if (wrapper == null)
            {
                // Must set instance pointer at once - otherwise method invocations
                // may trigger recursion resulting into duplicated wrappee instances.
                wrapper = (TWrapper)(Activator.CreateInstance(typeof(TWrapper), true));
                wrapper.SetWrappedNativeInstance(nativeInst);
                wrapper.manageWrappeeLifetime = manageWrappeeLifetime;
            }
            return (TWrapper)wrapper;
        }

        /// <summary>
        /// Maintains a registry of all native instances which had been wrapped by
        /// wrapper instances. Registers the wrapper for the native instance of the
        /// given type name; only one wrapper per native instance is allowed.
        /// </summary>
        protected static void RegisterWrapper(string typeName, IntPtr nativeInst, WrapperBase wrapper)
        {
            typeDictionaryMutex.WaitOne();
            try 
            {
                var instanceDictionary = GetInstanceDictionary(typeName);
                if (instanceDictionary.ContainsKey(nativeInst))
                {
                    // Rejecting the duplicate matters because the indexer assignment below would
                    // otherwise replace the registered wrapper without notice.
                    throw new Exception("Multiple CLR wrappers for one native instance not allowed!");
                }
                instanceDictionary[nativeInst] = wrapper;
            }
            finally 
            {
                typeDictionaryMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Removes an entry from the native wrapper registry.
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="nativeInst"></param>
        protected static void UnregisterWrapper(string typeName, IntPtr nativeInst)
        {
            typeDictionaryMutex.WaitOne();
            try 
            {
                var instanceDictionary = GetInstanceDictionary(typeName);
                // Removing an absent pointer does nothing, and an unknown type name leaves an
                // empty dictionary behind.
                instanceDictionary.Remove(nativeInst);
            }
            finally 
            {
                typeDictionaryMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Method returns an existing wrapper encapsulating a native wrappee within
        /// the current CLR domain or <c>null</c>.
        /// </summary>
        /// <param name="nativeInst"></param>
        /// <returns></returns>
        protected static WrapperBase GetRegisteredWrapper(string typeName, IntPtr nativeInst)
        {
            WrapperBase wrapper = null;

            typeDictionaryMutex.WaitOne();
            try
            {
                var instanceDictionary = GetInstanceDictionary(typeName);
                if (!instanceDictionary.TryGetValue(nativeInst, out wrapper))
                {
                    wrapper = null;
                }
            }
            finally 
            {
                typeDictionaryMutex.ReleaseMutex();
            }
            return wrapper;
        }


        /// <summary>
        /// Allocates the <c>pChar</c> copy of a string which is meant to be passed to
        /// native code as function argument. It adds the pointer to a list of registered
        /// (allocated) pointers per wrapper instance.
        /// </summary>
        protected IntPtr AllocateAndRegisterPChar(string value)
        {
            // A null string becomes a zero pointer that is not registered, so FreeRegisteredPChar
            // later returns false for it.
            if (Object.ReferenceEquals(value, null))
            {
                IntPtr nullPtr = new IntPtr(0);
                return nullPtr;
            }

            IntPtr pCharPtr = Marshal.StringToHGlobalAnsi(value);
            pCharList.Add(pCharPtr);
            return pCharPtr;
        }

        /// <summary>
        /// Releases a pChar pointer that was registered by
        /// <see cref="AllocateAndRegisterPChar"/>.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool FreeRegisteredPChar(IntPtr ptr)
        {
            if (ptr.ToPointer() == null)
            {
                return false;
            }

            // Only pointers in this wrapper's list are freed; a pointer it did not allocate
            // returns false and is left untouched.
            bool deallocated = pCharList.Remove(ptr);
            if (deallocated)
            {
                Marshal.FreeHGlobal(ptr);
            }
            return deallocated;
        }

        /// <summary>
        /// Frees all pointers that have not been released while the wrapper
        /// instance was in use.
        /// </summary>
        protected void FreeAllRegisteredPChars()
        {
            foreach (IntPtr ptr in pCharList)
            {
                Marshal.FreeHGlobal(ptr);
            }
            // Clearing the list keeps a second call from freeing the same blocks again.
            pCharList.Clear();
        }

        /// <summary>
        /// Internal mutex to lock access to the typeDictionary.
        /// </summary>
        private static Mutex typeDictionaryMutex = new Mutex();

        /// <summary>
        /// Dictionary containing dictionaries indexed by classname.
        /// </summary>
        private static TypeDictionary typeDictionary = new TypeDictionary();

        /// <summary>
        /// Figure out the type of concrete wrapper instance based on the typeName and return the
        /// instance dictionary for that type, creating one if it doesn't already exist.
        /// </summary>
        private static InstanceDictionary GetInstanceDictionary(string typeName)
        {
            // Takes no lock itself, so callers must hold typeDictionaryMutex; even a plain lookup
            // adds an empty dictionary for a new type name.
            InstanceDictionary instanceDictionary = null;
            if (!typeDictionary.TryGetValue(typeName, out instanceDictionary))
            {
                instanceDictionary = new InstanceDictionary();
                typeDictionary[typeName] = instanceDictionary; 
            }

            return instanceDictionary;
        }
    }
}
