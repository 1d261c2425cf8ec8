/*
 * Exposes the instance methods, an instance field and a static field of
 * Valravia.Task.Team.NofitierHelper to test code through reflection. Arguments that arrive as
 * accessor wrappers are unwrapped to their underlying objects before Invoke, so the target sees
 * real ShelveInfo and Employee instances. Results are wrapped again with
 * EmailTemplate_Accessor.AttachShadow, which lets a test chain from a helper call into typed reads
 * of the template. Instance members act on the one wrapped helper, while website reads and writes
 * static state shared by every NofitierHelper.
 */
namespace Valravia.Task.Team {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///NofitierHelper_Accessor 的访问器类。请勿修改。
    ///</summary>
    [ShadowingAttribute("Valravia.Task.Team.NofitierHelper")]
    public class NofitierHelper_Accessor : BaseShadow {
        
        /// <summary>
        /// Also serves the static website property below, which needs the type but no instance.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static NofitierHelper_Accessor() {
            // Both the assembly identity and the joined name Valravia.Task.Team.NofitierHelper
            // must match what is loaded for the helper's members to be found.
            m_privateType = new PrivateType("Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.T" +
                    "ask.Team.NofitierHelper");
        }
        
        public NofitierHelper_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static NofitierHelper_Accessor AttachShadow(object target) {
            // Wraps a live helper; its tfsDB field and every method call then act on that same
            // object.
            return new NofitierHelper_Accessor (new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Notify@1")]
        public Valravia.Task.Team.Entity.EmailTemplate_Accessor Notify(Valravia.Task.Team.Entity.ShelveInfo_Accessor shelveInfo) {
            Type[] parameterTypes = new System.Type[1] ;
            object[] args = new object[1];
            // The signature names the real ShelveInfo type, not the accessor, because the target
            // method declares ShelveInfo and the lookup has to match it.
            parameterTypes[0] = typeof(Valravia.Task.Team.Entity.ShelveInfo);
            object[] targetArgs = args;
            int index = 0;
            object argument = shelveInfo;
            // A null shelveInfo skips unwrapping and is passed to the target as null.
            if ((shelveInfo != null)) {
                object candidate = argument;
                BaseShadow shadow = (candidate as BaseShadow);
                if ((candidate is BaseShadow)) {
                    // A wrapper is replaced by its Target, so the target method receives the
                    // ShelveInfo object itself and not its accessor.
                    argument = shadow.Target;
                }
                else {
                    // A non-shadow argument is passed as it is, so this else branch leaves
                    // argument unchanged.
                    argument = candidate;
                }
            }
            targetArgs[index] = ((object)(argument));
            object result = m_privateObject.Invoke("Notify", parameterTypes, args);
            // A null result stays null; any other result is wrapped so the caller can read the
            // template through EmailTemplate_Accessor.
            return ((Valravia.Task.Team.Entity.EmailTemplate_Accessor)(result == null ? ((Valravia.Task.Team.Entity.EmailTemplate_Accessor)(null)) : Valravia.Task.Team.Entity.EmailTemplate_Accessor.AttachShadow(result)));
        }
        
        [ShadowingAttribute("ReturnEmail@1")]
        public Valravia.Task.Team.Entity.EmailTemplate_Accessor ReturnEmail(Valravia.Task.Team.Entity.ShelveInfo_Accessor shelveInfo) {
            Type[] parameterTypes = new System.Type[1] ;
            object[] args = new object[1];
            // Same signature rule as Notify: the real ShelveInfo type is what lets the reflective
            // lookup find ReturnEmail.
            parameterTypes[0] = typeof(Valravia.Task.Team.Entity.ShelveInfo);
            object[] targetArgs = args;
            int index = 0;
            object argument = shelveInfo;
            if ((shelveInfo != null)) {
                object candidate = argument;
                BaseShadow shadow = (candidate as BaseShadow);
                if ((candidate is BaseShadow)) {
                    argument = shadow.Target;
                }
                else {
                    argument = candidate;
                }
            }
            targetArgs[index] = ((object)(argument));
            // The unwrapped argument in args[0] goes to the target, which builds the EmailTemplate
            // that is returned.
            object result = m_privateObject.Invoke("ReturnEmail", parameterTypes, args);
            return ((Valravia.Task.Team.Entity.EmailTemplate_Accessor)(result == null ? ((Valravia.Task.Team.Entity.EmailTemplate_Accessor)(null)) : Valravia.Task.Team.Entity.EmailTemplate_Accessor.AttachShadow(result)));
        }
        
        [ShadowingAttribute("CreateEmail@1")]
        public Valravia.Task.Team.Entity.EmailTemplate_Accessor CreateEmail(Valravia.Task.Team.Entity.ShelveInfo_Accessor shelveInfo) {
            Type[] parameterTypes = new System.Type[1] ;
            object[] args = new object[1];
            parameterTypes[0] = typeof(Valravia.Task.Team.Entity.ShelveInfo);
            object[] targetArgs = args;
            int index = 0;
            object argument = shelveInfo;
            if ((shelveInfo != null)) {
                object candidate = argument;
                BaseShadow shadow = (candidate as BaseShadow);
                if ((candidate is BaseShadow)) {
                    argument = shadow.Target;
                }
                else {
                    argument = candidate;
                }
            }
            targetArgs[index] = ((object)(argument));
            // Calls CreateEmail on the wrapped helper with the unwrapped ShelveInfo; a null return
            // is not wrapped.
            object result = m_privateObject.Invoke("CreateEmail", parameterTypes, args);
            return ((Valravia.Task.Team.Entity.EmailTemplate_Accessor)(result == null ? ((Valravia.Task.Team.Entity.EmailTemplate_Accessor)(null)) : Valravia.Task.Team.Entity.EmailTemplate_Accessor.AttachShadow(result)));
        }
        
        [ShadowingAttribute("QueryMailTo@1")]
        public string QueryMailTo(string codeReviewer) {
            Type[] parameterTypes = new System.Type[1] ;
            object[] args = new object[1];
            parameterTypes[0] = typeof(string);
            // A plain string needs no unwrapping and goes straight into args[0].
            args[0] = ((string)(codeReviewer));
            return ((string)(m_privateObject.Invoke("QueryMailTo", parameterTypes, args)));
        }
        
        [ShadowingAttribute("IsWho@2")]
        public bool IsWho(Valravia.Task.Team.Entity.Employee_Accessor employee, string codeReviewers) {
            Type[] parameterTypes = new System.Type[2] ;
            object[] args = new object[2];
            // The two entries of the signature, real Employee and then string, must match the
            // target's parameter order for IsWho@2 to resolve.
            parameterTypes[0] = typeof(Valravia.Task.Team.Entity.Employee);
            parameterTypes[1] = typeof(string);
            object[] targetArgs = args;
            int index = 0;
            object argument = employee;
            if ((employee != null)) {
                object candidate = argument;
                BaseShadow shadow = (candidate as BaseShadow);
                if ((candidate is BaseShadow)) {
                    argument = shadow.Target;
                }
                else {
                    argument = candidate;
                }
            }
            // Only employee can be a wrapper, so unwrapping applies to slot 0 alone; codeReviewers
            // is set directly into slot 1.
            targetArgs[index] = ((object)(argument));
            args[1] = ((string)(codeReviewers));
            // The bool is unboxed from Invoke's result; a null return would throw here.
            return ((bool)(m_privateObject.Invoke("IsWho", parameterTypes, args)));
        }
        
        [ShadowingAttribute("tfsDB")]
        public Valravia.Task.Team.Entity.TfsAutoNotifyEntities_Accessor tfsDB {
            get {
                // GetField reads the field by name, so this works even if the field is private; a
                // null value is returned as null and not wrapped.
                object fieldValue = m_privateObject.GetField("tfsDB");
                return ((Valravia.Task.Team.Entity.TfsAutoNotifyEntities_Accessor)(fieldValue == null ? ((Valravia.Task.Team.Entity.TfsAutoNotifyEntities_Accessor)(null)) : Valravia.Task.Team.Entity.TfsAutoNotifyEntities_Accessor.AttachShadow(fieldValue)));
            }
            set {
                PrivateObject privateObject = m_privateObject;
                string fieldName = "tfsDB";
                object fieldValue = value;
                // A null value is written through as null, and a wrapper value is unwrapped to its
                // Target before SetField stores it.
                if ((value != null)) {
                    object candidate = fieldValue;
                    BaseShadow shadow = (candidate as BaseShadow);
                    if ((candidate is BaseShadow)) {
                        fieldValue = shadow.Target;
                    }
                    else {
                        fieldValue = candidate;
                    }
                }
                privateObject.SetField(fieldName, ((object)(fieldValue)));
            }
        }
        
        /// <summary>
        /// Static: reading or setting it changes the value seen by every NofitierHelper in the
        /// process, not just the wrapped one.
        /// </summary>
        [ShadowingAttribute("website")]
        public static string website {
            get {
                // Read through the PrivateType, so no instance or AttachShadow call is needed
                // first.
                return ((string)(m_privateType.GetStaticField("website")));
            }
            set {
                m_privateType.SetStaticField("website", ((string)(value)));
            }
        }
    }
}
