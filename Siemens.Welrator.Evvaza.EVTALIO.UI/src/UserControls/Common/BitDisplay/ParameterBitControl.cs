/*
 * Draws one bit of a bit-enumerated parameter as a row: the bit index, an LED icon (orange when
 * set, gray when clear) and an optional description label. The control is a binding target on the
 * parameter's adapter, and its Update refreshes only the icon. The bit is read from the adapter on
 * each access, so the row reflects the current variant.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using System.Windows.Forms;
using Label = Siemens.Automation.UI.Controls.Label;
using UserControl = Siemens.Automation.UI.Controls.UserControl;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.BitDisplay
{
    class ParameterBitControl : UserControl, IBindingTarget
    {
        readonly int m_BitIndex;
        readonly IPropertyAdapter m_PropertyAdapter;
        /// <summary>
        /// Fixed at construction; showing or hiding the description needs a new control, which
        /// EnumeratedParameterPanel builds on its own update.
        /// </summary>
        readonly bool m_ShowLabels;

        GraphicsContainer m_RadioButtonIcon;
        /// <summary>
        /// Localized text compared against the start of the bit label in IsVisible.
        /// </summary>
        readonly MultiLanguageString m_TxtReserved;

        public ParameterBitControl(int bitIndex, IPropertyAdapter propertyAdapter, bool showLabels)
        {
            // Layout stays suspended while DPI settings and child controls are applied, then
            // resumes once at the end.
            SuspendLayout();
                      
            DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            DpiAwarenessHelper.ApplyAutoScaleMode(this);

            m_BitIndex = bitIndex;
            m_PropertyAdapter = propertyAdapter;
            m_ShowLabels = showLabels;

            m_TxtReserved = new MultiLanguageString("Text_Reserved", typeof(Resources.Resources));

            Initialize();

            ResumeLayout();
        }

        /// <summary>
        /// Read from the adapter on every access; the casts throw if the value or the item is not
        /// of the expected type.
        /// </summary>
        protected BitEnumeratedItem BitInfo
        {
            get { return (BitEnumeratedItem)((IBitEnumeratedVariant)m_PropertyAdapter.PropertyValue)[m_BitIndex]; }
        }

        /// <summary>
        /// A bit is shown only if its label contains "[" and does not begin with the reserved text
        /// in the current culture; a label with no "[" is hidden.
        /// </summary>
        public bool IsVisible
        {
            get 
            {
                string label = BitInfo.Label;
                return label.Contains("[") && !label.StartsWith(m_TxtReserved.ToString(System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        object IBindingTarget.DataSource
        {
            get { return m_PropertyAdapter; }
        }

        void IBindingTarget.Update()
        {
            // The bit's Value is cast to bool, and the icon's Enabled flag selects its normal
            // (orange) or disabled (gray) image.
            m_RadioButtonIcon.Enabled = (bool)BitInfo.Value;
        }

        void Initialize()
        {
            AutoSize = true;
            Margin = new Padding(0, 2, 0, 2);

            // The row height is the font height plus 6 pixels, shared by the index label and the
            // description label.
            int height = Font.Height + 6;
            string name = string.Format("{0}_{1}", BitInfo.Parent.Name, m_BitIndex);
            AccessibleName = "BitInfoControl_$" + name;

            Label lblItemNumber = new Label()
            {
                AccessibleName = "BitInfoIndex_" + name,
                Text = m_BitIndex.ToString(),
                Size = new System.Drawing.Size(20, height),
                Location = new System.Drawing.Point(0, 0),
            };

            // Placed at x 25, just right of the 20-pixel-wide index label, and raised 4 pixels;
            // its starting Enabled state mirrors the bit value.
            m_RadioButtonIcon = new GraphicsContainer()
            {
                AccessibleName = "BitInfoStatus_" + name,
                NormalImage = Resources.IconResources.Icon_Led_orange,
                DisabledImage = Resources.IconResources.Icon_Led_gray,
                Size = new System.Drawing.Size(20, 20),
                Enabled = (bool)BitInfo.Value,
                Padding = new Padding(0),
                Location = new System.Drawing.Point(25, -4),
            };

            Controls.Add(lblItemNumber);
            Controls.Add(m_RadioButtonIcon);

            string labelText = BitInfo.Label;

            // The description starts at x 60, leaving room for the index label and the icon.
            if (m_ShowLabels)
            {
                Label lblDescription = new Label()
                {
                    AccessibleName = "BitInfoDescription_" + name,
                    Text = labelText,
                    Location = new System.Drawing.Point(60, 0),
                    Size = new System.Drawing.Size(450, height),
                    AutoSize = true,
                };

                Controls.Add(lblDescription);
            }
            AccessibleName = string.Format("BitControl_{0}_{1}", lblItemNumber, labelText);
        }
    }
}
