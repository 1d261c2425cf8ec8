namespace Valravia.Task.Team.Entity
{
    /// <summary>
    /// A named value, such as the collection's PCGuid.
    /// </summary>
    public class Constant
    {
        private Constant()
        {
        }

        public Constant(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
