/*
 * Lets test code reach the properties of a Valravia.Task.Team.Entity.Employee object by
 * reflection, whatever their access level. m_privateType resolves the type once for the whole
 * class. Each wrapper holds one PrivateObject bound to a single employee. Each of the six string
 * properties calls the matching get_ or set_ method by name. Because every member is a string,
 * values pass through with a plain cast, and null is forwarded both ways without error.
 */
namespace Valravia.Task.Team.Entity {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///Employee_Accessor 的访问器类。请勿修改。
    ///</summary>
    [ShadowingAttribute("Valravia.Task.Team.Entity.Employee")]
    public class Employee_Accessor : BaseShadow {
        
        /// <summary>
        /// Filled by the static constructor before first use, then shared by every
        /// Employee_Accessor and by AttachShadow.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static Employee_Accessor() {
            // The assembly identity and the joined type name Valravia.Task.Team.Entity.Employee
            // must both match what is loaded, or the type cannot be resolved.
            m_privateType = new PrivateType("Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.T" +
                    "ask.Team.Entity.Employee");
        }
        
        /// <summary>
        /// The base class keeps the PrivateObject as m_privateObject, and every property below goes
        /// through it.
        /// </summary>
        public Employee_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static Employee_Accessor AttachShadow(object target) {
            // The wrapper holds a reference to target, not a copy, so a set through the accessor
            // changes the live object that other code also holds.
            return new Employee_Accessor (new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Alias")]
        public string Alias {
            [ShadowingAttribute("get_Alias@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Alias is looked up as get_Alias with an empty signature, which matches only the
                // parameterless getter.
                return ((string)(m_privateObject.Invoke("get_Alias", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Alias@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                // The one-entry typeof(string) signature selects the string setter; null passes
                // through this cast unchanged.
                m_privateObject.Invoke("set_Alias", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Name")]
        public string Name {
            [ShadowingAttribute("get_Name@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Name, EnglishName and Pinyin are separate strings on the target, and this
                // accessor neither derives nor syncs any of them from another.
                return ((string)(m_privateObject.Invoke("get_Name", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Name@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_Name", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("EnglishName")]
        public string EnglishName {
            [ShadowingAttribute("get_EnglishName@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                return ((string)(m_privateObject.Invoke("get_EnglishName", parameterTypes, args)));
            }
            [ShadowingAttribute("set_EnglishName@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_EnglishName", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Pinyin")]
        public string Pinyin {
            [ShadowingAttribute("get_Pinyin@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Read straight from the target; no conversion from Name to Pinyin happens here.
                return ((string)(m_privateObject.Invoke("get_Pinyin", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Pinyin@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_Pinyin", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Email")]
        public string Email {
            [ShadowingAttribute("get_Email@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // The address is returned exactly as stored, with no format check by this
                // accessor.
                return ((string)(m_privateObject.Invoke("get_Email", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Email@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                // Any rule on the address is enforced, if at all, only inside the target's
                // set_Email.
                m_privateObject.Invoke("set_Email", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("Others")]
        public string Others {
            [ShadowingAttribute("get_Others@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Others is an opaque string to this accessor and is returned as is.
                return ((string)(m_privateObject.Invoke("get_Others", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Others@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                // As with the other setters, a null value is allowed by the cast and reaches the
                // target.
                m_privateObject.Invoke("set_Others", parameterTypes, args);
            }
        }
    }
}
