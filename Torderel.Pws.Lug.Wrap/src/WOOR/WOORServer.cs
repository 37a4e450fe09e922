/*
 * Adds two entry points to the WOORServer wrapper: one stores a root work item in a global before
 * creating the server, and one initialises a thread with the second argument fixed to true. The
 * other members forward to the engine's session: global and per-thread start and end, and the
 * data path, a folder holding one client database.
 */
namespace Torderel.Pws.Lug.Wrap.WOOR
{
    using System.Runtime.InteropServices;
    using Torderel.Pws.Lug.Engine;

    /// <summary>
    /// Klasse WOORServer datatype WOORServer
    /// </summary>
    public partial class WOORServer : WoorServerWrapperBase
    {
        public static WOORServer CreateInstance(global::Torderel.Framework.WorkItemModel.WorkItem rootWorkItem)
        {
            // Assigned before CreateInstance() runs, so the value is already set during creation.
            global::Torderel.Pws.Lug.Cnet.DflApplication.GlobalRootWorkItem = rootWorkItem;
            return CreateInstance();
        }

        protected WOORServer()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitializeThread(out string errorText)
        {
            errorText = null;
            return InitializeThread(ref errorText, true);
        }

        /// <summary>Creates the server; it forwards to the engine's session, which is one per process.</summary>
        public static WOORServer CreateInstance()
        {
            return NativeLifecycle.CreateInstance<WOORServer>(new object());
        }

        /// <summary>Starts the engine (loads the metadata); on failure errorText gets the reason.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitializeGlobal(ref string errorText)
        {
            return Passed(Session.InitializeGlobal(out string text), text, ref errorText);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeinitializeGlobal(ref string errorText)
        {
            return Passed(Session.DeinitializeGlobal(out string text), text, ref errorText);
        }

        /// <summary>Starts the engine on the calling thread; the stand-in has nothing that the flag changes.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitializeThread(ref string errorText, [MarshalAs(UnmanagedType.U1)] bool flag)
        {
            return Passed(Session.InitializeThread(out string text), text, ref errorText);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeinitializeThread(out string errorText)
        {
            return Session.DeinitializeThread(out errorText);
        }

        /// <summary>Opens the client database in the folder dataPath and makes it the active data path.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OpenDataPath(ref string errorText, string dataPath)
        {
            return Passed(Session.OpenDataPath(dataPath, out string text), text, ref errorText);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CloseDataPath(out string errorText)
        {
            return Session.CloseDataPath(out errorText);
        }

        /// <summary>The folder opened last (it stays active after it is closed); false if none was opened.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetActiveDataPath(out string errorText, out string dataPath)
        {
            dataPath = Session.ActiveDataPath;
            errorText = dataPath == null ? "No data path has been opened." : string.Empty;
            return dataPath != null;
        }

        /// <summary>A failed call writes its reason into errorText; a successful one leaves it as it was.</summary>
        private static bool Passed(bool result, string text, ref string errorText)
        {
            if (!result)
                errorText = text;
            return result;
        }
    }

}
