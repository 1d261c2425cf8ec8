namespace Valravia.Task.Team.Entity
{
    /// <summary>
    /// One pending change of a recorded shelveset.
    /// </summary>
    public class ChangesetInfo
    {
        public int Id { get; set; }

        public int ShelvesetId { get; set; }

        public string FileName { get; set; }

        public string ChangeType { get; set; }

        public string LocalOrServerFolder { get; set; }
    }
}
