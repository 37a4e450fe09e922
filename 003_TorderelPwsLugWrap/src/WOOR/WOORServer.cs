/*
 * Adds two entry points to the WOORServer wrapper: one stores a root work item in a global before
 * creating the server, and one initialises a thread with the second argument fixed to true.
 */
namespace Torderel.Pws.Lug.Wrap.WOOR
{
    using System.Runtime.InteropServices;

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
            return InitializeThread(out errorText, true);
        }
    }

}
