/*
 * Holds the acceleration or deceleration value of one traversing block row. Every value written
 * through PropertyValue is rounded to four decimal places before it goes to the base adapter,
 * while reads return the stored value unchanged.
 */
using System;
using System.Globalization;

using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters
{
    /// <summary>
    /// Class for Data item (Acceleration/Deceleration ) in Datasheet
    /// </summary>
    class AccelerationDecelerationPropertyAdapter : PropertyAdapterBase<string>
    {
        #region Constructors
        /// <summary>
        /// The initial value is taken straight from the data item, without going through the
        /// formatter.
        /// </summary>
        public AccelerationDecelerationPropertyAdapter(ProgramTraversingBlockBrowsable propertyContainer,
            TraversingBlockDataItem traversingBlockData)
            : base(propertyContainer,
            traversingBlockData)
        {
            // Default Value
            this.m_PropertyValue = traversingBlockData.ParameterIndexValue;
        }
        #endregion

        #region Formatter
        /// <summary>
        /// Converts the value to decimal, formats it with the four-place pattern in the current
        /// culture and parses it back, also in the current culture. For example, 1.23456 becomes
        /// "1.2346" and then 1.2346m, and 2 becomes 2.0000m. A null value converts to 0, and text
        /// that is not a number throws.
        /// </summary>
        protected object AccelerationDecelerationFormatter(object value)
        {
            // Format the value with four decimal places
            string accAndDecValue = (Convert.ToDecimal(value).ToString(ProgramTraversingConstants.AccAndDecDisplayFormat, CultureInfo.CurrentCulture));

            return Decimal.Parse(accAndDecValue);
        }
        #endregion

        #region PropertyValue
        public override object PropertyValue
        {
            get
            {
                // Returns the stored field, which holds whatever the setter or the constructor
                // last placed there.
                return m_PropertyValue;
            }

            set
            {
                // Format the value
                value = AccelerationDecelerationFormatter(value);
                // Set the data
                base.PropertyValue = value;
            }
        }
        #endregion
    }
}
