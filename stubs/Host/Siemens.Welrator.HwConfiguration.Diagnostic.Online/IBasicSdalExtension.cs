// Stand-in for the host framework: an extension of the system diagnosis that answers online attributes of a core object.
using System;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Diagnostic.Online
{
    public interface IBasicSdalExtension : IServiceProvider
    {
        bool SupportsAttribute(ICoreObject onlineCore, string attributeName);
        OnlineAccessResult GetAttribute(ICoreObject onlineCore, string attributeName, out object value);
        void AsyncGetAttribute(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler);
        void BeginSequence(ICoreObject onlineCore, string attributeName);
        void EndSequence(ICoreObject onlineCore, string attributeName);
    }
}
