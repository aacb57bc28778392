// Stand-in for the host framework: the working context through which components reach the DLC manager.
namespace Siemens.Automation.Basics
{
    public interface IWorkingContext
    {
        IDlcManager DlcManager { get; }
        object GetService(System.Type serviceType);
        object GetService(string serviceName);
        IDlcResolver DlcResolver { get; }
        string Scope { get; }
        bool IsViewContext { get; }
    }
}
