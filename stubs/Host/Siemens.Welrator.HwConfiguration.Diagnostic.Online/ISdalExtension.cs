// Stand-in for the host framework: a diagnosis extension that also observes attributes cyclically, per cookie.
using System;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Diagnostic.Online
{
    public interface ISdalExtension : IBasicSdalExtension
    {
        IOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler);
        void StartGetAttribute(IOnlineAccessCookie cookie);
        void EndGetAttribute(IOnlineAccessCookie cookie);
    }
}
