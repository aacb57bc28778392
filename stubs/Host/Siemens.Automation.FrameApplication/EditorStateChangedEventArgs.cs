// Stand-in for the host framework: an editor's change of state (e.g. offline to online).
using System;

namespace Siemens.Automation.FrameApplication
{
    public class EditorStateChangedEventArgs : EventArgs
    {
        public EditorStateChangedEventArgs(EditorState previousState, EditorState currentState)
        {
            PreviousState = previousState;
            CurrentState = currentState;
        }

        public EditorState PreviousState { get; }
        public EditorState CurrentState { get; }
    }
}
