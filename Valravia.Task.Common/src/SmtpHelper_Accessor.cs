/*
 * Calls SmtpHelper's two static SendEmail overloads from tests without needing an instance. Each
 * wrapper passes its arguments to InvokeStatic on the cached PrivateType, with a type list that
 * picks the overload. AttachShadow and the constructor exist as in the other accessors, but
 * neither static call uses them.
 */
namespace Valravia.Task.Common
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    [ShadowingAttribute("Valravia.Task.Common.SmtpHelper")]
    public class SmtpHelper_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;

        static SmtpHelper_Accessor()
        {
            m_privateType = new PrivateType("Valravia.Task.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.Task.Common.SmtpHelper");
        }
        
        public SmtpHelper_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static SmtpHelper_Accessor AttachShadow(object target)
        {
            return new SmtpHelper_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("SendEmail@4")]
        public static void SendEmail(string subject, string body, string from, string to)
        {
            // Four string types select the short overload; every argument, nulls included, is
            // forwarded as given.
            m_privateType.InvokeStatic("SendEmail", new Type[] {
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string)}, new object[] {
                        subject,
                        body,
                        from,
                        to});
        }
        
        /// <summary>
        /// The OptionalAttribute parameters carry no default values. A C# caller that omits them
        /// therefore passes null for each array and the zero value of MailPriority, which is
        /// MailPriority.Normal.
        /// </summary>
        [ShadowingAttribute("SendEmail@8")]
        public static void SendEmail(string subject, string body, string from, string[] to, [System.Runtime.InteropServices.OptionalAttribute] string[] cc, [System.Runtime.InteropServices.OptionalAttribute] string[] bcc, [System.Runtime.InteropServices.OptionalAttribute] string[] replyTo, [System.Runtime.InteropServices.OptionalAttribute] System.Net.Mail.MailPriority pri)
        {
            // Listing all eight types is what separates this overload from the four-argument
            // SendEmail of the same name. The to, cc, bcc and replyTo arrays reach the target as
            // the same array objects.
            m_privateType.InvokeStatic("SendEmail", new Type[] {
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string[]),
                        typeof(string[]),
                        typeof(string[]),
                        typeof(string[]),
                        typeof(System.Net.Mail.MailPriority)}, new object[] {
                        subject,
                        body,
                        from,
                        to,
                        cc,
                        bcc,
                        replyTo,
                        pri});
        }
    }
}
