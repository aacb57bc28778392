/*
 * Represents one bit of a bit-enumerated parameter as its own variant. It shares the parent's
 * symbol and reads its value as the state of one mask bit in the parent's value. It writes by
 * setting or clearing that bit and passing the whole word back to the parent's SetValue. Its label
 * and its on and off display texts are parsed from the enumeration label text it is given.
 */
using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class BitEnumeratedItem : VariableVariantBase
    {
        /// <summary>
        /// Single-bit mask taken from the enumeration key, e.g. 8 for bit index 3.
        /// </summary>
        private readonly ulong m_BitMask;
        private readonly string m_Label;

        public BitEnumeratedItem(ulong mask, string label, IVariableVariant parent)
            : base(parent.Symbol, parent, null)
        {
            m_BitMask = mask;
            m_Label = label;
        }

        public override VariantName VariantName
        {
            get
            {
                return Parent.VariantName;
            }
        }

        public override string Label
        {
            get
            {
                // Remove "x." from the beginning of the label.
                var label = m_Label;
                if (!string.IsNullOrEmpty(label))
                {
                    label = label.Trim();
                    // Everything up to the first space is dropped, so " 3 Ready [0 no, 1 yes] "
                    // becomes "Ready [0 no, 1 yes]"; a label with no space is kept whole.
                    var labelStart = label.IndexOf(' ');
                    if (labelStart > 0)
                    {
                        label = label.Remove(0, labelStart).Trim();
                    }
                }

                return label;
            }
        }

        public override string ParameterNumber
        {
            // The bit index is found by scanning the mask, so parameter number p with mask 8
            // yields "p.3".
            get
            {
                // Format: par.bitIndex.
                return string.Format("{0}.{1}", base.ParameterNumber, GetMaskedBitIndex());
            }
        }

        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        public override object Value
        {
            get
            {
                // The cast in GetBitValue needs the parent's value to be a boxed ulong; a
                // BitEnumeratedVariant parent parses its value to ulong before returning it.
                return GetBitValue(((IVariableVariant)Parent).Value);
            }
        }

        public override object DefaultValue
        {
            get
            {
                return GetBitValue(((IVariableVariant)Parent).DefaultValue);
            }
        }

        public override bool IsValid
        {
            get
            {
                return Parent.IsValid;
            }
        }

        public override string GetDisplayValue(object deviceValue = null)
        {
            if (deviceValue == null)
            {
                return string.Empty;
            }

            // The device value is read as "True" or "False"; anything else counts as off.
            string displayValue = ConvertToBitEnumValue(Label, deviceValue.ToString());

            return displayValue;
        }

        public override object GetDeviceValue(object displayValue = null)
        {
            if (displayValue == null)
            {
                return null;
            }
            // Convert.ToBoolean on a string accepts only "True" or "False" in any case and throws
            // otherwise.
            bool adjuster = Convert.ToBoolean(displayValue.ToString());

            return adjuster;
        }

        public override IResult SetValue(object newValue)
        {
            // Get the specific bit the user is trying to update.
            // eg., mask: 0x10 (5th bit out of 32).
            bool newVal = Convert.ToBoolean(newValue);
            ulong mask = m_BitMask;

            var parentVariant = (IVariableVariant)Parent;

            // Get the current value of the parameter.
            ulong y = (ulong)parentVariant.Value;

            // Update the specific bit in the parameter value via bitwise ops.
            if (newVal)
            {
                // Enable Bit.
                y = (y & ~mask) | mask;
            }
            else
            {
                // Disable Bit.
                y = y & ~mask;
            }

            // The parent receives the full updated word: value 0x05 with mask 0x10 set to true
            // becomes 0x15, and setting it to false on 0x15 gives 0x05 again.
            return parentVariant.SetValue(y);
        }

        private int GetMaskedBitIndex()
        {
            ulong x = 0x1;
            ulong mask = m_BitMask;

            int index = 0;
            // Shifts x left until it meets the lowest set bit of the mask, e.g. mask 0x10 gives
            // index 4.
            while ((mask & x) == 0)
            {
                ++index;
                x <<= 1;
            }

            return index;
        }

        private bool GetBitValue(object value)
        {
            return ((ulong)value & m_BitMask) != 0;
        }

        private string ConvertToBitEnumValue(string label, string value)
        {
            // Falls back to plain "0" and "1" when the label has no bracketed list.
            string offValue = GetBitValueFromLabel(label, '0');
            string onValue = GetBitValueFromLabel(label, '1');

            bool isOn;
            if (!bool.TryParse(value, out isOn))
            {
                isOn = false;
            }

            if (!isOn)
            {
                return offValue;
            }

            return onValue;
        }

        private string GetBitValueFromLabel(string label, char bitValue)
        {
            string retVal = bitValue.ToString();
            // The text between '[' and ']' holds comma-separated entries, and the first entry
            // whose first character is the requested digit wins; "Ready [0 no, 1 yes]" yields "1
            // yes" for '1'.
            string[] tokens = label.Split(new[] { '[', ']' });
            if (tokens.Length > 1)
            {
                tokens = tokens[1].Trim().Split(new[] { ',' });
                foreach (string toke in tokens)
                {
                    string token = toke.Trim();
                    if (token[0] == bitValue)
                    {
                        retVal = token;
                        break;
                    }
                }
            }

            return retVal;
        }
    }
}
