// Stand-in for the host framework: the meta type of a core object to be created.
namespace Siemens.Automation.ObjectFrame.Meta
{
    public interface IObjectTypeInfo
    {
        string Name { get; }
    }
}
