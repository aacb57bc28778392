/*
 * Extends the combo box facade so typed input is checked key by key against the adapter's
 * IPropertyValidateInput service. KeyDown runs first and records the current text. For Backspace
 * or Delete, KeyDown predicts the text after deletion, suppresses the key if that text is invalid,
 * and sets m_Handled so the following KeyPress check is skipped. For other keys, KeyPress predicts
 * the text after inserting the typed character at the caret or over the selection, and marks the
 * key handled if that result fails validation. The handlers are attached only while the adapter
 * offers the validation service.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering.ControlFacadeExtensions;

internal class ComboBoxFacadeExtension : ComboBoxFacade
{
    /// <summary>
    /// Reset at the start of each KeyDown and set once KeyDown has judged a deletion, so KeyPress
    /// skips keys already validated.
    /// </summary>
    private bool m_Handled;

    /// <summary>
    /// Text captured on KeyDown and restored by KeyPress when the current text itself no longer
    /// validates.
    /// </summary>
    private string m_Text;

    public ComboBoxFacadeExtension(ComboBox comboBox)
        : base(comboBox)
    {
    }

    /// <summary>
    /// Handlers are removed before being conditionally re-added, so switching adapters never leaves
    /// a handler attached twice.
    /// </summary>
    protected override void OnAdapterChanged(IPropertyAdapter oldAdapter, IPropertyAdapter newAdapter)
    {
        base.OnAdapterChanged(oldAdapter, newAdapter);
        ((Control)base.Control).KeyDown -= ComboBox_FirstLevelKeyDown;
        ((Control)base.Control).KeyPress -= Control_KeyPress;
        if (((IServiceProvider)base.Adapter)?.GetService(typeof(IPropertyValidateInput)) != null)
        {
            ((Control)base.Control).KeyDown += ComboBox_FirstLevelKeyDown;
            ((Control)base.Control).KeyPress += Control_KeyPress;
        }
    }

    private void Control_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (base.Adapter == null || m_Handled)
        {
            return;
        }
        if (!(sender is ComboBox comboBox))
        {
            return;
        }
        RolloutInfo errorInfo = new RolloutInfo();
        CultureInfo culture = CultureInfo.CurrentCulture;
        ITypeDescriptorContext context = new PETypeDescriptorContext((IPropertyContainer)null, base.Adapter);
        IPropertyValidateInput propertyValidateInput = (IPropertyValidateInput)((IServiceProvider)base.Adapter).GetService(typeof(IPropertyValidateInput));
        string text = ((Control)comboBox).Text;
        // If the text already in the box is invalid, it is reverted to the text seen at KeyDown
        // and the key is dropped.
        if (!propertyValidateInput.ValidateInput(text, context, culture, errorInfo))
        {
            ((Control)comboBox).Text = m_Text;
            e.Handled = true;
            return;
        }
        int selectionLength = ((System.Windows.Forms.ComboBox)comboBox).SelectionLength;
        int selectionStart = ((System.Windows.Forms.ComboBox)comboBox).SelectionStart;
        char keyChar = e.KeyChar;
        string arg = text.Substring(0, selectionStart);
        _ = text.Substring(selectionStart, selectionLength);
        string arg2 = text.Substring(selectionStart + selectionLength, text.Length - (selectionStart + selectionLength));
        string phrase;
        // Example: with text 1234, caret at 2 and key 5, no selection gives 12534; with 34
        // selected it gives 125.
        if (selectionLength > 0)
        {
            phrase = arg + keyChar.ToString() + arg2;
        }
        else
        {
            string arg3 = text.Substring(selectionStart, text.Length - selectionStart);
            phrase = arg + keyChar.ToString() + arg3;
        }
        // Only the key is rejected here; the text is left as it is.
        if (!propertyValidateInput.ValidateInput(phrase, context, culture, errorInfo))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Also removes the validation handlers so they no longer fire for this control.
    /// </summary>
    protected override void DetachControlEvents(ComboBox control)
    {
        base.DetachControlEvents(control);
        ((Control)base.Control).KeyDown -= ComboBox_FirstLevelKeyDown;
        ((Control)base.Control).KeyPress -= Control_KeyPress;
    }

    /// <summary>
    /// m_Text is captured before the Backspace/Delete filter, so every key records the text
    /// KeyPress may restore.
    /// </summary>
    private void ComboBox_FirstLevelKeyDown(object sender, KeyEventArgs e)
    {
        if (base.Adapter == null || !(sender is ComboBox comboBox))
        {
            return;
        }
        RolloutInfo errorInfo = new RolloutInfo();
        m_Handled = false;
        CultureInfo culture = CultureInfo.CurrentCulture;
        ITypeDescriptorContext context = new PETypeDescriptorContext((IPropertyContainer)null, base.Adapter);
        IPropertyValidateInput propertyValidateInput = (IPropertyValidateInput)((IServiceProvider)base.Adapter).GetService(typeof(IPropertyValidateInput));
        m_Text = ((Control)comboBox).Text;
        if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete)
        {
            return;
        }
        int selectionLength = ((System.Windows.Forms.ComboBox)comboBox).SelectionLength;
        int selectionStart = ((System.Windows.Forms.ComboBox)comboBox).SelectionStart;
        string text = ((Control)comboBox).Text;
        string text2 = string.Empty;
        // Example with text 1234 and caret at 2: Backspace predicts 134 and Delete predicts 124;
        // with 23 selected, either key predicts 14. Backspace at position 0 or Delete at the end
        // leaves the text unchanged.
        if (selectionLength > 0)
        {
            string arg = text.Substring(0, selectionStart);
            string arg2 = text.Substring(selectionStart + selectionLength, text.Length - (selectionStart + selectionLength));
            text2 = arg + arg2;
        }
        else if (e.KeyCode == Keys.Back)
        {
            if (selectionStart > 0)
            {
                string arg3 = text.Substring(0, selectionStart - 1);
                string arg4 = text.Substring(selectionStart, text.Length - selectionStart);
                text2 = arg3 + arg4;
            }
            else
            {
                text2 = text;
            }
        }
        else if (e.KeyCode == Keys.Delete)
        {
            if (selectionStart < text.Length)
            {
                string arg5 = text.Substring(0, selectionStart);
                string arg6 = text.Substring(selectionStart + 1, text.Length - (selectionStart + 1));
                text2 = arg5 + arg6;
            }
            else
            {
                text2 = text;
            }
        }
        bool flag = propertyValidateInput.ValidateInput(text2, context, culture, errorInfo);
        // SuppressKeyPress also cancels the matching KeyPress, and m_Handled stops KeyPress from
        // validating the key again.
        e.SuppressKeyPress = !flag;
        m_Handled = true;
    }
}
