namespace Valravia.Task.Team.Entity
{
    /// <summary>
    /// One work item linked to a recorded shelveset; WorkItemId -1 where it has none.
    /// </summary>
    public class WorkItemInfo
    {
        public int Id { get; set; }

        public int ShelvesetId { get; set; }

        public int WorkItemId { get; set; }

        public string Title { get; set; }
    }
}
