using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using System;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos
{
    internal class ControlModeSelectionHandler : IControlModeChangeNotification
    {
        private readonly IConfigBase m_ConfigBase;

        internal ushort TelegramId { get; set; }

        public ControlModeSelectionHandler(IConfigBase configBase)
        {
            this.m_ConfigBase = configBase;
        }

        void IControlModeChangeNotification.OnSelectionChanged(object sender, ToDoChangedControlModeSelectionEventArgs e)
        {
            FireControlModeValueChanged(e.ControlModeSelectedValue);
        }

        /// <summary>
        /// By setting the control mode parameter current value to the telegram
        /// it is needed to updated the default value with the working telegram value
        /// </summary>
        /// <param name="symbolCurrentValue"></param>
        internal void FireControlModeValueChanged(int symbolCurrentValue)
        {
            // Any other value leaves TelegramId as it was, but the current value is still written
            // again below.
            switch (symbolCurrentValue)
            {
                //GUESS CONTROL MODE
                case 1:
                    {
                        TelegramId = 111;
                        break;
                    }
                //URF CONTROL MODE
                case 2:
                    {
                        // Can return 0 when no linked object has a readable IsCPUType1200
                        // attribute.
                        TelegramId = GetDefaultTelegramIdBasedOnSpeedMode();
                        break;
                    }
                default:
                    break;
            }
            UpdateTelegramDefaultValue();
        }

        /// <summary>
        /// This function is needed in the urf control mode case
        /// in case of the 1200, 
        /// it is default telegram value is : 3
        /// in case of any other CPU its default telegram value is 105
        /// 105, Free telegram configuration with word length 4/4
        /// </summary>
        /// <returns></returns>
        private ushort GetDefaultTelegramIdBasedOnSpeedMode()
        {
            ushort defaultTelegramValue = 0;
            if (this.m_ConfigBase.ConfigObject == null)
            {
                return defaultTelegramValue;
            }
            var configObjectCollection = this.m_ConfigBase.ConfigObject.LinkAccess.GetLinkedObjects((int)DeviceItemData.LogicallyDependentItems, null);
            HwConfiguration.Basics.Basics.AttributeAccessCode attributeAccessCode = new HwConfiguration.Basics.Basics.AttributeAccessCode();
            // When several linked objects answer, the last readable one wins. The access code is
            // renewed for each object so an earlier result does not carry over.
            foreach (IConfigObject configObject in configObjectCollection)
            {
                var cpu1200Variant = configObject.AttributeAccess.GetAnyAttribute<bool>("IsCPUType1200", attributeAccessCode.GetNew(), false);
                if (attributeAccessCode.IsOkay)
                {
                    // Example: a linked object with IsCPUType1200 = true gives telegram 3, and
                    // false gives 105.
                    defaultTelegramValue = cpu1200Variant ? (ushort)3 : (ushort)105;
                }
            }
            return defaultTelegramValue;
        }

        private void UpdateTelegramDefaultValue()
        {
            // Does nothing if either the config object or the ACF is missing.
            var symbols = this.m_ConfigBase.ConfigObject?.AcfManager.GetSingleAcfByInterface(typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf.AcfCyvetraV90)) as ISymbols;
            symbols?.UpdateDefaultValue(TelegramId, "TelegrammType");
            // Order matters: the default value is updated first, then the parameter is reset, then
            // the current value is set, so 922 ends up holding TelegramId.
            symbols?.ResetParam(2, 922, TelegramId);
            symbols?.SetCurrentValue(2, 922, TelegramId);
        }
    }

    public class ToDoChangedControlModeSelectionEventArgs : EventArgs
    {
        internal int ControlModeSelectedValue { get; }

        public ToDoChangedControlModeSelectionEventArgs(int controlModeSelectedValue)
        {
            this.ControlModeSelectedValue = controlModeSelectedValue;
        }
    }
}
