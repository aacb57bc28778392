/*
 * Public contract exposing a core attribute set as settable properties, obtained through
 * ICoreObjectService.GetAttributeSet.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet
{
    public interface ICoreAttributesService : IAttributeSetService
    {
        #region TIA_Element_Properties
       
        string Name { get; set; }

        string Subtype { get; set; }

        ICoreObject Parent { get; set; }

        #endregion
    }
}
