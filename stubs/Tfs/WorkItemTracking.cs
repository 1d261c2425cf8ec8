// Stand-in for the TFS client API's Microsoft.TeamFoundation.WorkItemTracking.Client: a work item
// is a workitem element of the collection file. Only the members that the shelveset finder calls.
namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    /// <summary>
    /// A work item linked to a shelveset.
    /// </summary>
    public class WorkItem
    {
        public int Id { get; internal set; }
        public string Title { get; internal set; }
    }
}
