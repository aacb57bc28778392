/*
 * Abstract group box for parameter groups: besides the enable state from its base, subclasses set
 * the checked and transferred state of their parameters and write them to the offline project.
 */
using System;
using Siemens.Automation.UI;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    public abstract class UnifiedParameterGroupBox : UnifiedServoDriveGroupBox
    {
        public abstract void SetAllParametersCheckedState(ParamCheckedState a_NewParamChkState);

        public abstract void SetAllParametersTransferredState(Boolean a_NewTransferredState);

        public abstract void WriteParametersToOfflineProject(IOnlineService OnlineService, IConfigBase ConfigObject);
    }
}
