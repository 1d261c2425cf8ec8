/*
 * Lets tests call EmailSender's Execute and SendEmailInternal through MSTest reflection, whatever
 * their accessibility. A static PrivateType locates the class once by assembly-qualified name.
 * AttachShadow wraps a live instance in a PrivateObject. Each wrapper method forwards its call by
 * name and parameter-type list through the inherited m_privateObject, after unwrapping any
 * accessor argument to the real object it shadows.
 */
namespace Valravia.Task.Common
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    [ShadowingAttribute("Valravia.Task.Common.EmailSender")]
    public class EmailSender_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;

        static EmailSender_Accessor()
        {
            m_privateType = new PrivateType("Valravia.Task.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.Task.Common.EmailSender");
        }
        
        public EmailSender_Accessor(PrivateObject target) : 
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
        
        public static EmailSender_Accessor AttachShadow(object target)
        {
            return new EmailSender_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("Execute@0")]
        public void Execute()
        {
            m_privateObject.Invoke("Execute", new Type[0], new object[0]);
        }

        [ShadowingAttribute("SendEmailInternal@1")]
        public void SendEmailInternal(Common.Entity.Email_Accessor mail)
        {
            object[] paramArray1 = new object[] {
                    mail};
            Type[] typeArray1 = new Type[] {
                    typeof(Common.Entity.Email)};
            object[] objs1 = paramArray1;
            int num1 = 0;
            object obj1 = mail;
            if ((mail != null))
            {
                object obj2 = obj1;
                BaseShadow shadow1;
                shadow1 = (obj2 as BaseShadow);
                if ((obj2 is BaseShadow))
                {
                    obj1 = shadow1.Target;
                }
                else
                {
                    obj1 = obj2;
                }
            }
            // objs1 is the same array as paramArray1, so this swaps the accessor for its Target in
            // the argument actually passed on; a null mail stays null.
            objs1[num1] = obj1;
            m_privateObject.Invoke("SendEmailInternal", typeArray1, paramArray1);
        }
    }
}
