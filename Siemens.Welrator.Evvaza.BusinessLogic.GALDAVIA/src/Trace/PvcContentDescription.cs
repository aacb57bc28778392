using System;
using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication.PropertyEditor;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace {
    /// <summary>
    /// A PvcContentDescription class wich containes only one xml node.
    /// All Objects in the objectTablet will returned.
    /// </summary>
    internal sealed class PvcContentDescription : IPvcContentDescriptionEx {
        /// <summary>
        /// Initializes the Instance of the PvcContentDescription class.
        /// Sets the Internal XML Node and ObjectTable to given Parameters.
        /// </summary>
        /// <param name="xmlNode">Internal XML Node of the PvcContentDescription</param>
        /// <param name="objectTable">Object Table of the PvcContentDescription</param>
        public PvcContentDescription(XmlNode xmlNode, IReadOnlyDictionary<string, object> objectTable) {
            // The dictionary is stored as given, not copied, so later changes by the caller show
            // through CreateTargetObjects.
            this.m_XmlNode = xmlNode;
            this.m_ObjectTable = objectTable;
        }

        /// <summary>
        /// With no object table, CreateTargetObjects returns null.
        /// </summary>
        public PvcContentDescription(XmlNode xmlNode): this(xmlNode, null) {
        }

        #region IPvcContentDescription Members

        /// <summary>
        /// Get the XML Node of the PvcContentDescription.
        /// </summary>
        XmlNode IPvcContentDescriptionEx.XmlNode {
            get { return this.m_XmlNode; }
        }

        /// <summary>
        /// Creates the all Objects they are needed by the PVC.
        /// </summary>
        /// <param name="uiWorkingContext">The IWorkingContext instance for that Objects are referenced/opened</param>
        /// <param name="propertyPageConfiguration">Configuration used for initialization</param>
        /// <returns>Dictionary, containing all objects the viewcontrol needs</returns>
        IReadOnlyDictionary<string, object> IPvcContentDescriptionEx.CreateTargetObjects(IWorkingContext uiWorkingContext, PropertyPageConfiguration propertyPageConfiguration) {
            // A null context is accepted and clears ViewWorkingContext; only a non-null context
            // that is not a view context is rejected.
            if (uiWorkingContext != null && !uiWorkingContext.IsViewContext) {
                throw new ArgumentException("uiWorkingContext is not a UI WorkingContext");
            }
            // The check above repeats the setter's rule, so the context is tested before it is
            // stored.
            this.ViewWorkingContext = uiWorkingContext;
            // The same table instance is returned on every call, whatever the context or
            // configuration passed in.
            return this.m_ObjectTable;
        }


        /// <summary>
        /// Get the Working context of the PVC.
        /// </summary>
        public IWorkingContext ViewWorkingContext {
            get {
                return this.m_ViewWorkingContext;
            }
            private set {
                // Null is allowed here so the view context can be cleared; any other value must
                // report IsViewContext.
                if (value != null && value.IsViewContext == false) {
                    throw new ArgumentException("No ViewWorkingContext");
                }
                this.m_ViewWorkingContext = value;
            }
        }

        #endregion

        #region private Member
        private readonly IReadOnlyDictionary<string, object> m_ObjectTable;
        private readonly XmlNode m_XmlNode;
        private IWorkingContext m_ViewWorkingContext;
        #endregion
    }
}
