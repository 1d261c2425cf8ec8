/*
 * One stored log row: a key, a required timestamp, a verb of at most 10 characters, a task name of
 * at most 50, a required message and optional exception text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Valravia.Logger.Entity
{
    class Log
    {
        [Key]
        public int LogId { get; set; }

        [Required]
        public DateTime CreatedTime { get; set; }

        [Required]
        [StringLength(10)]
        public string Verb { get; set; }

        [Required]
        [StringLength(50)]
        public string TaskName { get; set; }

        [Required]
        public string Message { get; set; }

        public string Exception { get; set; }
    }
}
