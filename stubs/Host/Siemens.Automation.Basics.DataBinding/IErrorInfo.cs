// Stand-in for the host framework: the outcome of a validation: a state and its description.
namespace Siemens.Automation.Basics.DataBinding
{
    public interface IErrorInfo
    {
        ErrorState ErrorState { get; set; }
        string ErrorDescription { get; set; }
    }
}
