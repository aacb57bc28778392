// Stand-in for the host framework: the enums of Siemens.Automation.FrameApplication.

namespace Siemens.Automation.FrameApplication
{
    public enum EditorState { Idle, Offline, OfflineWithClosedObjects, Online, Activated, ColdActivation, HotDeactivation, Enabled, ReadOnly, PreEditing, ValueDisplay, ValueEditing }
}
