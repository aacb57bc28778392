/*
 * Turns the collection given to the constructor into a drop-down list of job values. Because the
 * standard values are exclusive, only entries from that list can be chosen.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.TypeConverters
{
    internal class JobTypeConverter : TypeConverter
    {
        private readonly ICollection m_ComboValues;

        public JobTypeConverter(ICollection comboValues)
        {
            this.m_ComboValues = comboValues;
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
            // Each call wraps the stored collection in a new StandardValuesCollection.
            return new StandardValuesCollection(m_ComboValues);
        }
    }
}
