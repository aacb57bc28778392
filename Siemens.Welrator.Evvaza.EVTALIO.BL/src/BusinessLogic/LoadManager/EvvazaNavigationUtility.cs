/*
 * Helpers over the object frame model that read and set attribute sets on core objects. They find
 * a child of one fixed subtype, read an object's subtype from its core attributes, and set the
 * online host priority on a list of targets. GetHeadModule calls GetSubType for each child, so a
 * child without core attributes makes the search throw instead of being skipped.
 */
using System;
using System.Collections;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.LoadManager
{
    internal static class EvvazaNavigationUtility
    {
        private const string HeadModuleSubType = "ET200Pro.IM.PN";

        /// <summary>
        /// Returns the first direct child whose subtype is ET200Pro.IM.PN. Returns null when there
        /// are no children or when no child matches.
        /// </summary>
        internal static ICoreObject GetHeadModule(ICoreObject headmodule)
        {
            ICoreObjectCollection children = headmodule.GetLinkedObjects(CoreObject.Children);
            if (children != null)
            {
                foreach (ICoreObject child in (IEnumerable)children)
                {
                    if (GetSubType(child) == HeadModuleSubType)
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the value on each entry in list order. Every entry must be an ICoreObject or the
        /// cast throws, and an entry without diagnostic attributes throws after earlier entries
        /// have already been changed.
        /// </summary>
        internal static void UpdateOnlineHostPriority(IList offlineTargetsList, int value)
        {
            foreach (object offlineTarget in offlineTargetsList)
            {
                var diagAttrs = (IDiagnosticAttributes)((ICoreObject)offlineTarget).GetAttributeSet(typeof(IDiagnosticAttributes));
                if (diagAttrs == null)
                {
                    throw new NotSupportedException("AcfFC2.UpdateOnlineHostPriority: diagAttrs is null");
                }
                diagAttrs.OnlineHostPriority = value;
            }
        }

        internal static string GetSubType(ICoreObject coreObject)
        {
            var coreObjCoreAttrs = (ICoreAttributes)coreObject.GetAttributeSet(typeof(ICoreAttributes));
            if (coreObjCoreAttrs == null)
            {
                throw new NotSupportedException("AcfFC2.GetSubType: coreObjCoreAttrs is null");
            }
            return coreObjCoreAttrs.Subtype;
        }
    }
}
