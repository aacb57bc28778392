// Stand-in for the host framework: a config object's methods, registered by name and called by name, and its action events.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IBaseActions
    {
        void RegisterMethod(string methodName, MethodCallback callback);
        void RegisterMulticastMethod(string methodName, int priority, MethodCallback callback);
        void UnregisterMethod(string methodName);
        void UnregisterMulticastMethod(string methodName, int priority, MethodCallback callback);
        bool CallMethod(IMethodData methodData);
        event ActionInitEventHandler CreateInit;
        event ActionInitEventHandler CopyInit;
        event ActionInitEventHandler ExchangeInit;
    }
}
