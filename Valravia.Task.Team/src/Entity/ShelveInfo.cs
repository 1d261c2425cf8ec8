using System;
using System.ComponentModel.DataAnnotations;

namespace Valravia.Task.Team.Entity
{
    /// <summary>
    /// A shelveset recorded by the finder, with its review state.
    /// </summary>
    public class ShelveInfo
    {
        [Key]
        public int ShelvesetId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The owner's TFS name, e.g. DOMAIN\alias.
        /// </summary>
        public string Owner { get; set; }

        public DateTime CreateTime { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// The "Code Reviewer" check-in note; the notifier replaces it with the reviewer's English
        /// name.
        /// </summary>
        public string CodeReviewer { get; set; }

        public bool IsApproved { get; set; }

        /// <summary>
        /// The reviewer's comment.
        /// </summary>
        public string ApplyComment { get; set; }

        /// <summary>
        /// The review request has been handled by the notifier.
        /// </summary>
        public bool IsCheck { get; set; }

        /// <summary>
        /// The reviewer has approved or rejected it.
        /// </summary>
        public bool IsApproverCheck { get; set; }

        public bool IsAlreadyCheckin { get; set; }

        public bool IsNeedFeedBackToAapplicant { get; set; }

        public bool IsAlreadyFeedBackToAapplicant { get; set; }

        public DateTime AddToSQLTime { get; set; }
    }
}
