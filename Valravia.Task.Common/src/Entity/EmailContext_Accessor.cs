/*
 * Exposes EmailContext's model-building hook and its Emails set to tests by forwarding each call
 * through reflection. The static PrivateType names the target type once, and AttachShadow wraps an
 * existing context. The wrapper members pass their calls by name and exact parameter types to the
 * inherited m_privateObject. Values crossing that boundary are converted between accessors and
 * real objects: the getter wraps a result only when its declared type is itself a shadow, and the
 * setter strips a shadow down to its Target.
 */
namespace Valravia.Task.Common.Entity
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration;
    
    
    [ShadowingAttribute("Valravia.Task.Common.Entity.EmailContext")]
    public class EmailContext_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;

        static EmailContext_Accessor()
        {
            // Runs once, before the first member use; if the named assembly or type cannot be
            // resolved, the failure surfaces as a TypeInitializationException on every later
            // access.
            m_privateType = new PrivateType("Valravia.Task.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.Task.Common.Entity.EmailContext");
        }
        
        public EmailContext_Accessor(PrivateObject target) : 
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
        
        public static EmailContext_Accessor AttachShadow(object target)
        {
            return new EmailContext_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("OnModelCreating@1")]
        public void OnModelCreating(ModelBuilder modelBuilder)
        {
            object[] paramArray1 = new object[] {
                    modelBuilder};
            // Passing typeof(ModelBuilder) pins the lookup to the method whose single parameter
            // has exactly that type.
            m_privateObject.Invoke("OnModelCreating", new Type[] {
                        typeof(ModelBuilder)}, paramArray1);
        }

        [ShadowingAttribute("Emails")]
        internal DbSet<Email> Emails
        {
            [ShadowingAttribute("get_Emails@0")]
            get
            {
                object obj1 = m_privateObject.Invoke("get_Emails", new Type[0], new object[0]);
                // The check is made on the real set type DbSet<Email>, which is not a BaseShadow
                // subclass, so the real set is returned without wrapping.
                Type type1 = typeof(DbSet<Email>);
                if (type1.IsSubclassOf(typeof(BaseShadow)))
                {
                    obj1 = type1.GetMethod("AttachShadow").Invoke(null, new object[] {
                                obj1});
                }
                return ((DbSet<Email>)(obj1));
            }
            [ShadowingAttribute("set_Emails@1")]
            set
            {
                object[] paramArray1 = new object[] {
                        value};
                Type[] typeArray1 = new Type[] {
                        typeof(DbSet<Email>)};
                object[] objs1 = paramArray1;
                int num1 = 0;
                object obj1 = value;
                // A null set skips the unwrapping and is forwarded unchanged.
                if ((value != null))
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
                objs1[num1] = obj1;
                // paramArray1 now holds the unwrapped value, because objs1 refers to the same
                // array.
                m_privateObject.Invoke("set_Emails", typeArray1, paramArray1);
            }
        }
    }
}
