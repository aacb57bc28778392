/*
 * Creates domain variants, either by looking up a variable or menu by name, or by wrapping a
 * symbol, bico or menu model object under a given parent.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    internal interface IDomainVariantFactory
    {
        IDomainVariant GetVariable(string variableName);
        IDomainVariant GetMenu(string menuName);

        IDomainVariant Create(ISymbol symbol, IDomainVariant parent);
        IDomainVariant Create(IMddBico bicoSymbol, IDomainVariant parent);
        IDomainVariant Create(IMddMenu menu, IDomainVariant parent);
    }
}
