/*
 * Supplies a fixed list of standard values for a combo box cell; since the list is marked
 * exclusive, the choice is restricted to the entries given to the constructor, which the mode and
 * transition adapters supply.
 */
using System.Collections;
using System.ComponentModel;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters
{
    internal class ModeTypeConverter : TypeConverter
    {
        private IList m_ComboValues;

        public ModeTypeConverter(IList comboValues)
        {
            m_ComboValues = comboValues;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }


        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_ComboValues);
        }
    }
}
