// Stand-in for the host framework: the frame of an editor: its state (offline/online), visibility and closing.
using System;
using System.ComponentModel;

namespace Siemens.Automation.FrameApplication
{
    public interface IEditorFrame
    {
        EditorState EditorState { get; set; }
        /// <summary>The editor's kind, and the name of the instance (it carries the ids of the objects it edits).</summary>
        string Id { get; }
        string InstanceName { get; }
        bool IsClosed { get; }
        bool Visible { get; }
        event EventHandler<EditorStateChangedEventArgs> EditorStateChanged;
        event EventHandler VisibleChanged;
        event CancelEventHandler Closing;
    }
}
