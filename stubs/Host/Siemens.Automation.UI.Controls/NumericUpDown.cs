// Stand-in for the host framework: a numeric up-down field with a unit; a value outside the limits is clamped.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        public MultiLanguageString UnitText { get; set; }
        public bool ShowUnitText { get; set; }
        public bool TextInput { get; set; } = true;
        public int MaxLength { get; set; }
        public bool ShouldValidateValue { get; set; }

        public new decimal Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }
}
