// Stand-in for the host framework: the frame of a view: the shown control, its parent frame, visibility and closing.
using System;
using System.ComponentModel;
using Siemens.Automation.Basics;

namespace Siemens.Automation.FrameApplication
{
    public interface IViewFrame : IServiceProvider
    {
        string ViewId { get; }
        object View { get; }
        IViewFrame ParentFrame { get; }
        IWorkingContext WorkingContext { get; }
        bool IsClosed { get; }
        bool Visible { get; }
        event EventHandler VisibleChanged;
        event CancelEventHandler Closing;
        event EventHandler Closed;
    }
}
