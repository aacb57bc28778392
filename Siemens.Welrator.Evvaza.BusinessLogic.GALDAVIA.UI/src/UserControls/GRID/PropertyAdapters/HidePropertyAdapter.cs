/*
 * Exposes the hide flag of one traversing block row as a bool property for the grid, which paints
 * the Hide column as a check box. Reads and writes go straight to the row's BitManipulator, and
 * each write raises a property-changed notification afterwards.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridData;
using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.PropertyAdapters
{
    internal class HidePropertyAdapter : PropertyAdapterBase<bool>
    {
        private readonly BitManipulator m_BitManipulator;

        public HidePropertyAdapter(ProgramTraversingBlockBrowsable propertyContainer, TraversingBlockDataItem traversingBlockData)
            : base(propertyContainer, traversingBlockData)
        {
            m_BitManipulator = traversingBlockData.BitManipulator;
        }

        public override object PropertyValue
        {
            get
            {
                return m_BitManipulator.HidePropertyValue;
            }
            set
            {
                var propertyChanged = new PropertyAdapterUpdateEventArgs();
                propertyChanged.PropertyChangedReason = PropertyChangedReason.Other;
                // Convert.ToBoolean turns either a bool or a text such as "True" into the flag.
                m_BitManipulator.HidePropertyValue = Convert.ToBoolean(value);
                OnPropertyChanged(propertyChanged);
            }
        }
    }
}
