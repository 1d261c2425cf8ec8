/*
 * Lets tests read and write the listed properties of the Email entity by forwarding each get and
 * set through reflection to a wrapped instance. The static PrivateType resolves the type once, and
 * AttachShadow or the constructor binds a PrivateObject. Each accessor then calls the matching
 * get_ or set_ method by name with an exact parameter-type list. Getters cast the returned object
 * back to the property's type, so values keep their types on both sides.
 */
namespace Valravia.Task.Common.Entity
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration;
    
    
    [ShadowingAttribute("Valravia.Task.Common.Entity.Email")]
    public class Email_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static Email_Accessor()
        {
            // Resolved once, before the first static or instance use of this class; a load failure
            // here makes every later use throw TypeInitializationException.
            m_privateType = new PrivateType("Valravia.Task.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.Task.Common.Entity.Email");
        }
        
        public Email_Accessor(PrivateObject target) : 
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
        
        /// <summary>
        /// Views an Email object obtained elsewhere through this accessor; the cached PrivateType
        /// tells PrivateObject which type's members to look up.
        /// </summary>
        public static Email_Accessor AttachShadow(object target)
        {
            return new Email_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("EmailId")]
        public int EmailId
        {
            [ShadowingAttribute("get_EmailId@0")]
            get
            {
                // The boxed result is unboxed straight to int, so the target getter must return
                // exactly an int; a boxed long would throw InvalidCastException and a null would
                // throw NullReferenceException.
                return ((int)(m_privateObject.Invoke("get_EmailId", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_EmailId@1")]
            set
            {
                // The Type array selects set_EmailId(int); the value is boxed into the object
                // array for the call.
                m_privateObject.Invoke("set_EmailId", new Type[] {
                            typeof(int)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("CreatedTime")]
        public DateTime CreatedTime
        {
            [ShadowingAttribute("get_CreatedTime@0")]
            get
            {
                // DateTime is a value type, so the cast unboxes a copy; changing that copy does
                // not touch the entity until it is assigned back through the setter.
                return ((System.DateTime)(m_privateObject.Invoke("get_CreatedTime", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_CreatedTime@1")]
            set
            {
                m_privateObject.Invoke("set_CreatedTime", new Type[] {
                            typeof(System.DateTime)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("From")]
        public string From
        {
            [ShadowingAttribute("get_From@0")]
            get
            {
                // Strings come back by reference with a plain cast, so a null From is returned as
                // null rather than throwing, unlike the value-type getters.
                return ((string)(m_privateObject.Invoke("get_From", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_From@1")]
            set
            {
                // The explicit type list lets the lookup succeed even when value is null, since a
                // null argument carries no type of its own.
                m_privateObject.Invoke("set_From", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("To")]
        public string To
        {
            [ShadowingAttribute("get_To@0")]
            get
            {
                return ((string)(m_privateObject.Invoke("get_To", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_To@1")]
            set
            {
                m_privateObject.Invoke("set_To", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("Cc")]
        public string Cc
        {
            [ShadowingAttribute("get_Cc@0")]
            get
            {
                // Cc, like To, Bcc and ReplyTo, is a single string here, and the accessor passes
                // it through unchanged in both directions.
                return ((string)(m_privateObject.Invoke("get_Cc", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_Cc@1")]
            set
            {
                m_privateObject.Invoke("set_Cc", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("Bcc")]
        public string Bcc
        {
            [ShadowingAttribute("get_Bcc@0")]
            get
            {
                return ((string)(m_privateObject.Invoke("get_Bcc", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_Bcc@1")]
            set
            {
                m_privateObject.Invoke("set_Bcc", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("ReplyTo")]
        public string ReplyTo
        {
            [ShadowingAttribute("get_ReplyTo@0")]
            get
            {
                return ((string)(m_privateObject.Invoke("get_ReplyTo", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_ReplyTo@1")]
            set
            {
                m_privateObject.Invoke("set_ReplyTo", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("Subject")]
        public string Subject
        {
            [ShadowingAttribute("get_Subject@0")]
            get
            {
                return ((string)(m_privateObject.Invoke("get_Subject", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_Subject@1")]
            set
            {
                m_privateObject.Invoke("set_Subject", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("Body")]
        public string Body
        {
            [ShadowingAttribute("get_Body@0")]
            get
            {
                return ((string)(m_privateObject.Invoke("get_Body", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_Body@1")]
            set
            {
                m_privateObject.Invoke("set_Body", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("IsSent")]
        public bool IsSent
        {
            [ShadowingAttribute("get_IsSent@0")]
            get
            {
                return ((bool)(m_privateObject.Invoke("get_IsSent", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_IsSent@1")]
            set
            {
                m_privateObject.Invoke("set_IsSent", new Type[] {
                            typeof(bool)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("Priority")]
        public int Priority
        {
            [ShadowingAttribute("get_Priority@0")]
            get
            {
                // Priority is an int on the entity, whereas SmtpHelper's longer SendEmail overload
                // takes a MailPriority; no mapping between the two happens in this class.
                return ((int)(m_privateObject.Invoke("get_Priority", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_Priority@1")]
            set
            {
                m_privateObject.Invoke("set_Priority", new Type[] {
                            typeof(int)}, new object[] {
                            value});
            }
        }
        
        [ShadowingAttribute("SentTime")]
        public DateTime? SentTime
        {
            [ShadowingAttribute("get_SentTime@0")]
            get
            {
                // Casting to Nullable<DateTime> turns a null return into a SentTime with no value
                // instead of throwing, and a boxed DateTime unboxes into the nullable directly.
                return ((System.Nullable<System.DateTime>)(m_privateObject.Invoke("get_SentTime", new Type[0], new object[0])));
            }
            [ShadowingAttribute("set_SentTime@1")]
            set
            {
                // A SentTime with no value boxes to null, and the explicit Nullable<DateTime>
                // entry in the type list still picks set_SentTime.
                m_privateObject.Invoke("set_SentTime", new Type[] {
                            typeof(System.Nullable<System.DateTime>)}, new object[] {
                            value});
            }
        }
    }
}
