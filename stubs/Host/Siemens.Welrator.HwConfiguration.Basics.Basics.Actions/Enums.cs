// Stand-in for the host framework: delegates of Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public delegate void MethodCallback(IMethodData methodData);

    public delegate void ActionInitEventHandler(object sender, ActionInitEventArgs e);

    public delegate void ActionStepCallback(int sequenceNumber, IActionData data);
}
