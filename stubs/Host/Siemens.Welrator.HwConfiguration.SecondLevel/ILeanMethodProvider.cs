// Stand-in for the host framework: a provider of config-object methods, asked by method name before the object's own.
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.HwConfiguration.SecondLevel
{
    public interface ILeanMethodProvider
    {
        /// <summary>Runs the method if this provider handles it; false leaves it to others.</summary>
        bool TryExecute(ILeanProviderContext context, IMethodData methodData);
    }
}
