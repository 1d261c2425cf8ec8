/*
 * Lets test code read and write the properties of a Valravia.Task.Team.Entity.ChangesetInfo object
 * through reflection, regardless of their declared accessibility. The static constructor resolves
 * the target type once into m_privateType. The constructor or AttachShadow then wraps one target
 * instance in a PrivateObject, which the base class keeps as m_privateObject. Every property
 * forwards to the target's get_ and set_ methods by name, so the values live only on the wrapped
 * object and this class holds no copy of them.
 */
namespace Valravia.Task.Team.Entity {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///ChangesetInfo_Accessor 的访问器类。请勿修改。
    ///</summary>
    [ShadowingAttribute("Valravia.Task.Team.Entity.ChangesetInfo")]
    public class ChangesetInfo_Accessor : BaseShadow {
        
        /// <summary>
        /// Static, so it is built once and shared by every ChangesetInfo_Accessor; AttachShadow
        /// relies on it being set before any instance exists, which the static constructor
        /// guarantees.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static ChangesetInfo_Accessor() {
            m_privateType = new PrivateType("Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.T" +
                    "ask.Team.Entity.ChangesetInfo");
        }
        
        /// <summary>
        /// Takes a PrivateObject already bound to a ChangesetInfo; the base class stores it and all
        /// property calls below go through it.
        /// </summary>
        public ChangesetInfo_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds an existing object to the shadowed type so that later Invoke calls look up members
        /// on ChangesetInfo rather than on the object's runtime type alone.
        /// </summary>
        public static ChangesetInfo_Accessor AttachShadow(object target) {
            return new ChangesetInfo_Accessor (new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Id")]
        public int Id {
            // An empty Type[] selects the parameterless getter, and the @0 in the attribute
            // matches that zero parameter count, as @1 does for the one-argument setters.
            [ShadowingAttribute("get_Id@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Invoke returns object, so the int comes back boxed and is unboxed here; a getter
                // returning any other type would throw InvalidCastException at this cast.
                return ((int)(m_privateObject.Invoke("get_Id", parameterTypes, args)));
            }
            [ShadowingAttribute("set_Id@1")]
            set {
                // A one-element signature of typeof(int) selects the setter overload that takes an
                // int, and args carries the value in the same position.
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(int);
                args[0] = ((int)(value));
                m_privateObject.Invoke("set_Id", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("FileName")]
        public string FileName {
            [ShadowingAttribute("get_FileName@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Casting to string lets a null FileName pass through as null instead of failing.
                return ((string)(m_privateObject.Invoke("get_FileName", parameterTypes, args)));
            }
            [ShadowingAttribute("set_FileName@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_FileName", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("ChangeType")]
        public string ChangeType {
            [ShadowingAttribute("get_ChangeType@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // The change kind is carried as a free-form string, so this accessor neither
                // checks nor normalizes the value.
                return ((string)(m_privateObject.Invoke("get_ChangeType", parameterTypes, args)));
            }
            [ShadowingAttribute("set_ChangeType@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_ChangeType", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("LocalOrServerFolder")]
        public string LocalOrServerFolder {
            [ShadowingAttribute("get_LocalOrServerFolder@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Read through the getter by name; whatever path form the target stores is
                // returned unchanged.
                return ((string)(m_privateObject.Invoke("get_LocalOrServerFolder", parameterTypes, args)));
            }
            [ShadowingAttribute("set_LocalOrServerFolder@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(string);
                args[0] = ((string)(value));
                m_privateObject.Invoke("set_LocalOrServerFolder", parameterTypes, args);
            }
        }
        
        [ShadowingAttribute("ShelvesetId")]
        public int ShelvesetId {
            [ShadowingAttribute("get_ShelvesetId@0")]
            get {
                Type[] parameterTypes = new System.Type[0] ;
                object[] args = new object[0];
                // Same unboxing as Id: a non-int return from the target would throw at this cast.
                return ((int)(m_privateObject.Invoke("get_ShelvesetId", parameterTypes, args)));
            }
            [ShadowingAttribute("set_ShelvesetId@1")]
            set {
                Type[] parameterTypes = new System.Type[1] ;
                object[] args = new object[1];
                parameterTypes[0] = typeof(int);
                args[0] = ((int)(value));
                // The call goes to the target's setter, so any check or side effect in
                // set_ShelvesetId runs just as it would for a direct assignment.
                m_privateObject.Invoke("set_ShelvesetId", parameterTypes, args);
            }
        }
    }
}
