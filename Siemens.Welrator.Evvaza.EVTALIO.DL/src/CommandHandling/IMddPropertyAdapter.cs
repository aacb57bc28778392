using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.CommandHandling
{
    /// <summary>
    /// The property adapter that carries the name and value of a changed parameter in a command.
    /// </summary>
    public interface IMddPropertyAdapter : IPropertyAdapter
    {
    }
}
