/*
 * Lets test code read and write the properties of a ShelveInfo object through reflection instead
 * of direct member access. A static PrivateType names the target class by assembly and type name,
 * and each accessor instance wraps one target object in a PrivateObject held by BaseShadow. Every
 * property below looks up the target's getter or setter by name and parameter types at run time,
 * so the caller's value or the target's result passes straight through. A test either builds a
 * PrivateObject itself and calls the constructor, or hands an existing ShelveInfo to AttachShadow.
 * The accessor keeps no copy of any property value, so each read reaches the target again.
 */
namespace Valravia.Task.Team.Entity
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Data.Entity;
    using System;
    using Valravia.Task.Team;
    using Valravia.Task.Team.Entity;
    
    
    /// <summary>
    /// The attribute carries the full name of the shadowed class. BaseShadow supplies the
    /// m_privateObject that every member below invokes through.
    /// </summary>
    [ShadowingAttribute("Valravia.Task.Team.Entity.ShelveInfo")]
    public class ShelveInfo_Accessor : BaseShadow
    {
        
        #region Class Members
        
        /// <summary>
        /// Built once by the static initializer and shared by all instances and by AttachShadow.
        /// The assembly string and the type name must match the target exactly. If they do not, the
        /// failure surfaces when the class is first used, because it comes from a static field
        /// initializer.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.Task.Team.Entity.ShelveInfo");
        #endregion
        
        #region Standard Shadow Constructors
        
        /// <summary>
        /// The PrivateObject must already be bound to a ShelveInfo. The base class keeps it, and
        /// every property call below is routed through it.
        /// </summary>
        [DebuggerHidden()]
        public ShelveInfo_Accessor(PrivateObject obj) : 
                base(obj)
        {
        }
        #endregion
        
        #region Standard Shadow Properties
        
        /// <summary>
        /// Exposes the same PrivateType that AttachShadow uses, so tests can reach the target type
        /// without an instance.
        /// </summary>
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
        public static ShelveInfo_Accessor AttachShadow(object instance)
        {
            // Passing m_privateType makes member lookups use the shadowed type rather than
            // whatever runtime type the instance has. For example, AttachShadow(info).ShelvesetId
            // invokes get_ShelvesetId on info.
            return new ShelveInfo_Accessor(new PrivateObject(instance, m_privateType));
        }
        #endregion
        
        #region Field Shadow Properties
        #endregion
        
        #region Field Accessor Properties
        #endregion
        
        #region Method Shadows
        #endregion
        
        #region Property Shadows
        
        
        /// <summary>
        /// This property sets the pattern that every scalar property below follows. The getter
        /// invokes get_X with an empty Type array, which selects the parameterless overload. The
        /// setter invokes set_X with a one-element Type array that matches the property type.
        /// </summary>
        [ShadowingAttribute("ShelvesetId")]
        public int ShelvesetId
        {
            // In every member of this file, the number after @ equals the count of arguments the
            // call passes: 0 for getters and 1 for setters.
            [ShadowingAttribute("get_ShelvesetId@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // The cast is an unbox, so the object returned must be a boxed int. The lookup is
                // by string, so a renamed or retyped target member fails only when the call runs.
                return ((int)(m_privateObject.Invoke("get_ShelvesetId", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_ShelvesetId@1")]
            set
            {
                // The value is boxed into the argument array, and typeof(int) picks the setter
                // taking exactly one int.
                m_privateObject.Invoke("set_ShelvesetId", new Type[] {
                            typeof(int)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("Name")]
        public string Name
        {
            [ShadowingAttribute("get_Name@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // For reference-typed results, the cast lets a null from the target come back as
                // null.
                return ((string)(m_privateObject.Invoke("get_Name", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_Name@1")]
            set
            {
                m_privateObject.Invoke("set_Name", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("Owner")]
        public string Owner
        {
            [ShadowingAttribute("get_Owner@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                return ((string)(m_privateObject.Invoke("get_Owner", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_Owner@1")]
            set
            {
                m_privateObject.Invoke("set_Owner", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("CreateTime")]
        public System.DateTime CreateTime
        {
            [ShadowingAttribute("get_CreateTime@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // DateTime is a struct, so unboxing gives the caller a copy. Changing that copy
                // does not change the target until the setter is called.
                return ((System.DateTime)(m_privateObject.Invoke("get_CreateTime", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_CreateTime@1")]
            set
            {
                m_privateObject.Invoke("set_CreateTime", new Type[] {
                            typeof(System.DateTime)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("Comment")]
        public string Comment
        {
            [ShadowingAttribute("get_Comment@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                return ((string)(m_privateObject.Invoke("get_Comment", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_Comment@1")]
            set
            {
                m_privateObject.Invoke("set_Comment", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("CodeReviewer")]
        public string CodeReviewer
        {
            [ShadowingAttribute("get_CodeReviewer@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                return ((string)(m_privateObject.Invoke("get_CodeReviewer", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_CodeReviewer@1")]
            set
            {
                m_privateObject.Invoke("set_CodeReviewer", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("IsApproved")]
        public bool IsApproved
        {
            [ShadowingAttribute("get_IsApproved@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // The bool properties from here on each go through their own accessor name.
                // Reading one twice invokes the target twice and sees its current value.
                return ((bool)(m_privateObject.Invoke("get_IsApproved", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_IsApproved@1")]
            set
            {
                m_privateObject.Invoke("set_IsApproved", new Type[] {
                            typeof(bool)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("ApplyComment")]
        public string ApplyComment
        {
            [ShadowingAttribute("get_ApplyComment@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                return ((string)(m_privateObject.Invoke("get_ApplyComment", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_ApplyComment@1")]
            set
            {
                m_privateObject.Invoke("set_ApplyComment", new Type[] {
                            typeof(string)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("IsCheck")]
        public bool IsCheck
        {
            [ShadowingAttribute("get_IsCheck@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                return ((bool)(m_privateObject.Invoke("get_IsCheck", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_IsCheck@1")]
            set
            {
                m_privateObject.Invoke("set_IsCheck", new Type[] {
                            typeof(bool)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("IsApproverCheck")]
        public bool IsApproverCheck
        {
            [ShadowingAttribute("get_IsApproverCheck@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                return ((bool)(m_privateObject.Invoke("get_IsApproverCheck", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_IsApproverCheck@1")]
            set
            {
                m_privateObject.Invoke("set_IsApproverCheck", new Type[] {
                            typeof(bool)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("IsAlreadyCheckin")]
        public bool IsAlreadyCheckin
        {
            [ShadowingAttribute("get_IsAlreadyCheckin@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // Same unbox pattern as IsApproved, against get_IsAlreadyCheckin.
                return ((bool)(m_privateObject.Invoke("get_IsAlreadyCheckin", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_IsAlreadyCheckin@1")]
            set
            {
                m_privateObject.Invoke("set_IsAlreadyCheckin", new Type[] {
                            typeof(bool)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("IsNeedFeedBackToAapplicant")]
        public bool IsNeedFeedBackToAapplicant
        {
            [ShadowingAttribute("get_IsNeedFeedBackToAapplicant@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // The method name string must match the target's member character for character,
                // exactly as spelled here.
                return ((bool)(m_privateObject.Invoke("get_IsNeedFeedBackToAapplicant", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_IsNeedFeedBackToAapplicant@1")]
            set
            {
                m_privateObject.Invoke("set_IsNeedFeedBackToAapplicant", new Type[] {
                            typeof(bool)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("IsAlreadyFeedBackToAapplicant")]
        public bool IsAlreadyFeedBackToAapplicant
        {
            [ShadowingAttribute("get_IsAlreadyFeedBackToAapplicant@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // Same pattern, against the target's get_IsAlreadyFeedBackToAapplicant.
                return ((bool)(m_privateObject.Invoke("get_IsAlreadyFeedBackToAapplicant", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_IsAlreadyFeedBackToAapplicant@1")]
            set
            {
                m_privateObject.Invoke("set_IsAlreadyFeedBackToAapplicant", new Type[] {
                            typeof(bool)}, new object[] {
                            value});
            }
        }
        
        
        [ShadowingAttribute("AddToSQLTime")]
        public System.DateTime AddToSQLTime
        {
            [ShadowingAttribute("get_AddToSQLTime@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // Same copy-on-unbox behaviour as CreateTime.
                return ((System.DateTime)(m_privateObject.Invoke("get_AddToSQLTime", new Type[] {}, shadowingExpressionResult_IndexerArgs)));
            }
            [ShadowingAttribute("set_AddToSQLTime@1")]
            set
            {
                m_privateObject.Invoke("set_AddToSQLTime", new Type[] {
                            typeof(System.DateTime)}, new object[] {
                            value});
            }
        }
        
        
        /// <summary>
        /// Returns the linked changesets as the record's own list.
        /// </summary>
        [ShadowingAttribute("ChangeSetInfoes")]
        public virtual System.Collections.Generic.List<ChangesetInfo> ChangeSetInfoes
        {
            [ShadowingAttribute("get_ChangeSetInfoes@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                // The target's getter result arrives as object before any type check.
                System.Object shadowingExpressionResult = m_privateObject.Invoke("get_ChangeSetInfoes", new Type[] {}, shadowingExpressionResult_IndexerArgs);
                Type typeListChangesetInfo = typeof(System.Collections.Generic.List<ChangesetInfo>);
                // List<ChangesetInfo> has only object above it in its inheritance chain, so this
                // test is false. The object from the target's getter is returned as it came.
                if (typeListChangesetInfo.IsSubclassOf(typeof(BaseShadow)))
                {
                    // Invoke the static method AttachShadow on the generated shadow for type parameter T.
                    System.Reflection.MethodInfo attachShadowListargs = typeListChangesetInfo.GetMethod("AttachShadow");
                    System.Object[] attachShadowListargsArgs = new object[] {
                                shadowingExpressionResult};
                    // AttachShadow is static, so the reflected method is invoked with a null
                    // target.
                    shadowingExpressionResult = attachShadowListargs.Invoke(null, attachShadowListargsArgs);
                }
                // A null list from the target stays null through this cast.
                return ((System.Collections.Generic.List<ChangesetInfo>)(shadowingExpressionResult));
            }
            [ShadowingAttribute("set_ChangeSetInfoes@1")]
            set
            {
                // The set method is looked up with parameter type List<ChangesetInfo>, the type of
                // the list passed.
                m_privateObject.Invoke("set_ChangeSetInfoes", new Type[] {
                            typeof(System.Collections.Generic.List<ChangesetInfo>)}, new object[] {
                            ((System.Object)(value) is BaseShadow) ? (System.Object)(((BaseShadow)((System.Object)(value))).Target) : (System.Object)(value)});
            }
        }
        
        
        /// <summary>
        /// Same pattern as ChangeSetInfoes, for the linked work items.
        /// </summary>
        [ShadowingAttribute("WorkItemInfoes")]
        public virtual System.Collections.Generic.List<WorkItemInfo> WorkItemInfoes
        {
            [ShadowingAttribute("get_WorkItemInfoes@0")]
            get
            {
                object[] shadowingExpressionResult_IndexerArgs = new object[] {};
                System.Object shadowingExpressionResult = m_privateObject.Invoke("get_WorkItemInfoes", new Type[] {}, shadowingExpressionResult_IndexerArgs);
                Type typeListWorkItemInfo = typeof(System.Collections.Generic.List<WorkItemInfo>);
                // Same check as in ChangeSetInfoes: List<WorkItemInfo> is not a BaseShadow
                // subclass, so the result comes back unchanged.
                if (typeListWorkItemInfo.IsSubclassOf(typeof(BaseShadow)))
                {
                    // Invoke the static method AttachShadow on the generated shadow for type parameter T.
                    System.Reflection.MethodInfo attachShadowListargs = typeListWorkItemInfo.GetMethod("AttachShadow");
                    System.Object[] attachShadowListargsArgs = new object[] {
                                shadowingExpressionResult};
                    shadowingExpressionResult = attachShadowListargs.Invoke(null, attachShadowListargsArgs);
                }
                return ((System.Collections.Generic.List<WorkItemInfo>)(shadowingExpressionResult));
            }
            [ShadowingAttribute("set_WorkItemInfoes@1")]
            set
            {
                // A List value cannot also be a BaseShadow, so the conditional passes the list
                // itself. A null value goes through as null.
                m_privateObject.Invoke("set_WorkItemInfoes", new Type[] {
                            typeof(System.Collections.Generic.List<WorkItemInfo>)}, new object[] {
                            ((System.Object)(value) is BaseShadow) ? (System.Object)(((BaseShadow)((System.Object)(value))).Target) : (System.Object)(value)});
            }
        }
        #endregion
    }
}
