using System;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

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
    }
}
