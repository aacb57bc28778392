/*
 * Adds no members; combines the nested and variable variant contracts.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    internal interface IArrayRootVariant : INestedVariant, IVariableVariant
    {
    }
}
