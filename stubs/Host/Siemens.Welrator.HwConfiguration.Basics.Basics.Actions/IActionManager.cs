// Stand-in for the host framework: runs an action's steps in sequence-number order.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IActionManager
    {
        bool IsCheckOnly { get; }
        void RegisterForStep(int sequenceNumber, ActionStepCallback callback);
        void Execute(IActionData actionData);
    }
}
