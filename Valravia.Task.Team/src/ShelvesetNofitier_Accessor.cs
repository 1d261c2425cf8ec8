/*
 * Lets test code run Valravia.Task.Team.ShelvesetNofitier's work and its static splitting helper
 * through reflection. m_privateType resolves the type once. Execute goes through the wrapped
 * instance. SplitStr is static and goes through the PrivateType, so it needs no instance.
 */
namespace Valravia.Task.Team {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///ShelvesetNofitier_Accessor 的访问器类。请勿修改。
    ///</summary>
    [ShadowingAttribute("Valravia.Task.Team.ShelvesetNofitier")]
    public class ShelvesetNofitier_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static ShelvesetNofitier_Accessor() {
            m_privateType = new PrivateType("Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.T" +
                    "ask.Team.ShelvesetNofitier");
        }
        
        public ShelvesetNofitier_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static ShelvesetNofitier_Accessor AttachShadow(object target) {
            return new ShelvesetNofitier_Accessor (new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Execute@0")]
        public virtual void Execute() {
            Type[] parameterTypes = new System.Type[0] ;
            object[] args = new object[0];
            // Invoked on the wrapped instance with no arguments; any exception it throws comes
            // back through Invoke to the caller.
            m_privateObject.Invoke("Execute", parameterTypes, args);
        }
        
        [ShadowingAttribute("SplitStr@2")]
        public static System.Collections.Generic.List<string> SplitStr(char separator, string str) {
            Type[] parameterTypes = new System.Type[2] ;
            object[] args = new object[2];
            // The signature order, char then string, must match the target's parameters for
            // SplitStr@2 to be found.
            parameterTypes[0] = typeof(char);
            parameterTypes[1] = typeof(string);
            args[0] = ((char)(separator));
            args[1] = ((string)(str));
            // InvokeStatic calls the method on the type; the result is cast to List<string>, and a
            // null return stays null.
            return ((System.Collections.Generic.List<string>)(m_privateType.InvokeStatic("SplitStr", parameterTypes, args)));
        }
    }
}
