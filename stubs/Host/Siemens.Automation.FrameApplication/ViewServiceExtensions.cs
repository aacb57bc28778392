// Stand-in for the host framework: the services of a frame's view (its IViewSessionState, …), where the view offers them.
using System;

namespace Siemens.Automation.FrameApplication
{
    public static class ViewServiceExtensions
    {
        public static object GetService(this object view, Type serviceType) => (view as IServiceProvider)?.GetService(serviceType);
    }
}
