/*
 * Keeps the clockwise and counter-clockwise limit combo boxes consistent with the DI parameters
 * 29301 to 29304 on drive object 2. FillDiEntriesToControl builds a label-to-parameter map, adds
 * the labels as items and preselects whichever DI already holds that box's limit code.
 * UpdateDiSelectedValue runs when the user picks an item: it refuses a DI whose parameter already
 * holds a nonzero code, showing a message and restoring the prior text. Otherwise it writes 0 to
 * the previously chosen DI and 3 or 4 to the new one. One shared instance holds the remembered
 * selections and ComboBoxName for both boxes, and fill must run before update so the maps exist.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Interface;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.LimitationHandler
{
    internal sealed class DiDoContainer : IDiDoContainer
    {
        #region Member variables

        /// <summary>
        /// Maps DI parameter numbers to labels, with key 0 for the no-selection text; searched by
        /// value to turn a chosen item back into a parameter number.
        /// </summary>
        internal Dictionary<ushort, string> m_DidoDictionary;
        /// <summary>
        /// Maps a DI code to its localized name, used only to fill the conflict message.
        /// </summary>
        internal Dictionary<ushort, string> m_ParamDisplayText;
        #endregion

        #region Properties

        /// <summary>
        /// Last accepted text of each limit box, used to restore the box after a refused choice and
        /// to know which DI to clear.
        /// </summary>
        internal string PreviousCwlValue { get; set; }
        internal string PreviousCcwlValue { get; set; }
        internal string ComboBoxName { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Uses ComboBoxName, so it reflects whichever box was last filled or updated.
        /// </summary>
        internal string GetParamPreviousValue()
        {
            switch (ComboBoxName)
            {
                case Constants.DiResourceKeys.CWL:
                    return PreviousCwlValue;

                case Constants.DiResourceKeys.CCWL:
                    return PreviousCcwlValue;

                default:
                    throw new InvalidOperationException("Invalid Digital Input value Selection: " + ComboBoxName);
            }
        }

        /// <summary>
        /// When no entry matches, FirstOrDefault yields a default pair whose key is 0, so unknown
        /// text is treated like no selection.
        /// </summary>
        internal ushort GetDictionaryKey(Dictionary<ushort, string> dictionaryName, string dictionaryValue)
        {
            var dictionaryMethodKey = dictionaryName.FirstOrDefault(x => x.Value == dictionaryValue).Key;
            return dictionaryMethodKey;
        }

        /// <summary>
        /// Returns null when the code has no display entry, e.g. code 7.
        /// </summary>
        internal string GetDictionaryValue(Dictionary<ushort, string> dictionaryName, int dictionaryKey)
        {
            var dictionaryMethodKey = dictionaryName.FirstOrDefault(x => x.Key == dictionaryKey).Value;
            return dictionaryMethodKey;
        }

        /// <summary>
        /// Rebuilt on every fill call, replacing the maps held by the shared instance.
        /// </summary>
        private void FillDiDoDictionary()
        {
            m_DidoDictionary = new Dictionary<ushort, string>();
            m_DidoDictionary.Add(AppConstants.DefaultSelectedValue, new MultiLanguageString(Constants.DiResourceKeys.Text_NoSelection, typeof(V90PNResources)).ToString());
            m_DidoDictionary.Add(AppConstants.DI1ParameterDONumber, Constants.DiResourceKeys.DI1);
            m_DidoDictionary.Add(AppConstants.DI2ParameterDONumber, Constants.DiResourceKeys.DI2);
            m_DidoDictionary.Add(AppConstants.DI3ParameterDONumber, Constants.DiResourceKeys.DI3);
            m_DidoDictionary.Add(AppConstants.DI4ParameterDONumber, Constants.DiResourceKeys.DI4);

            m_ParamDisplayText = new Dictionary<ushort, string>();
            m_ParamDisplayText.Add(AppConstants.DIParaValueNone, new MultiLanguageString(Constants.DiResourceKeys.Text_NoSelection, typeof(V90PNResources)).ToString());
            m_ParamDisplayText.Add(AppConstants.DiResetAlarm, new MultiLanguageString(Constants.DiResourceKeys.Text_REST, typeof(V90PNResources)).ToString());
            m_ParamDisplayText.Add(AppConstants.DiClockWiseLimit, new MultiLanguageString(Constants.DiResourceKeys.Text_CWL, typeof(V90PNResources)).ToString());
            m_ParamDisplayText.Add(AppConstants.DiCounterClockWiseLimit, new MultiLanguageString(Constants.DiResourceKeys.Text_CCWL, typeof(V90PNResources)).ToString());
            m_ParamDisplayText.Add(AppConstants.DiTorqueLimit, new MultiLanguageString(Constants.DiResourceKeys.Text_TLIM, typeof(V90PNResources)).ToString());
            m_ParamDisplayText.Add(AppConstants.DiSpeedLimit, new MultiLanguageString(Constants.DiResourceKeys.Text_SLIM, typeof(V90PNResources)).ToString());
            m_ParamDisplayText.Add(AppConstants.DiReferencing, new MultiLanguageString(Constants.DiResourceKeys.Text_REF, typeof(V90PNResources)).ToString());
            m_ParamDisplayText.Add(AppConstants.DiEmergencyStop, new MultiLanguageString(Constants.DiResourceKeys.Text_EMGS, typeof(V90PNResources)).ToString());
        }

        /// <summary>
        /// Key 0 short-circuits to 0 without touching a symbol, so the no-selection entry never
        /// triggers a read.
        /// </summary>
        private int GetParamCurrentValue(int paramNumber)
        {
            if (paramNumber != AppConstants.DefaultSelectedValue)
            {
                object paramCurrentValue = SymbolValueHandler.GetValue(AppConstants.StandardTelegramToDOID, (ushort)paramNumber);

                if (paramCurrentValue == null)
                {
                    // Only when no value is cached: read from the device, then fetch again. A
                    // value that is still null converts to 0, the same as a free DI.
                    SymbolValueHandler.ReadSync(AppConstants.StandardTelegramToDOID, (ushort)paramNumber);
                    paramCurrentValue = SymbolValueHandler.GetValue(AppConstants.StandardTelegramToDOID, (ushort)paramNumber);
                }

                return Convert.ToInt32(paramCurrentValue);
            }

            return AppConstants.DIParaValueNone;
        }

        /// <summary>
        /// True means the caller must stop: the choice is unchanged, or the DI is taken and the box
        /// was reverted. False passes the decision on to UpdateDiSelectedValue.
        /// </summary>
        internal bool HandlingExistingConnectionPopUpMessage(System.Windows.Forms.ComboBox comboBoxControl, string previousValue)
        {
            // With no earlier DI, this check is skipped; UpdateDiSelectedValue then performs the
            // occupancy check itself.
            if (previousValue == new MultiLanguageString(Constants.DiResourceKeys.Text_NoSelection, typeof(V90PNResources)).ToString())
            {
                return false;
            }

            string selectedValue = comboBoxControl.SelectedItem.ToString();

            ushort paramNum = GetDictionaryKey(m_DidoDictionary, selectedValue);

            if (paramNum == AppConstants.DefaultSelectedValue)
            {
                return false;
            }

            // Code held by the chosen DI, kept for the conflict message.
            int prevParamValue = Convert.ToInt32(GetParamCurrentValue(paramNum));

            // Reselecting the same DI writes nothing.
            if (previousValue == selectedValue)
            {
                return true;
            }

            ushort currentKey = GetDictionaryKey(m_DidoDictionary, selectedValue);
            if (currentKey == AppConstants.DefaultSelectedValue)
            {
                comboBoxControl.Text = previousValue;
                return true;
            }

            // A DI holding 0 is free, so the caller may bind it.
            if (GetParamCurrentValue(currentKey) == AppConstants.DIParaValueNone) //to check if no existing connection
            {
                return false;
            }

            // Example: CWL was "DI 1" and "DI 2" holds 11. The message names the torque-limit text
            // and the box returns to "DI 1".
            GenerateMessageBox(comboBoxControl, prevParamValue);
            comboBoxControl.Text = previousValue;
            
            return true;
        }

        /// <summary>
        /// Only the CWL and CCWL boxes are tracked; other names are ignored.
        /// </summary>
        private void UpdatePreviousValueBasedOnCb(ComboBox comboBoxControl)
        {
            switch (comboBoxControl.Name)
            {
                case Constants.DiResourceKeys.CCWL:
                    PreviousCcwlValue = comboBoxControl.Text;
                    break;

                case Constants.DiResourceKeys.CWL:
                    PreviousCwlValue = comboBoxControl.Text;
                    break;
            }
        }

        //Create MSGBox to handle existing mapping scenario
        private void DiMessageBoxHandling(string messageId, string messageInfo, string captionId, MessageBoxIcon messageBoxIcon, MessageBoxButtons messageBoxButtons)
        {
            // Informational OK dialog with the first button as default; nothing is returned.
            MessageBox.Show(messageId, messageInfo, captionId, messageBoxButtons, messageBoxIcon, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Writes only if the DI still holds 0, so an occupied DI is never overwritten. It also
        /// records the box's text as the new previous value.
        /// </summary>
        internal void SetDiCurrentValueToNewValue(System.Windows.Forms.ComboBox comboBoxControl, ushort paramNum)
        {
            if (GetParamCurrentValue(paramNum) == AppConstants.DIParaValueNone)
            {
                switch (comboBoxControl.Name)
                {
                    case Constants.DiResourceKeys.CWL:
                        SymbolValueHandler.SetValue(AppConstants.StandardTelegramToDOID, paramNum, AppConstants.DiClockWiseLimit);
                        PreviousCwlValue = comboBoxControl.Text;
                        break;
                    case Constants.DiResourceKeys.CCWL:
                        SymbolValueHandler.SetValue(AppConstants.StandardTelegramToDOID, paramNum, AppConstants.DiCounterClockWiseLimit);
                        PreviousCcwlValue = comboBoxControl.Text;
                        break;
                }
            }
        }

        /// <summary>
        /// Releases the previously bound DI by writing 0; no-selection or unknown text maps to key
        /// 0 and writes nothing.
        /// </summary>
        internal void SetDiCurrentValueToDefault(string previousValue)
        {
            ushort previousParamNum = GetDictionaryKey(m_DidoDictionary, previousValue);

            if (previousParamNum == AppConstants.DefaultSelectedValue)
            {
                return;
            }

            SymbolValueHandler.SetValue(AppConstants.StandardTelegramToDOID, previousParamNum, AppConstants.DiParamNone);
        }
        #endregion

        #region IDiDoContainer Members

        /// <summary>
        /// Gets and set the Symbol Value
        /// </summary>
        public ISymbolValueHandler SymbolValueHandler { get; set; }

        /// <summary>
        /// Method to fill enum values to Digitial Input Combo Box control
        /// </summary>
        public void FillDiEntriesToControl(ComboBox comboBoxControl)
        {
            // Recorded before anything else so later previous-value lookups use this box.
            ComboBoxName = comboBoxControl.Name; //to get the combobox control name
            // The maps must exist before the loop and before any UpdateDiSelectedValue call.
            FillDiDoDictionary();

            foreach (KeyValuePair<ushort, string> dictValue in m_DidoDictionary)
            {
                if (!comboBoxControl.Items.Contains(dictValue.Value))
                {
                    comboBoxControl.Items.Add(dictValue.Value);
                }

                // handling for existing DI/DO values - to fill the DI/DO combobox control with current value and set preious value varaibale accordingly
                switch (GetParamCurrentValue(dictValue.Key))
                {
                    // A DI holding 3 becomes the CWL box's text, and a DI holding 4 becomes the
                    // CCWL box's text. The same DI is left unselected in the other box.
                    case AppConstants.DiClockWiseLimit:
                        if (comboBoxControl.Name == Constants.DiResourceKeys.CWL)
                        {
                            comboBoxControl.Text = dictValue.Value;
                            PreviousCwlValue = comboBoxControl.Text;
                            continue;
                        }
                        break;

                    case AppConstants.DiCounterClockWiseLimit:
                        if (comboBoxControl.Name == Constants.DiResourceKeys.CCWL)
                        {
                            comboBoxControl.Text = dictValue.Value;
                            PreviousCcwlValue = comboBoxControl.Text;
                            continue;
                        }
                        break;

                    default:
                        // Key 0 sets the no-selection text. A DI visited later that holds this
                        // box's code replaces it.
                        if (dictValue.Key == AppConstants.DIParaValueNone) //paramNumber 0 is for "no value"
                        {
                            comboBoxControl.Text = dictValue.Value;
                            UpdatePreviousValueBasedOnCb(comboBoxControl);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Method to update selected DI value to the control
        /// </summary>
        /// <param name="comboBoxControl"></param>
        public void UpdateDiSelectedValue(ComboBox comboBoxControl)
        {
            // Must precede GetParamPreviousValue, which throws for names other than CWL and CCWL.
            ComboBoxName = comboBoxControl.Name; //to get the combobox control name

            if (HandlingExistingConnectionPopUpMessage(comboBoxControl, GetParamPreviousValue()))
            {
                return;
            }

            ushort newParamNum = GetDictionaryKey(m_DidoDictionary, comboBoxControl.SelectedItem.ToString());

            // Choosing no selection frees the old DI and records the new text, without checking
            // for conflicts.
            if (newParamNum == AppConstants.DefaultSelectedValue)
            {
                SetDiCurrentValueToDefault(GetParamPreviousValue());
                UpdatePreviousValueBasedOnCb(comboBoxControl);
                return;
            }

            // Repeats the occupancy check, covering the case where the previous value was no
            // selection and the handler returned false early.
            int newParamValue = Convert.ToInt32(GetParamCurrentValue(newParamNum));

            // Example: CCWL was empty and the user picks "DI 3", whose parameter 29303 holds 24;
            // the referencing text is shown and the box reverts.
            if (newParamValue != AppConstants.DIParaValueNone)
            {
                GenerateMessageBox(comboBoxControl, newParamValue);
                comboBoxControl.Text = GetParamPreviousValue();
                return;
            }

            // Order matters: free the old DI, then bind the new one. Example: CWL moves from "DI
            // 1" to "DI 2", so 29301 gets 0 and 29302 gets 3.
            SetDiCurrentValueToDefault(GetParamPreviousValue());
            SetDiCurrentValueToNewValue(comboBoxControl, newParamNum);
        }
        #endregion

        //To generate messagebox based on the limitation rules
        private void GenerateMessageBox(System.Windows.Forms.ComboBox comboBoxControl, int currentParamValue)
        {
            string captionID = new MultiLanguageString(Constants.DiResourceKeys.Text_ExistingConnectionCaptionID, typeof(V90PNResources)).ToString();
            string messageId = new MultiLanguageString(Constants.DiResourceKeys.Text_InterConnectionMessageID, typeof(V90PNResources)).ToString();
            // The box text fills the first and third placeholders; the second is the name of the
            // conflicting code, or null if it has no entry.
            string messageInfo = string.Format(new MultiLanguageString(Constants.DiResourceKeys.Text_InterConnectionMessageInfo, typeof(V90PNResources)).ToString(), comboBoxControl.Text, GetDictionaryValue(m_ParamDisplayText, currentParamValue), comboBoxControl.Text);
            DiMessageBoxHandling(messageId, messageInfo, captionID, MessageBoxIcon.Information, MessageBoxButtons.OK);
        }
        /// <summary>
        /// Every caller gets the same instance, so remembered values and maps are shared by both
        /// limit boxes.
        /// </summary>
        public static DiDoContainer GetInstance
        {
            get
            {
                return s_Instance.Value;
            }
        }
        /// <summary>
        /// Lazy creates the single instance on first access, and its default mode makes that
        /// creation thread-safe.
        /// </summary>
        private static readonly Lazy<DiDoContainer> s_Instance = new Lazy<DiDoContainer>(() => { return new DiDoContainer(); });
    }
}
