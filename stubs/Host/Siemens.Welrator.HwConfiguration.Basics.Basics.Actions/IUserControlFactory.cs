// Stand-in for the host framework: creates the editor pages of a device by page id.

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IUserControlFactory
    {
        object CreateUserControl(string userControlId);
    }
}
