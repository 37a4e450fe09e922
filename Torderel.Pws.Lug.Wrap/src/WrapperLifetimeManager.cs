/*
 * Tracks the wrappers created on each thread so they can be disposed together. Constructing a
 * WrapperLifetimeManager pushes it onto the current thread's stack, and every WrapperBase
 * constructed while it is topmost is collected into it, newest first. Disposing it pops it (it
 * must be topmost on that same thread), disposes the collected instances in reverse creation
 * order, then runs the optional callback. Managers must therefore be disposed in the reverse order
 * of their creation, as with nested using blocks.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// List of <see cref="WrapperLifetimeManager"/> meant to manage the lifetime of
    /// the wrapper itself and all encapsulated wrappers inside.
    /// </summary>
    /// <remarks>
    /// The lifetime manager stack is thread dependent.
    /// </remarks>
    public class WrapperLifetimeManager : IDisposable
    {
        /// <summary>
        /// The disposed flag for this lifetime manager instance, see
        /// <see cref="Dispose()"/> for details.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The list of <see cref="WrapperBase"/> instances the lifetime of which is
        /// controlled and managed by this lifetime manager instance.
        /// </summary>
        private List<WrapperBase> managedInstances;

        /// <summary>
        /// The delegate method called after what's inside of the lifetime manager instance
        /// got disposed.
        /// </summary>
        private Action shutdownCallback;

        /// <summary>
        /// Constructor.
        /// </summary>
        public WrapperLifetimeManager(Action cleanupAction)
            : this()
        {
            // this() has already pushed the manager, so the finally disposes it, popping it off
            // the stack, whenever construction does not reach the end.
            bool lConstructed = false;
            try
            {
                shutdownCallback = cleanupAction;
                lConstructed = true;
            }
            finally
            {
                if (lConstructed == false)
                {
                    Dispose();
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public WrapperLifetimeManager()
        {
            managedInstances = new List<WrapperBase>();
            disposed = false;

            // The manager goes onto the stack in the constructor, so wrappers created right after
            // construction are collected into it.
            ManagerStack.Add(this);
        }

        /// <summary>
        /// Internal dispose pattern.
        /// </summary>
        private void InternalDispose()
        {
            DisposeCore();
        }

        /// <summary>
        /// Removes this lifetime manager from the stack of the current thread, disposes
        /// the managed instances and calls the shutdown callback.
        /// </summary>
        private void DisposeCore()
        {
            // A second Dispose does nothing. If Pop throws because another manager is still on
            // top, disposed stays false, so disposing again once the inner managers are gone still
            // works.
            if (disposed == false)
            {
                // Popping first means wrappers created while the instances are being disposed are
                // collected by the next manager down, not by this one.
                Pop(this);
                disposed = true;

                DisposeManagedInstances();
                if (shutdownCallback != null)
                {
                    shutdownCallback();
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is ignored; explicit disposal and any other call take the same path.
            DisposeCore();
        }

        public void Dispose()
        {
            // Call the virtual dispose pattern.
            Dispose(true);
            // GC: no need to call the finalizer as cleanup has been done explicitly
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lifetime manager stack of the current thread.
        /// </summary>
        [ThreadStatic]
        private static List<WrapperLifetimeManager> managerStack = null;

        /// <summary>
        /// Call this only from within constructors of <see cref="WrapperBase"/> classes!
        /// Collects instantiated wrappers one by one into a list within a all-wrappers-per-thread lifetime
        /// manager instance (the top one of the stack).
        /// </summary>
        /// <param name="instance"></param>
        public static void Collect(WrapperBase instance)
        {
            // The WrapperLifetimeManager stack may be empty.
            if (ManagerStack.Count > 0)
            {
                // Inserting at the front keeps the newest wrapper first: A then B gives [B, A], so
                // B is disposed before A. With an empty stack the wrapper is tracked by no
                // manager.
                ManagerStack[ManagerStack.Count - 1].managedInstances.Insert(0, instance);
            }
        }

        /// <summary>
        /// Gets the lifetime manager stack of the current thread.
        /// </summary>
        /// <returns>The stack of WrapperLifetimeManager instances.</returns>
        private static List<WrapperLifetimeManager> ManagerStack
        {
            get
            {
                // Each thread sees its own field starting at null, so the list is created on first
                // use per thread.
                if (managerStack == null)
                {
                    managerStack = new List<WrapperLifetimeManager>();
                }

                return managerStack;
            }
        }

        /// <summary>
        /// Pushes a WrapperLifetimeManager instance onto the lifetime manager stack of
        /// the current thread. So newly instantiated wrappers will be added to the
        /// managed instances list of the pushed WrapperLifetimeManager.
        /// </summary>
        private static void Push(WrapperLifetimeManager manager)
        {
            ManagerStack.Add(manager);
        }

        /// <summary>
        /// Pops a WrapperLifetimeManager instance from the lifetime manager stack of
        /// the current thread and removes it from the stack.
        /// </summary>
        private static void Pop(WrapperLifetimeManager manager)
        {
            if (ManagerStack.Count == 0)
            {
                throw new InvalidOperationException("Cannot dispose unknown WrapperLifetimeManager instance");
            }
            // Only the topmost manager may be removed; disposing an outer manager while an inner
            // one is still active throws.
            if (Object.ReferenceEquals(ManagerStack[ManagerStack.Count - 1], manager) == false)
            {
                throw new InvalidOperationException("Cannot dispose other then topmost WrapperLifetimeManager instance");
            }

            ManagerStack.RemoveAt(ManagerStack.Count - 1);
        }

        /// <summary>
        /// Registers an instance with this lifetime manager in order to get disposed
        /// when the lifetime manager goes out of scope.
        /// </summary>
        /// <param name="instance">Object to be added to the dispose list</param>
        private void CollectOnDispose(WrapperBase instance)
        {
            managedInstances.Insert(0, instance);
        }

        /// <summary>
        /// Disposes all managed instances collected by this lifetime manager.
        /// </summary>
        private void DisposeManagedInstances()
        {
            foreach (var instance in managedInstances)
            {
                // Instances that do not implement IDisposable are skipped; if one Dispose throws,
                // the instances after it are not disposed and the list is not cleared.
                IDisposable disposable = instance as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            managedInstances.Clear();
        }
    }
}
