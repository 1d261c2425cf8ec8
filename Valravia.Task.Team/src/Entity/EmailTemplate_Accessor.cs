/*
 * Gives test code reflective read and write access to every property of a
 * Valravia.Task.Team.Entity.EmailTemplate object, whatever their visibility. The static
 * constructor resolves the type once into m_privateType. A wrapper is built either from a ready
 * PrivateObject or through AttachShadow on a live template. Each property then calls the target's
 * get_ or set_ method by name with an explicit parameter signature. Values are only boxed and cast
 * on the way through; no state is kept here apart from the shared type handle and the wrapped
 * object.
 */
namespace Valravia.Task.Team.Entity {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///EmailTemplate_Accessor 的访问器类。请勿修改。
    ///</summary>
    [ShadowingAttribute("Valravia.Task.Team.Entity.EmailTemplate")]
    public class EmailTemplate_Accessor : BaseShadow {
        
        /// <summary>
        /// Shared by all instances; NofitierHelper_Accessor also reaches this type indirectly
        /// through AttachShadow when it wraps the templates that its methods return.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static EmailTemplate_Accessor() {
            m_privateType = new PrivateType("Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.T" +
                    "ask.Team.Entity.EmailTemplate");
        }
        
        /// <summary>
        /// The base class keeps this PrivateObject, and every property below invokes through it.
        /// </summary>
        public EmailTemplate_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Used by NofitierHelper_Accessor to wrap the EmailTemplate objects that Notify,
        /// ReturnEmail and CreateEmail return, so callers get typed access to the result.
        /// </summary>
        public static EmailTemplate_Accessor AttachShadow(object target) {
            return new EmailTemplate_Accessor (new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("CreatedTime")]
        public System.DateTime CreatedTime {
            [ShadowingAttribute("get_CreatedTime@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // DateTime is a value type, so if the getter returned null, this unboxing cast
                // would throw NullReferenceException rather than yield a default date.
                return ((System.DateTime)(m_privateObject.Invoke("get_CreatedTime", parameterTypes, args)));
            }
            [ShadowingAttribute("set_CreatedTime@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                // The explicit typeof(System.DateTime) signature makes the lookup pick the
                // DateTime setter and not some other one-argument overload.
                parameterTypes[0] = typeof(System.DateTime);
                args[0] = ((System.DateTime)(value));
                m_privateObject.Invoke("set_CreatedTime", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("From")]
        public string From {
            [ShadowingAttribute("get_From@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Address fields such as From, To, Cc, Bcc and ReplyTo are plain strings here; any
                // list format inside them is up to the target class.
                return ((string)(m_privateObject.Invoke("get_From", parameterTypes, args)));
            }
            [ShadowingAttribute("set_From@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                // Passing null is allowed by this cast and reaches the target's setter unchanged.
                m_privateObject.Invoke("set_From", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("To")]
        public string To {
            [ShadowingAttribute("get_To@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Returned as the target stores it; this accessor does no address splitting or
                // validation.
                return ((string)(m_privateObject.Invoke("get_To", parameterTypes, args)));
            }
            [ShadowingAttribute("set_To@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_To", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Cc")]
        public string Cc {
            [ShadowingAttribute("get_Cc@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_Cc", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Cc@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                // Each string setter follows the same pattern: a one-entry signature of
                // typeof(string) plus the value in args[0].
                m_privateObject.Invoke("set_Cc", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Bcc")]
        public string Bcc {
            [ShadowingAttribute("get_Bcc@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_Bcc", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Bcc@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_Bcc", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("ReplyTo")]
        public string ReplyTo {
            [ShadowingAttribute("get_ReplyTo@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_ReplyTo", parameterTypes, args)));
            }
            [ShadowingAttribute("set_ReplyTo@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_ReplyTo", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Subject")]
        public string Subject {
            [ShadowingAttribute("get_Subject@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Subject and Body are fetched by name like the other properties, so renaming
                // either one on EmailTemplate breaks only at run time, when Invoke cannot find the
                // method.
                return ((string)(m_privateObject.Invoke("get_Subject", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Subject@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_Subject", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Body")]
        public string Body {
            [ShadowingAttribute("get_Body@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // The body text is returned as is; nothing is formatted or trimmed on the way
                // through.
                return ((string)(m_privateObject.Invoke("get_Body", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Body@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_Body", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("IsSent")]
        public bool IsSent {
            [ShadowingAttribute("get_IsSent@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Unboxed to bool; as with the other value types, a null return would throw here.
                return ((bool)(m_privateObject.Invoke("get_IsSent", parameterTypes, args)));
            }
            [ShadowingAttribute("set_IsSent@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(bool);
                args[0] = ((bool)(value));
                // Setting IsSent goes through the target's own setter, so it does not on its own
                // update SentTime unless that setter does.
                m_privateObject.Invoke("set_IsSent", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Priority")]
        public int Priority {
            [ShadowingAttribute("get_Priority@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Priority is a raw int with no range enforced by this accessor; for example, 0 or
                // -1 would be forwarded unchanged.
                return ((int)(m_privateObject.Invoke("get_Priority", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Priority@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(int);
                args[0] = ((int)(value));
                m_privateObject.Invoke("set_Priority", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("SentTime")]
        public System.Nullable<System.DateTime> SentTime {
            [ShadowingAttribute("get_SentTime@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // A DateTime? with no value comes back from Invoke as null, and casting null to
                // Nullable<DateTime> gives an empty value rather than throwing, unlike
                // CreatedTime.
                return ((System.Nullable<System.DateTime>)(m_privateObject.Invoke("get_SentTime", parameterTypes, args)));
            }
            [ShadowingAttribute("set_SentTime@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                // The signature names Nullable<DateTime> exactly, so the lookup matches the
                // DateTime? setter and not a plain DateTime one.
                parameterTypes[0] = typeof(System.Nullable<System.DateTime>);
                args[0] = ((System.Nullable<System.DateTime>)(value));
                // When value has no date it is boxed as null, and the target's setter receives a
                // DateTime? with HasValue false.
                m_privateObject.Invoke("set_SentTime", parameterTypes, args);
            }
        }
    }
}
