// Stand-in for the host framework: the host's text box, a WinForms TextBox with numeric input (it takes no other text), unit and replacement text.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Siemens.Automation.UI.Controls
{
    public class TextBox : System.Windows.Forms.TextBox, System.ComponentModel.ISupportInitialize
    {
        /// <summary>The designer brackets its settings with these; the text box needs no deferred initialization.</summary>
        public void BeginInit() { }
        public void EndInit() { }

        public int DecimalPlaces { get; set; }
        public bool Hexadecimal { get; set; }
        public InputMode InputMode { get; set; }
        public decimal Maximum { get; set; } = decimal.MaxValue;
        public decimal Minimum { get; set; } = decimal.MinValue;
        public bool NumericOnly { get; set; }
        public string ReplacementText { get; set; }
        public bool ShouldValidateValue { get; set; }
        public bool ShowReplacementText { get; set; }
        public bool ShowUnitText { get; set; }
        public bool ThousandsSeparator { get; set; }
        public string UnitText { get; set; }

        public event EventHandler ValueChanged;

        private string m_Number = "";

        /// <summary>A numeric field takes only a number (or its start while typed): any other text leaves its last one in it.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if ((NumericOnly || Hexadecimal || InputMode != InputMode.Simple)
                && !Regex.IsMatch(Text, Hexadecimal ? @"^\s*(16#)?[0-9A-Fa-f]*\s*$" : @"^\s*[+-]?[0-9.,'\s]*([eE][+-]?[0-9]*)?\s*$"))
            {
                Text = m_Number;
                return;
            }
            m_Number = Text;
            base.OnTextChanged(e);
        }

        /// <summary>The numeric value of the text: hexadecimal or decimal with DecimalPlaces digits, kept within Minimum..Maximum.</summary>
        public decimal Value
        {
            get
            {
                string text = Text.Trim();
                if (Hexadecimal)
                    return long.TryParse(text.StartsWith("16#") ? text.Substring(3) : text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long hex) ? hex : 0m;
                decimal parsed = decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal value) ? value : 0m;
                return Math.Max(Minimum, Math.Min(Maximum, parsed));
            }
            set
            {
                value = Math.Max(Minimum, Math.Min(Maximum, value));
                string text = Hexadecimal
                    ? ((long)value).ToString("X", CultureInfo.InvariantCulture)
                    : value.ToString(InputMode == InputMode.Int || InputMode == InputMode.Integer ? "F0" : (ThousandsSeparator ? "N" : "F") + DecimalPlaces, CultureInfo.CurrentCulture);
                if (text == Text)
                    return;
                Text = text;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
