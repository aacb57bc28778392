using System;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.BackupRestore
{
    /// <summary>
    /// Backup and restore data transfer: fills the P803 choices into a combobox and the P802 index
    /// into a textbox, then starts the transfer.
    /// </summary>
    internal interface ILoadDataSupport
    {
        /// <summary>
        /// Gets or sets ConfigFacade.
        /// </summary>
        IConfigServiceFacade ConfigFacade { get; set; }

        /// <summary>
        /// Fills the DeviceDataTransfer options to combobox control.
        /// </summary>
        /// <param name="comboboxControl">Combobox control.</param>
        void FillDeviceDataTransferOptionsToControl(ComboBox comboboxControl);

        /// <summary>
        /// Fills the memory card dataTransfer options to textbox control.
        /// </summary>
        /// <param name="textBoxControl">Textbox control.</param>
        void FillMemoryCardDataTransferOptionsToControl(TextBox textBoxControl);

        /// <summary>
        /// Set P803 value based on combobox selection.
        /// </summary>
        /// <param name="index">comboboxselection.</param>
        void SetP803WithComboboxSelection(int index);

        /// <summary>
        /// Set P802(TagIndex) based on textbox text change.
        /// </summary>
        /// <param name="newValue">textbox text.</param>
        void SetP802WithTextBoxTextChange(object newValue);

        /// <summary>
        /// Initiates the Datatransfer.
        /// </summary>
        /// <param name="setValue">set value.</param>
        void InitiateDataTransfer(object setValue);

        /// <summary>
        /// ValueChanged EventHandler.
        /// </summary>
        event EventHandler<EventArgs> ValueChanged;

        /// <summary>
        /// Both arguments are passed by ref, so an implementation can change the message text and
        /// caption the caller shows, as well as returning a string.
        /// </summary>
        string MessageBoxHandling(ref string messageText, ref string messageBoxCaption);

        /// <summary>
        /// Invoke ValueChanged event.
        /// </summary>
        void InvokeValueChangeEvent();

        /// <summary>
        /// Validates P802 value ranges.
        /// </summary>
        /// <param name="textBoxControl">TextBox.</param>
        /// <returns>valid string.</returns>
        string ValidateP802ValueRange(TextBox textBoxControl);

        /// <summary>
        /// Disposes load data param.
        /// </summary>
        void DisposeLoadDataParam();

    }
}
