// Stand-in for the host framework: a date or time entry field, over the WinForms date picker.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class DateEntryControl : DateTimePicker
    {
        private DateEntryControlFormatPattern m_FormatString;
        private bool m_ReadOnly;

        /// <summary>Shows the value as a long date or a long time.</summary>
        public DateEntryControlFormatPattern FormatString
        {
            get => m_FormatString;
            set
            {
                m_FormatString = value;
                Format = value == DateEntryControlFormatPattern.LongTime ? DateTimePickerFormat.Time : DateTimePickerFormat.Long;
                ShowUpDown = value == DateEntryControlFormatPattern.LongTime;
            }
        }

        /// <summary>A read-only field shows its value but takes no input.</summary>
        public bool ReadOnly
        {
            get => m_ReadOnly;
            set
            {
                m_ReadOnly = value;
                TabStop = !value;
            }
        }

        public bool ForceUTCDisplay { get; set; }
        public bool Modified { get; set; }
        public bool EnableNoDateButton { get; set; }
        public Color CalendarBackColor { get => CalendarMonthBackground; set => CalendarMonthBackground = value; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            Modified = true;
            base.OnValueChanged(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (m_ReadOnly)
                e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }
    }
}
