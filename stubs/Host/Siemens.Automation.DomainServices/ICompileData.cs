// Stand-in for the host framework: the data of one compile run: the object compiled.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainServices
{
    public interface ICompileData
    {
        ICoreObject CompileBase { get; }
    }
}
