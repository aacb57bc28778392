// Stand-in for the host framework: runs named online operations on an online target.
using System;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public interface IOnlineFunctionProvider
    {
        void DoOperation(string operationName, object argument, ICoreObject onlineTarget);
        IAsyncResult BeginOperation(string operationName, object argument, ICoreObject onlineTarget, AsyncCallback callback, object state);
        void EndOperation(IAsyncResult asyncResult);
    }
}
