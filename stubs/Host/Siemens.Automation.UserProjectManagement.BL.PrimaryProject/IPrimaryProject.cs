// Stand-in for the host framework: the open project.
namespace Siemens.Automation.UserProjectManagement.BL.PrimaryProject
{
    public interface IPrimaryProject
    {
        string Name { get; }
    }
}
