// Stand-in for the host framework: the core objects a named navigation of the link navigator found.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IEvvazaCoreObjectCollection : IBaseEvvazaCoreObjectCollection
    {
    }
}
