/*
 * Adds nothing; a distinct type over nested and variable variants.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    internal interface IEnumeratedVariant : INestedVariant, IVariableVariant
    {
    }
}
