/*
 * Answers the OwnCompareState attribute of a core object with a fixed CompareIdentical value and a
 * Good result, reading nothing from the device; direct reads and reads started through the base
 * builder both end in CalculateAttributeValue.
 */
#region Using-Directives

using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.SystemDiagnosis.Sdal;

#endregion Using-Directives

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    /// <summary>
    /// Provides property OwnCompareState of an assigned core object; the state is always reported as identical.
    /// </summary>
    public class AB_OwnCompareState : AttributeBuilderBase
    {
        public AB_OwnCompareState(AttributeBuilderContainer attributeBuilderContainer, string attributeName)
            : base()
        {
            // The base constructor takes no arguments, so the owning container and attribute name
            // are assigned here.
            AttributeBuilderContainer = attributeBuilderContainer;
            AttributeName = attributeName;
        }

        protected override OnlineAccessResult InternalGetAttribute(out object value)
        {
            return CalculateAttributeValue(out value);
        }

        protected override void StartGetAttribute()
        {
            // Nothing is fetched, so starting a get calls Changed at once with null arguments.
            Changed(null, null);
        }

        public override OnlineAccessResult CalculateAttributeValue(out object attributeValue)
        {
            CompareState compareState = CompareState.CompareError;
            compareState = CompareState.CompareIdentical;
            attributeValue = compareState;

            // A Good result code lets CyvetraV90EventArgs.Result return this value instead of
            // throwing InvalidOperationException.
            return new OnlineAccessResult { ErrorCode = 0, ResultCode = OnlineErrorState.Good };
        }
    }
}
