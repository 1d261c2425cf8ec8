using System.ComponentModel.DataAnnotations;

namespace Valravia.Task.Team.Entity
{
    /// <summary>
    /// A member of staff; a reviewer or owner is matched by any of the names.
    /// </summary>
    public class Employee
    {
        /// <summary>
        /// The account name, as in DOMAIN\alias.
        /// </summary>
        [Key]
        public string Alias { get; set; }

        public string Name { get; set; }

        public string EnglishName { get; set; }

        public string Pinyin { get; set; }

        public string Email { get; set; }
    }
}
