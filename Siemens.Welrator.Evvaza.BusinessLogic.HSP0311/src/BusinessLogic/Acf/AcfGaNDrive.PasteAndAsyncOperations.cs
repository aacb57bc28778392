using System;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.Acf
{
    public sealed partial class AcfGaNDrive
    {
        /// <summary>Online functions run synchronously only (DoOperation).</summary>
        IAsyncResult IOnlineFunctionProvider.BeginOperation(string operationName, object argument, ICoreObject onlineTarget, AsyncCallback callback, object state)
        {
            throw new NotSupportedException();
        }

        void IOnlineFunctionProvider.EndOperation(IAsyncResult asyncResult)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Defines the paste (copy) handling of the drives: the copy takes the parameters with its
        /// attributes, like a created drive.
        /// </summary>
        private void OnPaste(object sender, ActionInitEventArgs eventArgs)
        {
        }
    }
}
