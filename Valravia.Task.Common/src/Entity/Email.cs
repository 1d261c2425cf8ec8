using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Mail;

namespace Valravia.Task.Common.Entity
{
    /// <summary>
    /// 邮件内容
    /// </summary>
    class Email
    {
        /// <summary>
        /// Id
        /// </summary>
        [Key]
        public int EmailId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Required]
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// 邮件发送人
        /// </summary>
        [Required]
        [StringLength(50)]
        public string From { get; set; }

        /// <summary>
        /// 邮件接收人，多个人以分号间隔
        /// </summary>
        [Description("邮件接收人，多个人以分号间隔")]
        [Required]
        [StringLength(2500)]
        public string To { get; set; }

        /// <summary>
        /// 邮件抄送人，多个人以分号间隔
        /// </summary>
        [Description("邮件抄送人，多个人以分号间隔")]
        [StringLength(2500)]
        public string Cc { get; set; }

        /// <summary>
        /// 邮件暗送人，多个人以分号间隔
        /// </summary>
        [Description("邮件暗送人，多个人以分号间隔")]
        [StringLength(2500)]
        public string Bcc { get; set; }

        /// <summary>
        /// 邮件回复人，多个人以分号间隔
        /// </summary>
        [Description("邮件回复人，多个人以分号间隔")]
        [StringLength(2500)]
        public string ReplyTo { get; set; }

        /// <summary>
        /// 邮件主题
        /// </summary>
        [Required]
        [StringLength(250)]
        public string Subject { get; set; }

        /// <summary>
        /// 邮件内容，可以包含html
        /// </summary>
        [Required]
        [StringLength(5000)]
        public string Body { get; set; }

        /// <summary>
        /// 是否已经发送
        /// </summary>
        [Required]
        [DefaultValue(false)]
        public bool IsSent { get; set; }

        /// <summary>
        /// 邮件优先级
        /// </summary>
        [Required]
        [DefaultValue(MailPriority.Normal)]
        public int Priority { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime? SentTime { get; set; }
    }
}
