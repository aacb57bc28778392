using System;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using System.Drawing;
using Siemens.Automation.UI.Dpi;
using Resource = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.Resources;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.Basics;
using Label = Siemens.Automation.UI.Controls.Label;
using Button = Siemens.Automation.UI.Controls.Button;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.BackupRestore
{
	/// <summary>
	/// SaveRAMToEEPROMCtl
	/// </summary>
	internal class SaveRAMToEEPROMCtl : UserControlBase
	{
		#region Private Members
		private PictureBox m_ImageSaveRAMToEEPROM;
		private Label m_LabelNoMemoryCardInserted;
		private Button m_ButtomSave;
		#endregion

		#region Properties

		/// <summary>
		/// Online state.
		/// </summary>
		protected bool IsOnline
		{
			get
			{
				return ConfigFacade.IsOnline;
			}
		}

		/// <summary>
		/// Memory Card inserted state.
		/// </summary>
		protected bool IsMemoryCardInserted { get; set; }

		#endregion

		#region Constructor
		/// <summary>
		/// Creates SaveRAMToEEPROMCtl
		/// </summary>
		public SaveRAMToEEPROMCtl()
			: base()
		{
			// Layout is suspended while the DPI scaling settings are applied, so the control lays
			// out once with the final scale.
			SuspendLayout();

			DpiAwarenessHelper.ApplyAutoScaleDimension(this);
			DpiAwarenessHelper.ApplyAutoScaleMode(this);

			InitializeComponent();

			ResumeLayout();
		}
		#endregion

		#region Override Methods
		/// <summary>
		/// Initializes the controls on this User Control.
		/// </summary>
		protected override void InitializeControls()
		{
			// The card status is read once when the controls are built, so the warning label and
			// image do not follow a card inserted or removed later.
			IsMemoryCardInserted = ConfigFacade.UpdateMemoryCardStatus();
			CreateNoMemoryCardInsertedLabelControl();
			CreateSaveRAMToEEPROMImageControl();
			CreateSaveButtonControl();
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Display progress and execute store command.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SaveButtonClicked(object sender, EventArgs e)
		{
			ConfigFacade.CreateProgressParameters(
				(MultilingualText)new MultiLanguageString(Resource.ProgressBox_RamToRom_Caption).ToString(),
				(MultilingualText)new MultiLanguageString(Resource.ProgressBox_RamToRom_Text).ToString()
			);
			// The progress service is disposed when the copy returns or throws, so the progress
			// box never outlives the store command.
			using (ConfigFacade.BeginProgressService())
			{
				ConfigFacade.AccessOnlineSymbolData.ForceRamToRom();
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Initializes the components.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			SuspendLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Creates controls for No memory card inserted label.
		/// </summary>
		private void CreateNoMemoryCardInsertedLabelControl()
		{
			// The warning label exists only when no card is inserted; otherwise
			// m_LabelNoMemoryCardInserted stays null.
			if (!IsMemoryCardInserted)
			{
				m_LabelNoMemoryCardInserted = new Label();
				m_LabelNoMemoryCardInserted.Location = new Point(485, 15);
				// The label's size is converted from logical to device units for the current DPI,
				// while the image and button keep fixed pixel sizes.
				m_LabelNoMemoryCardInserted.Size = DpiAwarenessHelper.LogicalToDeviceSize(new Size(170, 15), 0);
				m_LabelNoMemoryCardInserted.Name = "NoMemoryCardInserted";
				m_LabelNoMemoryCardInserted.Text = Resource.NoMemoryCardInserted;
				Controls.Add(m_LabelNoMemoryCardInserted);
			}
		}

		/// <summary>
		/// Creates controls for Sav RAM2EEPROM Image.
		/// </summary>
		private void CreateSaveRAMToEEPROMImageControl()
		{
			m_ImageSaveRAMToEEPROM = new PictureBox();
			m_ImageSaveRAMToEEPROM.Location = new Point(295, 0);
			m_ImageSaveRAMToEEPROM.Size = new Size(180, 80);
			// The enabled image needs both an online connection and an inserted card; either
			// missing shows the disabled image.
			if (IsOnline && IsMemoryCardInserted)
			{
				m_ImageSaveRAMToEEPROM.Image = (Image)DpiWrapper.GetScaledImagesForHDPI(ImageResources.img_RAM2EEPROM);
				m_ImageSaveRAMToEEPROM.Name = "SaveRAMToEEPROMImage";
			}
			else
			{
				m_ImageSaveRAMToEEPROM.Image = (Image)DpiWrapper.GetScaledImagesForHDPI(ImageResources.img_RAM2EEPROM_Disabled);
				m_ImageSaveRAMToEEPROM.Name = "SaveRAMToEEPROMImageDisabled";
			}
			Controls.Add(m_ImageSaveRAMToEEPROM);
		}

		/// <summary>
		/// Creates controls for Save Button.
		/// </summary>
		private void CreateSaveButtonControl()
		{
			m_ButtomSave = new Button();
			m_ButtomSave.Location = new Point(650, 65);
			m_ButtomSave.Size = new Size(160, 25);
			m_ButtomSave.Text = Resource.Save;
			m_ButtomSave.TabIndex = 1;
			// The button depends only on the online state, so it stays enabled and saves even when
			// no memory card is inserted.
			if (IsOnline)
			{
				m_ButtomSave.Enabled = true;
				// The click handler is attached only when online, so a disabled button has no
				// handler to run.
				m_ButtomSave.Click += new EventHandler(SaveButtonClicked);
			}
			else
			{
				m_ButtomSave.Enabled = false;
			}
			Controls.Add(m_ButtomSave);
		}

		#endregion

		/// <summary>
		/// Releases managed and unmanaged resources used by this instance.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources;
		/// <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
