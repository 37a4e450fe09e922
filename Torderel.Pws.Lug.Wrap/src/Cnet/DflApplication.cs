/*
 * The application object of the wrapper: holds the host's root work item, which WOORServer stores
 * before it creates the server.
 */
namespace Torderel.Pws.Lug.Cnet
{
    using Torderel.Framework.WorkItemModel;

    public static class DflApplication
    {
        public static WorkItem GlobalRootWorkItem { get; set; }
    }
}
