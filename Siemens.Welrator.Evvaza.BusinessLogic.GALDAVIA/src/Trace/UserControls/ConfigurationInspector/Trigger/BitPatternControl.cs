/*
 * Edits a 32-bit trigger mask and pattern pair through a grid of buttons: four rows of eight, the
 * most significant byte on top and bit 0 at the bottom right. The owner's BitMaskAndPattern is the
 * only state. Each click reads it, computes a new pair and writes it back, and UpdateButtons then
 * repaints every button from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.BusinessLogic.ConfigurationInspector;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.Helper;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.UserControls.ConfigurationInspector.Trigger
{
    /// <summary>
    /// The bit pattern of the trigger: one button per bit of the trigger tag's 32 bits (4 bytes), showing "x" (bit not
    /// compared, mask 0), "1" or "0" (mask 1, pattern 1 or 0). A click steps the bit x -> 1 -> 0 -> x and sets the
    /// trigger's mask and pattern.
    /// </summary>
    internal class BitPatternControl : Siemens.Automation.UI.Controls.UserControl
    {
        private readonly TriggerUserControl m_Owner;
        private readonly Button[] m_Buttons = new Button[32];

        internal BitPatternControl(TriggerUserControl owner, bool readOnly)
        {
            m_Owner = owner;
            Controls.Add(new Label { Text = new MultiLanguageString("Text_LabelBit", typeof(CultureVariant.Resources)).ToString(), Location = new Point(0, 0), Size = new Size(60, 16) });
            for (int bit = 0; bit < 32; bit++)
            {
                // Bit 0 lands in row 3, column 7 (bottom right) and bit 31 in row 0, column 0 (top
                // left), so each row reads one byte from its high bit to its low bit.
                int row = 3 - bit / 8, column = 7 - bit % 8;
                // Column 7 comes first in each byte (bits 0, 8, 16 and 24), so each row gets one
                // label, with the resource keys Text_labelByte0 to Text_labelByte3.
                if (column == 7)
                    Controls.Add(new Label { Text = new MultiLanguageString("Text_labelByte" + bit / 8, typeof(CultureVariant.Resources)).ToString(), Location = new Point(0, 18 + row * 22), Size = new Size(60, 20) });
                // Tag holds the bit number for Bit_Click; read-only disables the buttons, but
                // UpdateButtons still sets their texts.
                m_Buttons[bit] = new Button { Name = "bit" + bit, Tag = bit, Enabled = !readOnly, Location = new Point(62 + column * 22, 18 + row * 22), Size = new Size(20, 20) };
                m_Buttons[bit].Click += Bit_Click;
                Controls.Add(m_Buttons[bit]);
            }
        }

        /// <summary>Shows the trigger's mask and pattern on the buttons.</summary>
        internal void UpdateButtons()
        {
            TraceConfigurationContainer.BitMaskPattern value = m_Owner.BitMaskAndPattern;
            for (int bit = 0; bit < 32; bit++)
                m_Buttons[bit].Text = (value.Mask & (1u << bit)) == 0 ? "x" : (value.Pattern & (1u << bit)) != 0 ? "1" : "0";
        }

        private void Bit_Click(object sender, EventArgs e)
        {
            uint bit = 1u << (int)((Control)sender).Tag;
            TraceConfigurationContainer.BitMaskPattern value = m_Owner.BitMaskAndPattern;
            // x -> 1 sets both the mask bit and the pattern bit, 1 -> 0 clears the pattern bit,
            // and 0 -> x clears the mask bit, so a bit that has only been changed by clicks never
            // has a pattern bit without its mask bit.
            if ((value.Mask & bit) == 0)
                value = new TraceConfigurationContainer.BitMaskPattern(value.Mask | bit, value.Pattern | bit);
            else if ((value.Pattern & bit) != 0)
                value = new TraceConfigurationContainer.BitMaskPattern(value.Mask, value.Pattern & ~bit);
            else
                value = new TraceConfigurationContainer.BitMaskPattern(value.Mask & ~bit, value.Pattern);
            // The new pair is stored in the owner first, and the buttons are then repainted from
            // what the owner returns.
            m_Owner.BitMaskAndPattern = value;
            UpdateButtons();
        }
    }
}
