/*
 * Wraps a ShelvesetFinder object so a test can call its parameterless Execute method through
 * reflection. The class uses the same static PrivateType and AttachShadow setup as the other
 * accessors.
 */
namespace Valravia.Task.Team
{
    using System.Diagnostics;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using Valravia.Task.Team;
    
    
    [ShadowingAttribute("Valravia.Task.Team.ShelvesetFinder")]
    public class ShelvesetFinder_Accessor : BaseShadow
    {
        
        #region Class Members
        
        /// <summary>
        /// Shared by every instance and by AttachShadow. It must name the ShelvesetFinder type and
        /// its assembly exactly.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(@"Valravia.Task.Team, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Valravia.Task.Team.ShelvesetFinder");
        #endregion
        
        #region Standard Shadow Constructors
        
        [DebuggerHidden()]
        public ShelvesetFinder_Accessor(PrivateObject obj) : 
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
        public static ShelvesetFinder_Accessor AttachShadow(object instance)
        {
            // Binds any existing ShelvesetFinder so that Execute can be invoked on it.
            return new ShelvesetFinder_Accessor(new PrivateObject(instance, m_privateType));
        }
        #endregion
        
        #region Field Shadow Properties
        #endregion
        
        #region Field Accessor Properties
        #endregion
        
        #region Method Shadows
        [ShadowingAttribute("Execute@0")]
        [global::System.Diagnostics.DebuggerHidden()]
        public virtual void Execute()
        {
            object[] args = new object[] {};
            // The empty Type array selects the parameterless Execute. The call returns no result
            // to the test.
            this.m_privateObject.Invoke("Execute", new Type[] {}, args);
        }
        #endregion
        
        #region Property Shadows
        #endregion
    }
}
