// Stand-in for the host framework: the persistence of the project the core objects live in.
namespace Siemens.Automation.ObjectFrame
{
    public interface ICorePersistence
    {
        string ProjectPath { get; }
        bool IsReadOnly { get; }
        Transaction BeginTransaction();
    }
}
