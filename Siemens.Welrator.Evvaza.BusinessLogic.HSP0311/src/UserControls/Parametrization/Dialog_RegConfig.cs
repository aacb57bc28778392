/*
 * Asks whether an automatic controller preset should be applied, showing the affected controller
 * values as read-only text. The constructor takes the symbol provider and online state from the
 * parent control. The summary is built only when the dialog is shown. It has four groups of
 * symbols, each headed by a localized title and formatted by the provider. The Yes and No buttons
 * return OK and Cancel, so the caller decides from the dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// This dialog provides an overview about the current controller configuration.
    /// </summary>
    public class Dialog_RegConfig : DialogWindow
    {
        /// <summary>
        /// The symbol provider object.
        /// </summary>
        private ISymbols m_Symbols;

        /// <summary>
        /// The parent user control object.
        /// </summary>
        private UserControlBase m_Parent;

        private Siemens.Automation.UI.Controls.Label labelInfo;
        private Siemens.Automation.UI.Controls.Label labelDlgQuery;
        private Siemens.Automation.UI.Controls.TextBox textBoxSummary;

        /// <summary>
        /// Initializes a new instance of the <see cref="Dialog_RegConfig"/>.
        /// </summary>
        internal Dialog_RegConfig(UserControlBase parent)
        {
            // Controls must exist before the texts below are assigned to them.
            InitializeComponent();

            m_Parent = parent;
            // The parent must not be null; its symbol provider is kept for building the summary.
            m_Symbols = parent.Symbols;

            Text = new MultiLanguageString("Text_AutomatischeReglervorbelegung", typeof(GaNResources)).ToString();

            labelInfo.Text = new MultiLanguageString("Text_AutomReglervorbelegungComment1", typeof(GaNResources)).ToString();
            labelDlgQuery.Text = new MultiLanguageString("Text_AutomReglervorbelegungComment2", typeof(GaNResources)).ToString();

            // The summary is built in Shown rather than here, so it reflects symbol values at
            // display time.
            Shown += new EventHandler(Dialog_RegConfig_Shown);
        }

        /// <summary>
        /// True if the parent object is in online mode, otherwise false.
        /// </summary>
        private bool IsOnline
        {
            get
            {
                // Read again on every access, so each group uses the parent's current online
                // state.
                return m_Parent.IsOnline;
            }
        }

        /// <summary>
        /// Updates the summary.
        /// </summary>
        private void UpdateSummary()
        {
            // Clears the box, then appends one formatted block per group in fixed order: load
            // properties, calibration factor, speed controller, current controller.
            List<Symbol> regPropValues;
            string propertiesString;

            regPropValues = new List<Symbol>();
            propertiesString = string.Empty;
            // Clearing first keeps repeated calls from appending a second copy of the summary.
            textBoxSummary.Text = string.Empty;

            // One list is reused, so it is emptied before each group to hold only that group's
            // symbols.
            regPropValues.Clear();
            propertiesString = new MultiLanguageString("Text_LoadProperties", typeof(GaNResources)).ToString();
            regPropValues.Add(m_Symbols.GetSymbol(1395, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1398, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1375, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1376, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1377, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1380, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1391, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1390, 2));
            regPropValues.Add(m_Symbols.GetSymbol(352, 2));
            regPropValues.Add(m_Symbols.GetSymbol(353, 2));
            // Online state is passed to the provider; the two false flags are the same for every
            // group.
            textBoxSummary.Text += m_Symbols.TransformToTextGroup(propertiesString, regPropValues, IsOnline, false, false);

            regPropValues.Clear();
            propertiesString = new MultiLanguageString("Text_CalibrationFactor", typeof(GaNResources)).ToString();
            regPropValues.Add(m_Symbols.GetSymbol(1371, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1372, 2));
            textBoxSummary.Text += m_Symbols.TransformToTextGroup(propertiesString, regPropValues, IsOnline, false, false);

            regPropValues.Clear();
            propertiesString = new MultiLanguageString("Text_Drehzahlregler", typeof(GaNResources)).ToString();
            regPropValues.Add(m_Symbols.GetSymbol(1460, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1462, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1467, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1416, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1441, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1511, 2));

            textBoxSummary.Text += m_Symbols.TransformToTextGroup(propertiesString, regPropValues, IsOnline, false, false);

            regPropValues.Clear();
            propertiesString = new MultiLanguageString("Text_Stromregler", typeof(GaNResources)).ToString();
            regPropValues.Add(m_Symbols.GetSymbol(1715, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1717, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1720, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1735, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1736, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1737, 2));
            regPropValues.Add(m_Symbols.GetSymbol(1726, 2));
            textBoxSummary.Text += m_Symbols.TransformToTextGroup(propertiesString, regPropValues, IsOnline, false, false);
        }

        /// <summary>
        /// Handles the Shown event of the Dialog_RegConfig.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="eventArgs">The event arguments.</param>
        private void Dialog_RegConfig_Shown(object sender, EventArgs eventArgs)
        {
            OkButton.Text = new MultiLanguageString("Text_Yes", typeof(GaNResources)).ToString();
            RejectButton.Text = new MultiLanguageString("Text_No", typeof(GaNResources)).ToString();

            // Without these results the buttons would not close the dialog with OK or Cancel.
            OkButton.DialogResult = DialogResult.OK;
            RejectButton.DialogResult = DialogResult.Cancel;

            // Enter and Escape then act as Yes and No.
            AcceptButton = OkButton;
            CancelButton = RejectButton;

            // Runs after the buttons are set up, on each Shown event.
            UpdateSummary();
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The handler is removed only when components exists, which
                    // InitializeComponent always creates.
                    Shown -= new EventHandler(Dialog_RegConfig_Shown);

                    components.Dispose();
                }
            }

            // The base call runs in every case, whether or not components were disposed.
            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_RegConfig));
            this.labelInfo = new Siemens.Automation.UI.Controls.Label();
            this.labelDlgQuery = new Siemens.Automation.UI.Controls.Label();
            this.textBoxSummary = new Siemens.Automation.UI.Controls.TextBox();

            ((System.ComponentModel.ISupportInitialize)(this.textBoxSummary)).BeginInit();
            this.SuspendLayout();

            // labelInfo
            this.labelInfo.Location = new System.Drawing.Point(10, 10);
            this.labelInfo.Size = new System.Drawing.Size(370, 22);
            this.labelInfo.AutoSize = true;
            
            // textBoxSummary
            UserControlBase.InitializeTextBox(this.textBoxSummary, 10, 40, 410, 450);
            this.textBoxSummary.ReadOnly = true;
            this.textBoxSummary.ScrollBars = ScrollBars.Both;
            this.textBoxSummary.Multiline = true;
            this.textBoxSummary.TabStop = false;

            // labelDlgQuery
            UserControlBase.InitializeAnchorLabel(this.labelDlgQuery, this.textBoxSummary, ContentAlignment.BottomLeft, 370, 16, 15);
            this.labelDlgQuery.AutoSize = true;
            
            // Dialog_RegConfig
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(450, 600);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelDlgQuery);
            this.Controls.Add(this.textBoxSummary);
         
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSummary)).EndInit();
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
            this.ShowAcknowledgeArea = true;
            this.HelpButton = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
