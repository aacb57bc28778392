// Stand-in for the host framework: the frame of an editor: its state (offline/online), visibility and closing.
using System;
using System.ComponentModel;

namespace Siemens.Automation.FrameApplication
{
    public interface IEditorFrame
    {
        string Id { get; }
        string InstanceName { get; }
        EditorState EditorState { get; set; }
        bool IsClosed { get; }
        bool Visible { get; }
        event EventHandler<EditorStateChangedEventArgs> EditorStateChanged;
        event EventHandler VisibleChanged;
        event CancelEventHandler Closing;
    }
}
