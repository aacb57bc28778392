// Stand-in for the host framework: an object that knows the working context it lives in.
namespace Siemens.Automation.Basics
{
    public interface IWorkingContextProvider
    {
        IWorkingContext WorkingContext { get; }
    }
}
