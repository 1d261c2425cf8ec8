/*
 * Gives tests reflective access to a TfsAutoNotifyEntities object: its model-configuration method
 * and its five DbSet properties. Each accessor wraps one target instance through the static
 * PrivateType shared by the class. OnModelCreating forwards the caller's ModelBuilder to the
 * target's method of that name and signature. Each DbSet property reads or replaces the target's
 * set through its get_ and set_ methods, looked up by name at run time.
 */
namespace Valravia.Task.Team.Entity
{
    using System.Data.Common;
    using System.Diagnostics;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System;
    using System.Data.Entity.ModelConfiguration;
    using Valravia.Task.Team;
    using Valravia.Task.Team.Entity;
    
    
    [ShadowingAttribute("Valravia.Task.Team.Entity.TfsAutoNotifyEntities")]
    public class TfsAutoNotifyEntities_Accessor : BaseShadow
    {
        
        #region Class Members
        
        /// <summary>
        /// Created once per class load and shared by the constructor path and AttachShadow. The
        /// assembly and type names must match the target exactly.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.Task.Team.Entity.TfsAutoNotifyEntities");
        #endregion
        
        #region Standard Shadow Constructors
        
        /// <summary>
        /// The PrivateObject must wrap a TfsAutoNotifyEntities instance, since every member below
        /// invokes through it.
        /// </summary>
        [DebuggerHidden()]
        public TfsAutoNotifyEntities_Accessor(PrivateObject obj) : 
                base(obj)
        {
        }
        #endregion
        
        #region Standard Shadow Properties
        
        public static PrivateType ShadowedType
        {
            [DebuggerHidden()]
            get
            {
                return m_privateType;
            }
        }
        #endregion
        
        #region Standard Shadow Methods
        
        [DebuggerHidden()]
        public static TfsAutoNotifyEntities_Accessor AttachShadow(object instance)
        {
            // Binding with m_privateType makes lookups target the declared TfsAutoNotifyEntities
            // type, whatever subclass the instance may be.
            return new TfsAutoNotifyEntities_Accessor(new PrivateObject(instance, m_privateType));
        }
        #endregion
        
        #region Field Shadow Properties
        #endregion
        
        #region Field Accessor Properties
        #endregion
        
        #region Method Shadows
        /// <summary>
        /// Lets a test call the target's OnModelCreating directly. PrivateObject finds a method by
        /// name and parameter types, so this works whether or not that method is public.
        /// </summary>
        [ShadowingAttribute("OnModelCreating@1")]
        [global::System.Diagnostics.DebuggerHidden()]
        public virtual void OnModelCreating(ModelBuilder modelBuilder)
        {
            object[] args = new object[] {
                    modelBuilder};
            // The Type array must list ModelBuilder exactly, or the lookup will not find the
            // one-parameter overload.
            Type[] paramTypes = new Type[] {
                    typeof(ModelBuilder)};
            // The call returns nothing. Any configuration it performs is applied to the builder
            // the caller passed in.
            this.m_privateObject.Invoke("OnModelCreating", paramTypes, args);
        }
        #endregion
        
        #region Property Shadows
        
        
        /// <summary>
        /// Returns the context's set of the real entity type.
        /// </summary>
        [ShadowingAttribute("ShelveInfoes")]
        public DbSet<ShelveInfo> ShelveInfoes
        {
            [ShadowingAttribute("get_ShelveInfoes@0")]
            get
            {
                // Parameterless getter lookup. The result stays typed as object until the cast
                // below.
                System.Object shadowingExpressionResult = m_privateObject.Invoke("get_ShelveInfoes", new Type[] {}, new object[] {});
                Type typeDbSetShelveInfo = typeof(DbSet<ShelveInfo>);
                // DbSet of the real entity never derives from BaseShadow, so this branch is not
                // taken and the real set is returned.
                if (typeDbSetShelveInfo.IsSubclassOf(typeof(BaseShadow)))
                {
                    // Invoke the static method AttachShadow on the generated shadow for type parameter T.
                    System.Reflection.MethodInfo attachShadowMargs = typeDbSetShelveInfo.GetMethod("AttachShadow");
                    System.Object[] attachShadowMargsArgs = new object[] {
                                shadowingExpressionResult};
                    shadowingExpressionResult = attachShadowMargs.Invoke(null, attachShadowMargsArgs);
                }
                // The cast expects the target to return a DbSet<ShelveInfo>. A null from the
                // target passes through.
                return ((DbSet<ShelveInfo>)(shadowingExpressionResult));
            }
            [ShadowingAttribute("set_ShelveInfoes@1")]
            set
            {
                // A shadow value is unwrapped to its target before passing, while a set of the
                // real entity type goes through unchanged.
                m_privateObject.Invoke("set_ShelveInfoes", new Type[] {
                            typeof(System.Data.Entity.DbSet<ShelveInfo>)}, new object[] {
                            ((System.Object)(value) is BaseShadow) ? (System.Object)(((BaseShadow)((System.Object)(value))).Target) : (System.Object)(value)});
            }
        }
        
        
        /// <summary>
        /// Same pattern as ShelveInfoes, for the employee set.
        /// </summary>
        [ShadowingAttribute("EmployeesInfoes")]
        public DbSet<Employee> EmployeesInfoes
        {
            [ShadowingAttribute("get_EmployeesInfoes@0")]
            get
            {
                System.Object shadowingExpressionResult = m_privateObject.Invoke("get_EmployeesInfoes", new Type[] {}, new object[] {});
                Type typeDbSetEmployee = typeof(DbSet<Employee>);
                // DbSet<Employee> is not a BaseShadow either, so the target's set is returned
                // unchanged.
                if (typeDbSetEmployee.IsSubclassOf(typeof(BaseShadow)))
                {
                    // Invoke the static method AttachShadow on the generated shadow for type parameter T.
                    System.Reflection.MethodInfo attachShadowMargs = typeDbSetEmployee.GetMethod("AttachShadow");
                    System.Object[] attachShadowMargsArgs = new object[] {
                                shadowingExpressionResult};
                    shadowingExpressionResult = attachShadowMargs.Invoke(null, attachShadowMargsArgs);
                }
                return ((DbSet<Employee>)(shadowingExpressionResult));
            }
            [ShadowingAttribute("set_EmployeesInfoes@1")]
            set
            {
                // The setter is found by the parameter type DbSet<Employee>. A null value is
                // passed on as null.
                m_privateObject.Invoke("set_EmployeesInfoes", new Type[] {
                            typeof(System.Data.Entity.DbSet<Employee>)}, new object[] {
                            ((System.Object)(value) is BaseShadow) ? (System.Object)(((BaseShadow)((System.Object)(value))).Target) : (System.Object)(value)});
            }
        }
        
        
        [ShadowingAttribute("ChangeSetInfoes")]
        public DbSet<ChangesetInfo> ChangeSetInfoes
        {
            [ShadowingAttribute("get_ChangeSetInfoes@0")]
            get
            {
                System.Object shadowingExpressionResult = m_privateObject.Invoke("get_ChangeSetInfoes", new Type[] {}, new object[] {});
                Type typeDbSetChangesetInfo = typeof(DbSet<ChangesetInfo>);
                // Same check and fall-through as ShelveInfoes, for the changeset set.
                if (typeDbSetChangesetInfo.IsSubclassOf(typeof(BaseShadow)))
                {
                    // Invoke the static method AttachShadow on the generated shadow for type parameter T.
                    System.Reflection.MethodInfo attachShadowMargs = typeDbSetChangesetInfo.GetMethod("AttachShadow");
                    System.Object[] attachShadowMargsArgs = new object[] {
                                shadowingExpressionResult};
                    shadowingExpressionResult = attachShadowMargs.Invoke(null, attachShadowMargsArgs);
                }
                return ((DbSet<ChangesetInfo>)(shadowingExpressionResult));
            }
            [ShadowingAttribute("set_ChangeSetInfoes@1")]
            set
            {
                // Same unwrap-or-pass-through rule as the other set_ calls here.
                m_privateObject.Invoke("set_ChangeSetInfoes", new Type[] {
                            typeof(System.Data.Entity.DbSet<ChangesetInfo>)}, new object[] {
                            ((System.Object)(value) is BaseShadow) ? (System.Object)(((BaseShadow)((System.Object)(value))).Target) : (System.Object)(value)});
            }
        }
        
        
        [ShadowingAttribute("WorkItemInfoes")]
        public DbSet<WorkItemInfo> WorkItemInfoes
        {
            [ShadowingAttribute("get_WorkItemInfoes@0")]
            get
            {
                System.Object shadowingExpressionResult = m_privateObject.Invoke("get_WorkItemInfoes", new Type[] {}, new object[] {});
                Type typeDbSetWorkItemInfo = typeof(DbSet<WorkItemInfo>);
                // Same pattern again, for the work item set.
                if (typeDbSetWorkItemInfo.IsSubclassOf(typeof(BaseShadow)))
                {
                    // Invoke the static method AttachShadow on the generated shadow for type parameter T.
                    System.Reflection.MethodInfo attachShadowMargs = typeDbSetWorkItemInfo.GetMethod("AttachShadow");
                    System.Object[] attachShadowMargsArgs = new object[] {
                                shadowingExpressionResult};
                    shadowingExpressionResult = attachShadowMargs.Invoke(null, attachShadowMargsArgs);
                }
                return ((DbSet<WorkItemInfo>)(shadowingExpressionResult));
            }
            [ShadowingAttribute("set_WorkItemInfoes@1")]
            set
            {
                m_privateObject.Invoke("set_WorkItemInfoes", new Type[] {
                            typeof(System.Data.Entity.DbSet<WorkItemInfo>)}, new object[] {
                            ((System.Object)(value) is BaseShadow) ? (System.Object)(((BaseShadow)((System.Object)(value))).Target) : (System.Object)(value)});
            }
        }
        
        
        [ShadowingAttribute("Constants")]
        public DbSet<Constant> Constants
        {
            [ShadowingAttribute("get_Constants@0")]
            get
            {
                System.Object shadowingExpressionResult = m_privateObject.Invoke("get_Constants", new Type[] {}, new object[] {});
                Type typeDbSetConstant = typeof(DbSet<Constant>);
                // Same pattern for the Constant set, the last property shadowed here.
                if (typeDbSetConstant.IsSubclassOf(typeof(BaseShadow)))
                {
                    // Invoke the static method AttachShadow on the generated shadow for type parameter T.
                    System.Reflection.MethodInfo attachShadowMargs = typeDbSetConstant.GetMethod("AttachShadow");
                    System.Object[] attachShadowMargsArgs = new object[] {
                                shadowingExpressionResult};
                    shadowingExpressionResult = attachShadowMargs.Invoke(null, attachShadowMargsArgs);
                }
                return ((DbSet<Constant>)(shadowingExpressionResult));
            }
            [ShadowingAttribute("set_Constants@1")]
            set
            {
                // The Type array selects set_Constants taking one DbSet<Constant>.
                m_privateObject.Invoke("set_Constants", new Type[] {
                            typeof(System.Data.Entity.DbSet<Constant>)}, new object[] {
                            ((System.Object)(value) is BaseShadow) ? (System.Object)(((BaseShadow)((System.Object)(value))).Target) : (System.Object)(value)});
            }
        }
        #endregion
    }
}
