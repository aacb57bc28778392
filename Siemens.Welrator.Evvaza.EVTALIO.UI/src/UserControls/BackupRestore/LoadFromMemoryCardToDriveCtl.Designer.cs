using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.BackupRestore
{
    internal class LoadFromMemoryCardToDriveCtl : UserControlBase
    {
        private RolloutInfo m_RollOutTipInfo = null;

        private string m_P802PreviousValue;

        private const int m_P804SetValue = 1;

        protected bool IsOnline
        {
            get
            {
                return ConfigFacade.IsOnline;
            }
        }

        protected bool IsMemoryCardInserted { get; set; }

        protected Interfaces.BackupRestore.ILoadDataSupport LoadDataSupport
        {
            get
            {
                return ConfigFacade.LoadSupport;
            }
        }

        public LoadFromMemoryCardToDriveCtl()
        {
            SuspendLayout();
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleMode(this);
            InitializeComponent();
            ResumeLayout();
        }

        protected override void InitializeControls()
        {
            LoadDataSupport.ConfigFacade = ConfigFacade;
            IsMemoryCardInserted = ConfigFacade.UpdateMemoryCardStatus();
            CreateParameterSetOnMemoryCardControl();
            LoadDataSupport.FillMemoryCardDataTransferOptionsToControl(m_TextBoxP802);
            CreateParameterSetInDriveControl();
            LoadDataSupport.FillDeviceDataTransferOptionsToControl(m_ComboBoxP803);
            CreateMemoryCardToDriveImageControl();
            CreateNoMemoryCardInsertedLabelControl();
            CreateLoadButtonControl();
            LoadDataSupport.ValueChanged += BackupRestoreSupportOnValueChanged;
            m_P802PreviousValue = m_TextBoxP802.Text;
        }

        private void LoadButtonClicked(object sender, System.EventArgs eventArgs)
        {            
            LoadDataSupport.SetP802WithTextBoxTextChange(this.m_TextBoxP802.Text);
            LoadDataSupport.SetP803WithComboboxSelection(this.m_ComboBoxP803.SelectedIndex);
            LoadDataSupport.InitiateDataTransfer(m_P804SetValue);
            DisplayMessageBox();
            LoadDataSupport.InvokeValueChangeEvent();
        }

        private void BackupRestoreSupportOnValueChanged(object sender, EventArgs e)
        {
            LoadDataSupport.FillMemoryCardDataTransferOptionsToControl(m_TextBoxP802);
            LoadDataSupport.FillDeviceDataTransferOptionsToControl(m_ComboBoxP803);
        }

        private void TextBoxP802_Leave(object sender, EventArgs e)
        {
            var setErrorResult = LoadDataSupport.ValidateP802ValueRange(m_TextBoxP802);
            if (setErrorResult != string.Empty)
            {
                DisplayRollOutTipInfo((MultilingualText)setErrorResult);
                m_TextBoxP802.Text = m_P802PreviousValue;
                return;
            }
            m_RollOutTipInfo?.HideRollOutTip();
            m_P802PreviousValue = m_TextBoxP802.Text;
        }

        void DisplayMessageBox()
        {
            var caption = string.Empty;
            var message = string.Empty;
            MessageBox.Show(LoadDataSupport.MessageBoxHandling(ref caption, ref message), caption, message);
        }

        private void DisplayRollOutTipInfo(MultilingualText errorText)
        {
            m_RollOutTipInfo = null;
            m_RollOutTipInfo = new RolloutInfo()
            {
                ErrorText = (MultiLanguageString)errorText,
                ErrorState = ErrorState.Error,
                RolloutWidth = 150
            };
            m_RollOutTipInfo.ShowRollOutTip(m_TextBoxP802);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            this.m_LabelParamterSetOnMemoryCard = new Siemens.Automation.UI.Controls.Label();
            this.m_LabelParamterSetInDrive = new Siemens.Automation.UI.Controls.Label();
            //
            // ParameterSetOnMemoryCard
            //
            m_LabelParamterSetOnMemoryCard.Location = new System.Drawing.Point(0, 90);
            m_LabelParamterSetOnMemoryCard.Size = new System.Drawing.Size(220, 15);
            m_LabelParamterSetOnMemoryCard.Name = "ParameterSetOnMemoryCard";
            m_LabelParamterSetOnMemoryCard.Text = Resources.Resources.ParameterSetOnMemoryCard;
            //
            // ParameterSetInDrive
            //
            m_LabelParamterSetInDrive.Location = new System.Drawing.Point(300, 90);
            m_LabelParamterSetInDrive.Size = new System.Drawing.Size(170, 15);
            m_LabelParamterSetInDrive.Name = "ParameterSetInDrive";
            m_LabelParamterSetInDrive.Text = Resources.Resources.ParameterSetInDrive;

            Controls.Add(m_LabelParamterSetOnMemoryCard);
            Controls.Add(m_LabelParamterSetInDrive);
            ResumeLayout(false);
        }

        private void CreateNoMemoryCardInsertedLabelControl()
        {
            if (!IsMemoryCardInserted)
            {
                m_LabelNoMemoryCardInserted = new Siemens.Automation.UI.Controls.Label();
                //
                // NoMemoryCardInserted
                //
                m_LabelNoMemoryCardInserted.Location = new System.Drawing.Point(115, 25);
                m_LabelNoMemoryCardInserted.Size = Automation.UI.Dpi.DpiAwarenessHelper.LogicalToDeviceSize(new System.Drawing.Size(170, 15));
                m_LabelNoMemoryCardInserted.Name = "NoMemoryCardInserted";
                m_LabelNoMemoryCardInserted.Text = Resources.Resources.NoMemoryCardInserted;
                Controls.Add(m_LabelNoMemoryCardInserted);
            }
        }

        private void CreateMemoryCardToDriveImageControl()
        {
            m_ImageMemoryCardToDrive = new Siemens.Automation.UI.Controls.PictureBox();
            //
            // LoadToDriveMemoryCard
            //
            m_ImageMemoryCardToDrive.Location = new System.Drawing.Point(295, 0);
            m_ImageMemoryCardToDrive.Size = new System.Drawing.Size(180, 80);
            if (IsOnline && IsMemoryCardInserted)
            {
                m_ImageMemoryCardToDrive.Image = DpiWrapper.GetScaledImagesForHDPI(Resources.ImageResources.img_cardLoad);
                m_ImageMemoryCardToDrive.Name = "LoadToDriveMemoryCard";
            }
            else
            {
                m_ImageMemoryCardToDrive.Image = DpiWrapper.GetScaledImagesForHDPI(Resources.ImageResources.img_cardLoad_Disabled);
                m_ImageMemoryCardToDrive.Name = "LoadToDriveMemoryCardDisabled";
            }
            Controls.Add(m_ImageMemoryCardToDrive);
        }

        private void CreateParameterSetOnMemoryCardControl()
        {
            m_TextBoxP802 = new Siemens.Automation.UI.Controls.TextBox();
            m_TextBoxP802.Location = new System.Drawing.Point(0, 110);
            m_TextBoxP802.Size = new System.Drawing.Size(40, 20);
            m_TextBoxP802.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            m_TextBoxP802.Name = "ParameterSetOnMemoryCardTextBox";
            m_TextBoxP802.TabIndex = 1;
            if (IsOnline)
            {
                m_TextBoxP802.ReadOnly = false;
                m_TextBoxP802.BackColor = Theme.Color.GridCellOnline;
                m_TextBoxP802.Leave += TextBoxP802_Leave;
            }
            else
            {
                m_TextBoxP802.ReadOnly = true;
            }

            Controls.Add(m_TextBoxP802);
        }

        private void CreateParameterSetInDriveControl()
        {
            m_ComboBoxP803 = new Siemens.Automation.UI.Controls.ComboBox();
            //
            // ParameterSetInCardComboBox
            //
            m_ComboBoxP803.Location = new System.Drawing.Point(300, 110);
            m_ComboBoxP803.Size = new System.Drawing.Size(260, 18);
            m_ComboBoxP803.Name = "ParameterSetInCardComboBox";
            m_ComboBoxP803.TabIndex = 2;
            Controls.Add(m_ComboBoxP803);
            if (IsOnline)
            {
                m_ComboBoxP803.ReadOnly = false;
                m_ComboBoxP803.DropDownClosed += LoadFromMemoryCardToDriveCtl_ChangeBackColor;
                Load += LoadFromMemoryCardToDriveCtl_ChangeBackColor;
            }
            else
            {
                m_ComboBoxP803.ReadOnly = true;
            }
        }

        private void LoadFromMemoryCardToDriveCtl_ChangeBackColor(object sender, System.EventArgs e)
        {
            m_ComboBoxP803.BackColor = Theme.Color.GridCellOnline;
        }

        private void CreateLoadButtonControl()
        {
            m_ButtonLoad = new Siemens.Automation.UI.Controls.Button();
            //
            // LoadButton
            //
            m_ButtonLoad.Location = new System.Drawing.Point(650, 100);
            m_ButtonLoad.Size = new System.Drawing.Size(160, 25);
            m_ButtonLoad.Text = Resources.Resources.Load;
            m_ButtonLoad.TabIndex = 3;
            if (IsOnline && IsMemoryCardInserted)
            {
                m_ButtonLoad.Enabled = true;
                m_ButtonLoad.Click += LoadButtonClicked;
            }
            else
            {
                m_ButtonLoad.Enabled = false;
            }
            Controls.Add(m_ButtonLoad);    
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                m_ButtonLoad.Click -= LoadButtonClicked;
            }
            base.Dispose(disposing);
            if (LoadDataSupport != null)
            {
                LoadDataSupport?.DisposeLoadDataParam();
            }
        }
        //
        // Controls
        //
        private Siemens.Automation.UI.Controls.Label m_LabelNoMemoryCardInserted;
        private Siemens.Automation.UI.Controls.PictureBox m_ImageMemoryCardToDrive;
        private Siemens.Automation.UI.Controls.Label m_LabelParamterSetOnMemoryCard;
        private Siemens.Automation.UI.Controls.Label m_LabelParamterSetInDrive;
        private Siemens.Automation.UI.Controls.TextBox m_TextBoxP802;
        private Siemens.Automation.UI.Controls.ComboBox m_ComboBoxP803;
        private Siemens.Automation.UI.Controls.Button m_ButtonLoad;
    }
}
