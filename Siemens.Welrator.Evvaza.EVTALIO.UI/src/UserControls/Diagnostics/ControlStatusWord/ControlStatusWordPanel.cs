/*
 * Shows one selectable variant from a list shared with sibling panels: a check box toggles bit
 * labels, a combo box lists the label of every variant, and a group box holds an
 * EnumeratedParameterPanel for the chosen variant. The constructor stores its arguments and then
 * calls Initialize, which builds the controls and binds the panel to a FixedPropertyAdapter seeded
 * with the variant at the panel's own index. A combo selection rebuilds the tooltip and writes the
 * chosen variant into that adapter. IBindingTarget.Update swaps the bits panel for a new one built
 * on the adapter and reapplies the check box state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.BitDisplay;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using GroupBox = Siemens.Automation.UI.Controls.GroupBox;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.ControlStatusWord
{
    /// <summary>
    /// This panel is for displaying of one control status word and his tooltip.
    /// </summary>
    internal class ControlStatusWordPanel : FlowLayoutPanel, IBindingTarget
    {
        /// <summary>
        /// Read both by m_Index and by the combo's SelectedIndex; combo items are added in list
        /// order, so combo position i is list element i. m_Index must be a valid position in this
        /// list.
        /// </summary>
        private readonly IList<IDomainVariant> m_ControlStatusWordVariants;
        private readonly INotificationProviderFactory m_NotificationFactory;
        private readonly int m_Index;
        /// <summary>
        /// Holds the currently selected variant; it is also the object exposed as
        /// IBindingTarget.DataSource.
        /// </summary>
        private IPropertyAdapter m_SelectedValueAdapter;
        private ComboBox m_ControlStatusWordCombo;
        private Control m_CswGroupBox;
        /// <summary>
        /// Null until the first Update; UpdateControls casts it to EnumeratedParameterPanel, so it
        /// must not run before Update has set it.
        /// </summary>
        private Control m_BitsLayoutPanel;
        private IDataBinder m_DataBinding;
        private CheckBox m_ChkShowHide;
        private readonly bool m_IsOnline;

        /// <summary>
        /// CSW Panel constructor.
        /// </summary>
        /// <param name="index">Index of CSW panel.</param>
        /// <param name="controlStatusWordVariants">Current CSW variants.</param>
        /// <param name="notificationFactory">The notification provider factory members.</param>
        /// <param name="isOnline">Boolean if device is online.</param>
        public ControlStatusWordPanel(int index, IList<IDomainVariant> controlStatusWordVariants, INotificationProviderFactory notificationFactory, bool isOnline)
        {
            m_Index = index;
            m_ControlStatusWordVariants = controlStatusWordVariants;
            m_NotificationFactory = notificationFactory;
            m_IsOnline = isOnline;
            Initialize();
        }

        #region IBindingTarget
        object IBindingTarget.DataSource
        {
            get { return m_SelectedValueAdapter; }
        }

        void IBindingTarget.Update()
        {
            // Suspends layout so that removing the old bits panel and adding the new one produce a
            // single layout pass.
            SuspendLayout();

            // Removes the old panel from the group box before disposing it; on the first call the
            // field is still null, and ?. skips the dispose.
            m_CswGroupBox.Controls.Clear();
            m_BitsLayoutPanel?.Dispose();

            // The new panel is built on the adapter, so it reflects whichever variant was last
            // written to it.
            m_BitsLayoutPanel = new EnumeratedParameterPanel(m_SelectedValueAdapter, m_NotificationFactory);
            DpiAwarenessHelper.AddControl(
                m_CswGroupBox,
                m_BitsLayoutPanel);

            // Reapplies the check box state so the new panel and the combo width match the current
            // setting.
            UpdateControls(m_ChkShowHide.CheckState == CheckState.Checked);
            ResumeLayout(true);
        }
        #endregion //IBindingTarget

        private void Initialize()
        {
            // The index keeps names distinct among sibling panels; for example, index 2 gives
            // "ControlStatusWordPanel_2".
            AccessibleName = "ControlStatusWordPanel_" + m_Index;
            FlowDirection = FlowDirection.TopDown;
            AutoSize = true;

            m_ChkShowHide = new CheckBox
            {
                    Text = Resources.Resources.Text_ShowHideTexts,
                    Checked = true,
                    AutoSize = true,
                    AccessibleName = "ControlStatusWordShowHideCheckBox_" + m_Index
            };
            // Attached only after Checked = true is set, so the initial value does not raise the
            // handler.
            m_ChkShowHide.CheckedChanged += ChkShowHideOnCheckedChanged;

            m_ControlStatusWordCombo = new ComboBox { AccessibleName = "ControlStatusWordSelectionCombo_" + m_Index };
            // Same order as the list, which lets a SelectedIndex be used directly as a list
            // position.
            foreach (var variant in m_ControlStatusWordVariants)
            {
                m_ControlStatusWordCombo.Items.Add(variant.Label);
            }

            //Combobox + Bits
            m_CswGroupBox = new GroupBox
            {
                AccessibleName = "ControlStatusWordGroupBox_" + m_Index,
                MinimumSize = new System.Drawing.Size(200, 490),
                Size = new System.Drawing.Size(510, 490),
                AutoSize = true
            };

            // Online, both inputs are enabled and the check box takes the theme's online cell
            // color. The temporary UserControl is created only to read that theme color and is
            // disposed right away. Offline, both inputs are disabled, so the panel keeps its
            // initial variant.
            if (m_IsOnline)
            {
                Automation.UI.Controls.UserControl tempControl = new Automation.UI.Controls.UserControl();
                m_ChkShowHide.Enabled = true;
                m_ControlStatusWordCombo.Enabled = true;
                m_ChkShowHide.BackColor = tempControl.Theme.Color.GridCellOnline;
                tempControl.Dispose();
            }
            else
            {
                m_ChkShowHide.Enabled = false;
                m_ControlStatusWordCombo.Enabled = false;
            }

            Controls.Add(m_ChkShowHide);
            Controls.Add(m_ControlStatusWordCombo);
            Controls.Add(m_CswGroupBox);

            // The adapter starts with the variant at m_Index and is bound before any selection
            // handler is attached.
            m_DataBinding = new Common.DataBinding.FixedAdapterDataBinder();
            m_SelectedValueAdapter = new Common.DataBinding.FixedPropertyAdapter(m_ControlStatusWordVariants[m_Index]);
            m_DataBinding?.Bind(this, m_SelectedValueAdapter);

            // The handler is attached before the initial selection so that this first selection
            // goes through the same path as a user change.
            m_ControlStatusWordCombo.SelectedIndexChanged += ControlStatusWordComboOnSelectedIndexChanged;
            m_ControlStatusWordCombo.SelectedIndex = m_Index;
        }

        /// <summary>
        /// Updating of CSW panel.
        /// </summary>
        /// <param name="showLabels">Boolean for enable/disable of displays of bits labels.</param>
        private void UpdateControls(bool showLabels)
        {
            SuspendLayout();
            ((EnumeratedParameterPanel)m_BitsLayoutPanel).ShowLabel = showLabels;
            // The combo is 310 wide with labels shown and 210 without.
            m_ControlStatusWordCombo.Width = showLabels ? 310 : 210;
            ResumeLayout(true);
        }


        private void ControlStatusWordComboOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo position is used directly as the list index because both follow the same
            // order.
            int ordinal = m_ControlStatusWordCombo.SelectedIndex;
            IDomainVariant selectedVariant = m_ControlStatusWordVariants[ordinal];
            GetToolTipInfo(selectedVariant as IVariableVariant);
            // The adapter is written last, after the tooltip has been rebuilt for the new
            // selection.
            m_SelectedValueAdapter.PropertyValue = selectedVariant;
        }



        /// <summary>
        /// Get the tip info for the current selected CSW combobox option.
        /// </summary>
        /// <param name="variant">The new selected variant.</param>
        private void GetToolTipInfo(IVariableVariant variant)
        {
            // Help is escaped before it is put into the XML, so markup characters in the help text
            // stay plain text in the tooltip document.
            string xml = string.Format(@"<?xml version=""1.0"" encoding=""utf-16""?><CascadingTooltip><body><p>{0}</p></body></CascadingTooltip>", System.Security.SecurityElement.Escape(variant.Help));
            // The escaped help text is parsed into a CascadingToolTip and wrapped as TipInfo. Its
            // title joins the parameter number and the label with one space, and it is attached to
            // the combo box.
            CascadingToolTip tip = xml.CreateFromXml<CascadingToolTip>();
            TipInfo information = TipInfoFactory.CreateTipInfo(tip);
            ToolTipInfo toolTipInfo = new ToolTipInfo(new MultiLanguageString(variant.ParameterNumber + " " + variant.Label), information);
            toolTipInfo.AutoConnect(m_ControlStatusWordCombo);
        }


        /// <summary>
        /// Eventhandler for change visibility of labels in CSW panel.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Events args.</param>
        private void ChkShowHideOnCheckedChanged(object sender, EventArgs e)
        {
            // The pattern match ignores any sender that is not a CheckBox.
            if (sender is CheckBox box)
            {
                UpdateControls(box.CheckState == CheckState.Checked);
            }
        }


        /// <summary>
        /// Dispose and removes the checkbox event handlers.
        /// </summary>
        /// <param name="disposing">Boolean.</param>
        protected override void Dispose(bool disposing)
        {
            // Unbinding and detaching both handlers happen only for managed disposal, before
            // base.Dispose.
            if (disposing)
            {
                m_DataBinding.Unbind();
                m_ChkShowHide.CheckedChanged -= ChkShowHideOnCheckedChanged;
                m_ControlStatusWordCombo.SelectedIndexChanged -= ControlStatusWordComboOnSelectedIndexChanged;
            }

            base.Dispose(disposing);
        }
    }
}
