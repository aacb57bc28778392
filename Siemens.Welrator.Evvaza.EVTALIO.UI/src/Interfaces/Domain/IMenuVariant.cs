/*
 * A distinct type that derives only from INestedVariant, adding nothing.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    internal interface IMenuVariant : INestedVariant
    {
    }
}
