/*
 * Shows the disclaimer text in a read-only box, with an agree option that stays disabled until the
 * user has scrolled the text to its end. The nested text box watches its own scroll messages and
 * enables the agree radio button when the vertical position reaches the last page. The dialog then
 * keeps the two radio buttons mutually exclusive and enables OK only while agree is checked.
 * Callers read Agreement or the dialog result, which maps OK and Reject to OK and Cancel.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// Ein Dialog mit dem Copyright-Text des HSP
    /// </summary>
    public class Dialog_Disclaimer : DialogWindow
    {

        private TextBoxDisclaimer textBoxDisclaimer;

        /// <summary>
        /// Text box that enables one given radio button once its vertical scroll bar reaches the
        /// bottom.
        /// </summary>
        private class TextBoxDisclaimer : Siemens.Automation.UI.Controls.TextBox
        {
            /// <summary>
            /// RadiobButton mit Zustimmung zur Nutzungsbedingungen, bzw nicht.
            /// </summary>
            private Siemens.Automation.UI.Controls.RadioButton m_Btn;

            internal TextBoxDisclaimer(ref Siemens.Automation.UI.Controls.RadioButton RadioBtn)
            {
                // Only the reference present at construction is kept. InitializeComponent creates
                // radioButton_Agree before this text box, so the field points at that button.
                m_Btn = RadioBtn;
            }

            /// <summary>
            /// Struct für die GetScrollInfo-API-Funktion.
            /// </summary>
            private struct ScrollInfo
            {
                /// <summary>
                /// Field order and int sizes must match the native layout GetScrollInfo fills.
                /// </summary>
                public int cbSize;
                public int fMask;
                public int nMin;
                public int nMax;
                public int nPage;
                public int nPos;
                public int nTrackPos;
            }

            [DllImport("user32.dll", SetLastError = true)]
            private static extern bool GetScrollInfo(IntPtr hwnd, int bar, ref ScrollInfo pos);

            /// <summary>
            /// Windows-Nachrichten auswerten
            /// </summary>
            const int WM_HSCROLL = 0x0114;
            const int WM_VSCROLL = 0x0115;
            const int WM_MOUSEWHEEL = 0x020A;
            const int SB_VERT = 1;

            protected override void WndProc(ref Message m)
            {
                // The base handler runs first so the scroll has already been applied when the
                // position is read below.
                base.WndProc(ref m);

                // Horizontal and wheel messages also trigger the check, but only the vertical bar
                // is queried.
                if (m.Msg == WM_VSCROLL || m.Msg == WM_HSCROLL || m.Msg == WM_MOUSEWHEEL)
                {
                    Parametrization.Dialog_Disclaimer.TextBoxDisclaimer.ScrollInfo pos = new ScrollInfo();
                    // GetScrollInfo requires cbSize to hold the structure's own size.
                    pos.cbSize = Marshal.SizeOf(pos);
                    // The mask selects which fields GetScrollInfo fills; nMax, nPage and nPos are
                    // read below.
                    pos.fMask = 1 + 2 + 4;

                    // If the call fails, the button state is left unchanged.
                    if (!GetScrollInfo(this.Handle, SB_VERT, ref pos))
                        return;

                    // Example: nMax 99, nPage 20 gives 79, so nPos 79 enables the button while
                    // nPos 78 does not.
                    if (pos.nPos >= (pos.nMax - pos.nPage))
                    {
                        // Nothing here disables it again, so once the end is reached agreement
                        // stays possible.
                        m_Btn.Enabled = true;
                        m_Btn.Refresh();
                    }
                }
            }
        }

        private Siemens.Automation.UI.Controls.RadioButton radioButton_Agree;
        private Siemens.Automation.UI.Controls.RadioButton radioButton_NotAgree;
        private IContainer components;

        /// <summary>
        /// Agree starts unchecked and disabled while NotAgree starts checked, so OK cannot be used
        /// until the text is scrolled through and agree is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Disclaimer));
            this.radioButton_Agree = new global::Siemens.Automation.UI.Controls.RadioButton();
            
            this.radioButton_NotAgree = new global::Siemens.Automation.UI.Controls.RadioButton();
             
            this.textBoxDisclaimer = new Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization.Dialog_Disclaimer.TextBoxDisclaimer(ref this.radioButton_Agree);
            

            ((System.ComponentModel.ISupportInitialize)(this.textBoxDisclaimer)).BeginInit();
            

            this.SuspendLayout();


            // 
            // radioButton_Agree
            // 
            this.radioButton_Agree.Size = new Size(370, 25);
            this.radioButton_Agree.Location = new Point(20, 195);
            
            this.radioButton_Agree.TabIndex = 3;

            this.radioButton_Agree.Checked = false;        
            this.radioButton_Agree.Enabled = false;

            // 
            // radioButton_NotAgree
            // 
            this.radioButton_NotAgree.Size = new Size(370, 25);
            this.radioButton_NotAgree.Location = new Point(20, (220));
            
            this.radioButton_NotAgree.TabIndex = 4;

            this.radioButton_NotAgree.Checked = true;   


            // 
            // textBoxDisclaimer
            // 
            this.textBoxDisclaimer.Location = new System.Drawing.Point(20, 20);
            this.textBoxDisclaimer.ReadOnly = true;
            this.textBoxDisclaimer.ShouldValidateValue = true;
            this.textBoxDisclaimer.Size = new System.Drawing.Size(540, 165);
            this.textBoxDisclaimer.ScrollBars = ScrollBars.Both;
            this.textBoxDisclaimer.AcceptsReturn = true;
            this.textBoxDisclaimer.AcceptsTab = true;
            this.textBoxDisclaimer.Multiline = true;      
            this.textBoxDisclaimer.TabIndex = 5;
            this.textBoxDisclaimer.TabStop = true;


            // 
            // DisclaimerDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(580, 320);
            this.Controls.Add(this.radioButton_Agree);
            this.Controls.Add(this.radioButton_NotAgree);
            this.Controls.Add(this.textBoxDisclaimer);

            ((System.ComponentModel.ISupportInitialize)(this.textBoxDisclaimer)).EndInit();
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
            this.ShowAcknowledgeArea = true;
            this.HelpButton = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Liefert true zurück, wenn der Nutzer zugestimmt hat, ansonsten false.
        /// Wird false zurückgeliefert, muß der Dialog mit Cancel beendet werden!
        /// </summary>
        internal bool Agreement
        {
            get
            {
                // True only when the agree button is checked; the NotAgree state is not consulted.
                if (radioButton_Agree.Checked == true)
                    return true;
                return false;
            }
        }

        internal Dialog_Disclaimer()
        {
            InitializeComponent();

            this.Text = new MultiLanguageString("Text_Disclaimer", typeof(HSP0311.Resources.GaNResources)).ToString();
            this.textBoxDisclaimer.Text = new MultiLanguageString("Text_DisclaimerLong", typeof(HSP0311.Resources.GaNResources)).ToString();
            this.radioButton_Agree.Text = new MultiLanguageString("Text_Agree", typeof(HSP0311.Resources.GaNResources)).ToString();
            this.radioButton_NotAgree.Text = new MultiLanguageString("Text_NotAgree", typeof(HSP0311.Resources.GaNResources)).ToString();


            // Both buttons share one handler, so any change re-runs UpdateUILogic.
            this.radioButton_Agree.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
            this.radioButton_NotAgree.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);

            // DialogHandler Events
            this.Load += new EventHandler(DisclaimerDlg_Load);
            
        }

        /// <summary>
        /// Reagiert auf das Ändern des RadioButton-Status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUILogic();
        }

        /// <summary>
        /// Update the UI logic
        /// </summary>
        private void UpdateUILogic()
        {
            // If both are checked, agree wins: NotAgree is cleared here and the next test then
            // skips.
            if (radioButton_Agree.Checked == true)
                radioButton_NotAgree.Checked = false;

            if (radioButton_NotAgree.Checked == true)
                radioButton_Agree.Checked = false;

            // OK is usable only while agree is checked.
            this.OkButton.Enabled = radioButton_Agree.Checked;
        }        

        /// <summary>
        /// Standardmäßig sollte der Dialog mit Cancel beendet werden!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void DisclaimerDlg_Load(object sender, EventArgs eventArgs)
        {
            // Reject is selected first so the default choice is to decline.
            RejectButton.Select();

            // Change the buttons to Accept and Reject.
            OkButton.Text = new MultiLanguageString("Text_Confirm", typeof(HSP0311.Resources.GaNResources)).ToString();
            OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            RejectButton.DialogResult = System.Windows.Forms.DialogResult.Cancel ;

            this.AcceptButton = this.OkButton;
            this.CancelButton = this.RejectButton;

            // Set focus to textbox
            this.textBoxDisclaimer.Focus();
            // Runs once on load so OK starts disabled while NotAgree is checked.
            UpdateUILogic();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {


                    // The handlers are removed only when components exists, which
                    // InitializeComponent always creates.
                    this.Load -= new EventHandler( DisclaimerDlg_Load);
                    this.radioButton_Agree.CheckedChanged -= new EventHandler(RadioButton_CheckedChanged);
                    this.radioButton_NotAgree.CheckedChanged -= new EventHandler(RadioButton_CheckedChanged);
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
