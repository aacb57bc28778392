/*
 * Runs a modal dialog in which the user picks where a drive data set comes from: an installed
 * drive package, a manual data set, or an imported CSV table. The constructor reads feature flags
 * and configuration attributes to decide which sources are offered, then wires the auto-completion
 * provider, the buttons and the radio buttons. Each time the source, the chosen drive or the CSV
 * file changes, UpdateUILogic is called again. It recomputes the selected drive, fills the summary
 * text box, shows the controls for the active source and enables OK only when a drive or a valid
 * CSV file is present. The owner reads SelectedDrive, selectedFile and SelectedDDSType after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.FormattedText.Model;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Parametrization.DriveAutoCompletion;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    /// <summary>
    /// Implements IAutoCompletionSelectedSolution so that the auto-completion provider built in the
    /// constructor, which receives this instance, can hand a picked drive back through SetSolution.
    /// </summary>
    public class Dialog_DriveConfig : DialogWindow, IAutoCompletionSelectedSolution
    {
        private IContainer components;

        /// <summary>
        /// Drive id given by the caller; when the dialog is shown it is matched by Id against the
        /// installed drives to preselect one.
        /// </summary>
        private DriveId m_DriveId;

        /// <summary>
        /// Result of the last UpdateUILogic run; it is reset to null at the start of each run, so
        /// it only holds a drive while the active source yields one.
        /// </summary>
        private Drive m_SelectedDrive;

        private ISymbols m_Symbols;

        /// <summary>
        /// Drive catalogue taken from the parent's symbols; it holds the installed list and
        /// ActualDDSType, which decides the radio button checked at start and when shown.
        /// </summary>
        private Drives m_Drives;

        /// <summary>
        /// Path of the chosen CSV file; an empty string means no file, and checkHeader clears it
        /// again when the file cannot be read.
        /// </summary>
        private string m_selectedFile;

        /// <summary>
        /// Drive used for the IQENC source; it is set to null in the constructor, so that source
        /// yields no drive here.
        /// </summary>
        private Drive m_IQEncDrive;

        /// <summary>
        /// Drive picked through auto-completion or found among the installed drives on Shown; it
        /// becomes the selection only while the INSTALLED source is active.
        /// </summary>
        private Drive m_SolutionDrive;

        private Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Helper.FeedbackAdapter m_fb;

        private readonly ISymbolReader m_SymbolReader;

        private readonly ISymbolWriter m_SymbolWriter;

        private IWorkingContext m_WorkingContext;

        private UserControlBase m_Parent;

        private ICoreObject m_CoreObj;

        private IOnlineService m_OnlineService;

        /// <summary>
        /// One rollout instance shared by every control that shows a validation message; it is
        /// created on first use and dropped when hidden.
        /// </summary>
        private RolloutInfo m_RolloutTipInfo;

        private DriveAutoCompletionSolutionProvider m_SolutionProvider;

        private IConfigBase m_ConfigObject;
        /// <summary>
        /// Motor features reported by the device, set by LoadSupportedFeatureIDs; they decide
        /// whether only CSV import is offered.
        /// </summary>
        private bool Feat_Motor_PMSM;
        private bool Feat_Motor_Stepper;
        private List<string> m_files = new List<string>();

        const ushort ENC_SR__NORMAL_RUN = 8;
        /// <summary>
        /// Becomes true once the user ticks the toggle on an install-success message, and
        /// suppresses further success messages for the life of this dialog.
        /// </summary>
        private bool m_SkipInstallSuccessMessageBox;

        private Siemens.Automation.UI.Controls.LinkLabel linkInstalledDrive;
        private Siemens.Automation.UI.Controls.Label labelDlgQuery;
        private Siemens.Automation.UI.Controls.Label labelWarning;
        private Siemens.Automation.UI.Controls.TextBox textBoxSummary;
        private Siemens.Automation.UI.Controls.RadioButton radioButtonDriveList;
        private Siemens.Automation.UI.Controls.RadioButton radioButtonUserDefined;
        private Siemens.Automation.UI.Controls.RadioButton radioButtonImportCSV;
        private Siemens.Automation.UI.Controls.LinkLabel linkDownload;
        private Siemens.Automation.UI.Controls.Button buttonFileOpen;
        private Siemens.Automation.UI.Controls.Button buttonCSVFileOpen;
        private Siemens.Automation.UI.Controls.StatusIconControl iconWarning;
        private Siemens.Automation.UI.Controls.TextBox textBoxDrvSelection;
        private Siemens.Automation.UI.Controls.TextBox textBoxCSVSelection;
        private Siemens.Automation.UI.Controls.Label labelDrvSelection;
        private Siemens.Automation.UI.Controls.Label labelCSVSelection;

        /// <summary>
        /// Drive to apply, as left by the last UpdateUILogic run; it is null for CSV import or when
        /// no installed drive is chosen.
        /// </summary>
        internal Drive SelectedDrive
        {
            get
            {
                return m_SelectedDrive;
            }
        }

        internal string selectedFile
        {
            get
            {
                return m_selectedFile;
            }
        }

        /// <summary>
        /// Maps the radio buttons to a source type, checked in the order list, manual, CSV; when
        /// none is checked the result falls through to IQENC.
        /// </summary>
        internal DDSType SelectedDDSType
        {
            get
            {
                if (radioButtonDriveList.Checked)
                    return DDSType.INSTALLED;

                if (radioButtonUserDefined.Checked)
                    return DDSType.MANUAL;
                if (radioButtonImportCSV.Checked)
                    return DDSType.CSV;
                else
                    return DDSType.IQENC;
            }
            // Checks exactly the button matching the value, so assigning IQENC unchecks all three
            // and the getter then returns IQENC. The checked button gets focus, and the
            // CheckedChanged handlers run UpdateUILogic.
            set
            {
                radioButtonDriveList.Checked = (value == DDSType.INSTALLED);
                radioButtonUserDefined.Checked = (value == DDSType.MANUAL);
                radioButtonImportCSV.Checked = (value == DDSType.CSV);

                if (radioButtonDriveList.Checked) radioButtonDriveList.Focus();
                if (radioButtonUserDefined.Checked) radioButtonUserDefined.Focus();
                if(radioButtonImportCSV.Checked) radioButtonImportCSV.Focus();
            }
        }

        /// <summary>
        /// Sets the two motor flags from bits of the servo feature value, but only when the feature
        /// is supported. For example 4608 (512 + 4096) sets both flags, while 4096 alone sets only
        /// the stepper flag. Flags are only ever set to true here, never reset.
        /// </summary>
        private void LoadSupportedFeatureIDs()
        {
            if (Utilities.IsFeatureSupported(m_ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS))
            {
                long value1 = Utilities.GetFeatureValue(m_ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS);
                if ((value1 & 512L) > 0L)
                {
                    Feat_Motor_PMSM = true;
                }
                if ((value1 & 4096L) > 0L)
                {
                    Feat_Motor_Stepper = true;
                }
            }
        }

        /// <summary>
        /// Order matters here. InitializeComponent must run first so that the controls exist before
        /// their texts and handlers are set. m_ConfigObject must be assigned before
        /// LoadSupportedFeatureIDs reads it. The forced CSV choice must be stored in m_Drives
        /// before SelectedDDSType is read back from it.
        /// </summary>
        internal Dialog_DriveConfig(DriveId driveId, UserControlBase parent, IConfigBase ConfigObject)
        {
            InitializeComponent();
            // Set dialog captions to local text
            Text = new MultiLanguageString("Text_Antriebskonfiguration", typeof(GaNResources)).ToString();
            radioButtonDriveList.Text = new MultiLanguageString("Text_DataSetFromList", typeof(GaNResources)).ToString();
            radioButtonUserDefined.Text = new MultiLanguageString("Text_DataSetManual", typeof(GaNResources)).ToString();
            radioButtonImportCSV.Text = new MultiLanguageString("Text_ImportTable", typeof(GaNResources)).ToString();
            linkInstalledDrive.Text = new MultiLanguageString("Text_InstalledDrives", typeof(GaNResources)).ToString();
            linkDownload.Text = new MultiLanguageString("Text_IndustryOnlineSupport", typeof(GaNResources)).ToString();
            labelDlgQuery.Text = new MultiLanguageString("Text_DriveConfigComment", typeof(GaNResources)).ToString();
            labelWarning.Text = new MultiLanguageString("Text_DataSetManualWarning", typeof(GaNResources)).ToString();
            // The text boxes show a placeholder text while empty; code below turns it off whenever
            // real text is written.
            textBoxDrvSelection.ReplacementText = new MultiLanguageString("Text_SearchAndFilter", typeof(GaNResources)) + "...";
            textBoxDrvSelection.ShowReplacementText = true;
            textBoxCSVSelection.ReplacementText = new MultiLanguageString("Text_NoFileSelected", typeof(GaNResources));
            textBoxCSVSelection.ShowReplacementText = true;
            labelDrvSelection.Text = new MultiLanguageString("Text_DriveSearchFilter", typeof(GaNResources)).ToString() + ":";
            labelCSVSelection.Text = new MultiLanguageString("Text_SelectedTable", typeof(GaNResources)).ToString() + ":";

            var tooltipinfosharepoint = new ToolTipInfo();
            tooltipinfosharepoint.ToolTipStandardText = (MultiLanguageString)new MultiLanguageString("Text_IndustryOnlineSupport", typeof(GaNResources)).ToString();
            tooltipinfosharepoint.CascadedTipInfo = TipInfoFactory.CreateTipInfo(new MultiLanguageString("Text_IndustryOnlineSupportNote", typeof(GaNResources)).ToString());
            tooltipinfosharepoint.SetToolTip(linkDownload);


            var tooltipinfodds = new ToolTipInfo();
            tooltipinfodds.ToolTipStandardText = (MultiLanguageString)new MultiLanguageString("Text_DDS_Install",typeof(GaNResources)).ToString();
            tooltipinfodds.CascadedTipInfo = TipInfoFactory.CreateTipInfo(new MultiLanguageString("Text_DDS_InstallNote", typeof(GaNResources)).ToString());
            tooltipinfodds.SetToolTip(buttonFileOpen);

            var tooltipinfoinstall = new ToolTipInfo(new MultiLanguageString("Text_OpenInstallDir", typeof(GaNResources)));
            tooltipinfoinstall.SetToolTip(linkInstalledDrive);

            m_Symbols = parent.Symbols;
            m_Drives = m_Symbols.Drives;

            m_DriveId = driveId;
            m_fb = new Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Helper.FeedbackAdapter(parent.WorkingContextBase);
            m_WorkingContext = parent.WorkingContextBase;
            m_Parent = parent;
            // Uses the core object of the right-hand configuration object when the parent has one,
            // and falls back to the parent's own configuration object.
            m_CoreObj = m_Parent.RightConfigObject != null ? m_Parent.RightConfigObject.CoreObject : m_Parent.ConfigObject.CoreObject;
            m_OnlineService = parent.OnlineService;

            m_IQEncDrive = null;
            m_SymbolReader = parent.SymbolReader;
            m_SymbolWriter = parent.SymbolWriter;

            m_ConfigObject = ConfigObject;

            LoadSupportedFeatureIDs();
            if (m_SolutionProvider == null)
            {
                m_SolutionProvider = new DriveAutoCompletionSolutionProvider(m_Drives, this);
            }
            
            // Attaches the drive search to the selection text box; the same provider is passed
            // twice, presumably as both the solution source and the item renderer, and it calls
            // back into SetSolution.
            AutoCompletionSupportFactory.CreateForControl(textBoxDrvSelection, m_SolutionProvider, m_SolutionProvider);

            m_SolutionDrive = null;
            m_selectedFile = "";
            m_SolutionProvider.IntellisenseButtonClicked += SolutionProvider_IntellisenseButtonClicked;
            textBoxDrvSelection.Validating += TextBoxDrvSelection_Validating;
            linkInstalledDrive.Click += ButtonOpenInstallDir_Click;
            radioButtonDriveList.CheckedChanged += ControlState_Changed;
            radioButtonImportCSV.CheckedChanged += ControlState_Changed;
            linkDownload.LinkClicked += LinkDownload_LinkClicked;
            buttonFileOpen.Click += ButtonFileOpen_Click;
            buttonCSVFileOpen.Click += ButtonFileOpen_Click;

            this.Shown += DriveConfigDlg_Shown;

            IConfigBase attributeAccess1 = (ConfigObject as IConfigObject).AttributeAccess.ConfigObject;
            ICoreObject coreObject = ConfigObject.CoreObject;

            // The CSV import option is visible only when the configuration object carries the
            // Xdd:ImpExpParamInfos composite attribute.
            if (((IConfigObject)attributeAccess1.EvvazaBasicsFacade.GetConfigObject(coreObject)).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:ImpExpParamInfos") != null)
            {
                radioButtonImportCSV.Visible = true;
            }
            else
            {
                radioButtonImportCSV.Visible = false;
            }

            // Enable only CSV import for stepper motor configurations
            IPropertyAdapter Id_p300_Motor_Type_Config = Utilities.GetXddPropertyAdapter("Id_p300_Motor_Type_Config", m_ConfigObject);

            // Restricts the source to CSV when the device reports stepper support without PMSM
            // support, or when the motor type property exists and holds 27. The list option is
            // then disabled and the CSV button is checked.
            if ((Feat_Motor_Stepper == true && Feat_Motor_PMSM == false) ||
                    (Id_p300_Motor_Type_Config != null && Convert.ToUInt32(Id_p300_Motor_Type_Config.PropertyValue) == 27u))
            {
                radioButtonDriveList.Enabled = false;
                radioButtonImportCSV.Checked = true;
                m_Drives.ActualDDSType = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx.DDSType.CSV;
            }

            // Applies the stored source type; this fires CheckedChanged for the affected buttons,
            // and the explicit UpdateUILogic call below covers the case where nothing changes.
            SelectedDDSType = m_Drives.ActualDDSType;
            UpdateUILogic();
        }

        /// <summary>
        /// Selecting all text when the drop-down button is clicked means typing replaces the
        /// current drive name with a new search.
        /// </summary>
        private void SolutionProvider_IntellisenseButtonClicked(object sender, EventArgs e)
        {
            textBoxDrvSelection.SelectAll();
        }

        /// <summary>
        /// An empty search box shows the placeholder and a "no drive selected" rollout, but
        /// e.Cancel is never set, so focus can still leave the box. Any text hides the rollout and
        /// the placeholder.
        /// </summary>
        private void TextBoxDrvSelection_Validating(object sender, CancelEventArgs e)
        {
            if (textBoxDrvSelection.Text == "")
            {
                this.textBoxDrvSelection.ShowReplacementText = true;
                var m = (MultiLanguageString)(new MultiLanguageString("Text_NoDriveSelected", typeof(GaNResources)));
                var tooltipText = m.ToString();
                this.ShowRolloutTipInfo(tooltipText, this.textBoxDrvSelection);
                return;
            }
            this.HideRolloutTipInfo(this.textBoxDrvSelection);
            this.textBoxDrvSelection.ShowReplacementText = false;
        }

        /// <summary>
        /// Sets the tooltip info (rollout with message) for the specified control. When the message is set to 
        /// an empty string, the rollout is hidden and the control's colors are reset.
        /// </summary>
        /// <param name="message"> The message to display in rollout. </param>
        /// <param name="control"> The control to which the rollout will be attached. </param>
        protected void ShowRolloutTipInfo(string message, Control control)
        {
            // Passing an empty message is the hide path: it restores white background and the
            // theme font colour, and disposes of the rollout reference only if one exists.
            if (message != "")
            {
                // Set background to error color
                control.BackColor = ThemeManager.Instance.GetTheme().Color.RolloutWarningInput;

                // set rollout tool tips (if not already created)
                if (m_RolloutTipInfo == null)
                {
                    m_RolloutTipInfo = new RolloutInfo();
                }

                // set text and state
                m_RolloutTipInfo.ErrorText = (MultiLanguageString)message;
                m_RolloutTipInfo.ErrorState = ErrorState.Error;
                // A fixed rollout width of 200 keeps long messages wrapped beside the control.
                m_RolloutTipInfo.RolloutWidth = 200;

                // show it
                m_RolloutTipInfo.ShowRollOutTip(control);
            }
            else
            {
                control.BackColor = ThemeManager.Instance.GetTheme().Color.White;
                control.ForeColor = ThemeManager.Instance.GetTheme().Color.Font;

                // but only, if previously a message existed
                if (m_RolloutTipInfo != null)
                {
                    m_RolloutTipInfo.HideRollOutTip();
                    m_RolloutTipInfo = null;
                }
            }
        }

        /// <summary>
        /// Hides the rollout and resets the control's background color.
        /// </summary>
        /// <param name="control"> The control to which the rollout will be attached. </param>
        protected void HideRolloutTipInfo(System.Windows.Forms.Control control)
        {
            // Set background to normal color
            control.BackColor = ThemeManager.Instance.GetTheme().Color.White;

            // Unlike the empty-message path of ShowRolloutTipInfo, this resets only the background
            // colour and leaves ForeColor unchanged.
            if (m_RolloutTipInfo != null)
            {
                m_RolloutTipInfo.HideRollOutTip();
                m_RolloutTipInfo = null;
            }
        }

        /// <summary>
        /// Sets the solution.
        /// Only if a matching drive is passed, the selected drive is set and the shown drive is updated.
        /// </summary>
        /// <param name="value">An auto completion solution holding a drive.</param>
        void IAutoCompletionSelectedSolution.SetSolution(object value)
        {
            // The rollout is hidden before the value is checked, so even a null value clears a
            // pending "no drive selected" message.
            HideRolloutTipInfo(textBoxDrvSelection);

            if (value != null)
            {
                // Both casts are direct, so a value that is not an IAutoCompleteSolution, or whose
                // Solution is not a Drive, throws InvalidCastException instead of being ignored.
                Drive solution = (Drive)((IAutoCompleteSolution)value).Solution;
                if (solution != null)
                {
                    m_SolutionDrive = solution;
                    UpdateUILogic();
                }
            }
        }

        /// <summary>
        /// Button setup happens on Shown rather than in the constructor; this sets the OK text and
        /// makes Enter and Escape map to OK and Cancel. The installed list is then reloaded and the
        /// stored source type reapplied.
        /// </summary>
        private void DriveConfigDlg_Shown(object sender, EventArgs e)
        {
            OkButton.Text = new MultiLanguageString("Text_Yes", typeof(GaNResources)).ToString();
            OkButton.DialogResult = DialogResult.OK;
            RejectButton.DialogResult = DialogResult.Cancel;

            AcceptButton = OkButton;
            CancelButton = RejectButton;

            m_Drives.ReadInstalled(m_ConfigObject);
            SelectedDDSType = m_Drives.ActualDDSType;

            try
            {
                // Preselects the installed drive whose Id equals the caller's id. If none matches,
                // the search box is cleared, and in list mode the user is told that the id was not
                // found.
                Drive drive = m_Drives.Installed.Find(delegate(Drive item) { return item.DriveId.Id == m_DriveId.Id; });
                if (drive != null)
                {
                    m_SolutionDrive = drive;
                }
                else
                {
                    textBoxDrvSelection.Text = string.Empty;
                    if (SelectedDDSType == DDSType.INSTALLED)
                    {
                        MessageBox.Show(new MessageBoxArguments() { MessageBoxCaption = new MultiLanguageString("Text_DriveIdNotFound", typeof(GaNResources)).ToString(), MessageBoxButtons = MessageBoxButtons.OK, MessageBoxIcon = MessageBoxIcon.Information, CoreText = new MultiLanguageString("Text_DriveIdNotFound", typeof(GaNResources)).ToString(), MessageText = new MultiLanguageString("Text_DriveIdNotFoundNote", typeof(GaNResources), m_DriveId).ToString() });
                    }
                }
            }
            catch
            {
            }

            // Runs whether or not the lookup above threw, since any exception from the search or
            // the message box is swallowed.
            UpdateUILogic();
        }

        /// <summary>
        /// Updates the user interface buttons and labels which shows specified drive parameters.
        /// </summary>
        private void UpdateUILogic()
        {
            // Each run starts from a disabled OK button and no selected drive, so stale selections
            // never survive a change of source.
            bool showOpenDDSButton = false;
            bool showWarningText = false;
            bool isEnableOk = false;
            m_SelectedDrive = null;

            // Chooses the drive for the active source. INSTALLED takes the auto-completion result,
            // MANUAL builds a fresh servo drive from the symbol list on every call, IQENC takes
            // m_IQEncDrive and CSV leaves the drive null.
            switch (SelectedDDSType)
            {
                case Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx.DDSType.IQENC:
                    m_SelectedDrive = m_IQEncDrive;
                    break;
                case Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx.DDSType.INSTALLED:
                    showOpenDDSButton = true;
                    m_SelectedDrive = m_SolutionDrive;
                    break;
                case Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx.DDSType.MANUAL:
                    m_SelectedDrive = new Drive(m_Symbols, m_Symbols.GetSymbolList(DOType.DOSERVO), false);
                    showWarningText = true;
                    break;
                case Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx.DDSType.CSV:
                    showOpenDDSButton = false;
                    break;
            }

            // A drive, whatever its source, writes its name into the search box and a parameter
            // summary, and enables OK.
            if (m_SelectedDrive != null) 
            {
                // show selected drive parameters
                textBoxDrvSelection.ShowReplacementText = false;
                textBoxDrvSelection.Text = m_SelectedDrive.ToString();
                UpdateSummary(m_ConfigObject);
                isEnableOk = true;
            }
            else if (selectedFile != "" && SelectedDDSType == DDSType.CSV && checkHeader(selectedFile))
            {
                // Reached only in CSV mode with a file whose header passes checkHeader. The
                // summary is rebuilt line by line from the whole file, and OK is enabled.
                textBoxSummary.Text = "";
                // The file is opened a second time here, after checkHeader has already closed its
                // own reader.
                StreamReader reader = new StreamReader(selectedFile);
                while (!reader.EndOfStream)
                {
                    textBoxSummary.Text += reader.ReadLine() + Environment.NewLine;
                }

                reader.Close();
                isEnableOk = true;
            }
            else
            {
                // No drive and no valid file: the search box is cleared to its placeholder, and
                // the summary names the missing file or the missing data set depending on the
                // source.
                textBoxDrvSelection.ShowReplacementText = true;
                textBoxDrvSelection.Text = string.Empty;
                if (SelectedDDSType == DDSType.CSV)
                {
                    textBoxSummary.Text = new MultiLanguageString("Text_NoFileOrWrongFile", typeof(GaNResources)).ToString();

                } else
                {
                    textBoxSummary.Text = new MultiLanguageString("Text_DSNotLoaded", typeof(GaNResources)).ToString();
                }
            }
            // Drive search controls appear only for INSTALLED, CSV file controls only for CSV, and
            // MANUAL shows the warning label and icon in place of the summary box.
            linkInstalledDrive.Visible = showOpenDDSButton;
            textBoxDrvSelection.Visible = showOpenDDSButton;
            buttonFileOpen.Visible = showOpenDDSButton;
            labelDrvSelection.Visible = showOpenDDSButton;
            buttonCSVFileOpen.Visible = SelectedDDSType == DDSType.CSV;
            textBoxCSVSelection.Visible = SelectedDDSType == DDSType.CSV;
            labelCSVSelection.Visible = SelectedDDSType == DDSType.CSV;
            labelWarning.Visible = showWarningText;
            iconWarning.Visible = showWarningText;

            textBoxSummary.Visible = !showWarningText;
            OkButton.Enabled = isEnableOk;
        }

        /// <summary>
        /// Accepts a CSV file only if its first line, split on commas, has exactly one column
        /// containing the PNU marker and exactly one containing the value marker; other columns are
        /// ignored. For example "##PNU(mandatory)##,##value(mandatory)##,note" passes. A header
        /// with the PNU marker in two columns hits the third branch on the second one and fails. An
        /// empty file gives a header of "", which splits to one empty column and fails.
        /// </summary>
        private bool checkHeader(string selectedFile)
        {
            try

            {
                if (selectedFile == "")
                {
                    return false;
                }
                StreamReader line = new StreamReader(selectedFile);
                string header = "";
                if (!line.EndOfStream)
                {
                    header = line.ReadLine();
                }
                string[] strHeader = header.Split(',');
                bool pnuFound = false;
                bool valueFound = false;
                foreach (var column in strHeader)
                {
                    // A column containing both markers is counted only as the PNU column while PNU
                    // is unseen, because this branch is tested first.
                    if (column.Contains("##PNU(mandatory)##") && pnuFound == false)
                    {
                        pnuFound = true;
                    }
                    else if (column.Contains("##value(mandatory)##") && valueFound == false)
                    {
                        valueFound = true;
                    }
                    else if (column.Contains("##PNU(mandatory)##") || column.Contains("##value(mandatory)##"))
                    {
                        line.Close();
                        return false;
                    }
                    else
                    {
                        continue;
                    }
                }
                if (pnuFound)
                {
                    if (valueFound)
                    {
                        line.Close();
                        return true;
                    }
                }
                line.Close();
                return false;
            }
            catch (Exception ex)
            {
                // Any read error clears the stored path, so the next UpdateUILogic sees no file,
                // and the exception message is shown as a warning.
                m_selectedFile = "";
                MessageBox.Show(new MessageBoxArguments() { MessageBoxCaption = new MultiLanguageString("Text_Fault", typeof(GaNResources)).ToString(), MessageBoxButtons = MessageBoxButtons.OK, MessageBoxIcon = MessageBoxIcon.Warning, CoreText = ex.Message });
                return false;
            }
        }

        /// <summary>
        /// Updates the summary of drive and motor parameters.
        /// </summary>
        /// <param name="m_ConfigObject">The configuration object (TM54F).</param>
        private void UpdateSummary(IConfigBase m_ConfigObject)
        {
            // Appends one block per parameter group to the summary text. Each group is a list of
            // XDD property adapters that the drive formats with GetSummaryMDD, and the list is
            // cleared before each group so groups never mix.
            textBoxSummary.Text = String.Empty;
            List<SymbolIdentification> symbols = new List<SymbolIdentification>();
            List<IPropertyAdapter> properties = new List<IPropertyAdapter>();
            if (m_SelectedDrive != null)
            {
                textBoxSummary.Text += m_SelectedDrive.GetDescription(new MultiLanguageString("Text_DriveConfig", typeof(GaNResources)).ToString());

                //Drive Ident
                properties.Clear();
                IPropertyAdapter m_prop = Utilities.GetXddPropertyAdapter("Id_p302_DriveIdent_ID", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p303_DriveIdent_Name", m_ConfigObject);
                properties.Add(m_prop);
                textBoxSummary.Text += m_SelectedDrive.GetSummaryMDD(new MultiLanguageString("Text_DriveIdent", typeof(GaNResources)).ToString(), properties, m_ConfigObject);

                //Motor
                properties.Clear();
                m_prop = Utilities.GetXddPropertyAdapter("Id_p300_Motor_Type_Config", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p304_Motor_Rated_Voltage", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p305_Motor_Rated_Current", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p311_Motor_Rated_Speed", m_ConfigObject);
                properties.Add(m_prop);

                m_prop = Utilities.GetXddPropertyAdapter("Id_p312_Motor_Rated_Torque", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p314_Motor_Number_PolePairs", m_ConfigObject);
                properties.Add(m_prop);

                // For this order number, firmware V1.0 and V1.1 report the p316 motor value under
                // the inner-constant name; every other firmware and every other device use the
                // torque-constant name.
                if (Utilities.IsOrderNumber(m_ConfigObject, "6BK1 136-6AB00-0BU0"))
                {
                    if (Utilities.IsFirmwareVersion(m_ConfigObject, "V1.0") || Utilities.IsFirmwareVersion(m_ConfigObject, "V1.1"))
                    {
                        m_prop = Utilities.GetXddPropertyAdapter("Id_p316_Motor_Inner_Constant", m_ConfigObject);
                        properties.Add(m_prop);
                    }
                    else
                    {
                        m_prop = Utilities.GetXddPropertyAdapter("Id_p316_Motor_Torque_Constant", m_ConfigObject);
                        properties.Add(m_prop);
                    }
                }
                else
                {
                    m_prop = Utilities.GetXddPropertyAdapter("Id_p316_Motor_Torque_Constant", m_ConfigObject);
                    properties.Add(m_prop);
                }

                m_prop = Utilities.GetXddPropertyAdapter("Id_p389_Motor_Idle_Current", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p322_Motor_Max_Speed", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p323_Motor_Max_Current", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p325_Motor_Max_Temp", m_ConfigObject);
                properties.Add(m_prop);

                m_prop = Utilities.GetXddPropertyAdapter("Id_p341_Motor_Rotor_Inertia_Moment", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p372_Motor_Port_Resistor", m_ConfigObject);
                properties.Add(m_prop);
                m_prop = Utilities.GetXddPropertyAdapter("Id_p377_Motor_Port_Inductance_Q", m_ConfigObject);
                properties.Add(m_prop);

                m_prop = Utilities.GetXddPropertyAdapter("Id_p377_Motor_Port_Inductance_D", m_ConfigObject);
                properties.Add(m_prop);

                textBoxSummary.Text += m_SelectedDrive.GetSummaryMDD(new MultiLanguageString("Text_Motor", typeof(GaNResources)).ToString(), properties, m_ConfigObject);

                //Thermic model
                properties.Clear();
                m_prop = Utilities.GetXddPropertyAdapter("Id_p611_ThermMod_TimeConst_Env", m_ConfigObject);
                properties.Add(m_prop);
                textBoxSummary.Text += m_SelectedDrive.GetSummaryMDD(new MultiLanguageString("Text_TermicModel", typeof(GaNResources)).ToString(), properties, m_ConfigObject);

                //Motor control: gear
                properties.Clear();
                m_prop = Utilities.GetXddPropertyAdapter("Id_p2710_gear_engine_speed", m_ConfigObject);
                properties.Add(m_prop);
                // The load speed, efficiencies, inertia and torque limits of the gear are listed
                // only for drives with a gearbox; otherwise the gear group shows only the engine
                // speed.
                if (m_SelectedDrive.IsGearbox)
                {
                    m_prop = Utilities.GetXddPropertyAdapter("Id_p2710_gear_load_speed", m_ConfigObject);
                    properties.Add(m_prop);

                    m_prop = Utilities.GetXddPropertyAdapter("Id_p2715_gear_engine_efficiency", m_ConfigObject);
                    properties.Add(m_prop);

                    m_prop = Utilities.GetXddPropertyAdapter("Id_p2715_generator_efficiency", m_ConfigObject);
                    properties.Add(m_prop);

                    m_prop = Utilities.GetXddPropertyAdapter("Id_p2725_gear_inertia", m_ConfigObject);
                    properties.Add(m_prop);

                    m_prop = Utilities.GetXddPropertyAdapter("Id_p2726_gear_torque", m_ConfigObject);
                    properties.Add(m_prop);

                    m_prop = Utilities.GetXddPropertyAdapter("Id_p2726_gear_maximal_torque", m_ConfigObject);
                    properties.Add(m_prop);
                }
                textBoxSummary.Text += m_SelectedDrive.GetSummaryMDD(new MultiLanguageString("Text_MotorControlGear", typeof(GaNResources)).ToString(), properties, m_ConfigObject);
                symbols.Clear();

                //Motor brake module
                properties.Clear();
                m_prop = Utilities.GetXddPropertyAdapter("Id_p1215_Motor_Brake_Config", m_ConfigObject);
                properties.Add(m_prop);
                textBoxSummary.Text += m_SelectedDrive.GetSummaryMDD(new MultiLanguageString("Text_BreakModul", typeof(GaNResources)).ToString(), properties, m_ConfigObject);
            }
        }

        /// <summary>
        /// Returns NOT_AVAIL when the online read fails. It returns the converted symbol value only
        /// when the read succeeds, LastAccessResult is 255 and a value is present. Otherwise,
        /// including a failed conversion, it stays at NOT_EVAL.
        /// </summary>
        private SectionState ReadSectionState()
        {
            SectionState section = SectionState.NOT_EVAL;
            Symbol symbol;
            // check if section in UpdatePending state
            symbol = m_Symbols.GetSymbol(7800, DOType.DOENC); // BICO OUT prb_sss_SM1
            if (m_SymbolReader.ReadSync(symbol).ResultCode == OnlineErrorState.ONLINERESULTOK)
            {
                if (symbol.LastAccessResult == 255 && symbol.CurrentValue != null)
                {
                    try
                    {
                        // The cast from the converted number does not check the range, so a value
                        // above 6 yields a SectionState that is not one of the named members.
                        section = (SectionState)Convert.ToUInt16(symbol.CurrentValue);
                    }
                    catch
                    {
                        // nothing to do, because we return NOT_EVAL
                    }
                }
            }
            else
            {
                section = SectionState.NOT_AVAIL;
            }

            return section;
        }

        /// <summary>
        /// Unlike ReadSectionState, the ReadSync result code is not checked; only LastAccessResult
        /// and a non-null value decide whether the symbol value replaces the INIT default.
        /// </summary>
        private EncState ReadEncorderState()
        {
            EncState section = EncState.INIT;
            Symbol symbol;
            symbol = m_Symbols.GetSymbol(8856, DOType.DOSERVO); // enc_state
            m_SymbolReader.ReadSync(symbol);
            if (symbol.LastAccessResult == 255 && symbol.CurrentValue != null)
            {
                try
                {
                    section = (EncState)Convert.ToUInt16(symbol.CurrentValue);
                }
                catch
                {
                    // nothing to do, because we return INIT
                }
            }

            return section;
        }

        /// <summary>
        /// Returns 0 unless the symbol read leaves LastAccessResult at 255 and a value that
        /// converts to a ushort; conversion errors are swallowed.
        /// </summary>
        private ushort ReadIQEncSR()
        {
            ushort value = 0;
            Symbol m_Symbol = m_Symbols.GetSymbol(7824, DOType.DOSERVO);//conv_enc_status
            m_SymbolReader.ReadSync(m_Symbol);
            if (m_Symbol.LastAccessResult == 255 && m_Symbol.CurrentValue != null)
            {
                try
                {
                    value = Convert.ToUInt16(m_Symbol.CurrentValue);
                }
                catch { }
            }
            return value;
        }

        /// <summary>
        /// Writes 1 into the symbol with id 9 for DO type 2, converted to the symbol's data type
        /// first, and reports success only for ONLINERESULTOK.
        /// </summary>
        private bool StartEncoderIBN()
        {
            Symbol symbol = m_Symbols.GetSymbol(9, 2);
            symbol.CurrentValue = Symbol.ConvertTo(symbol.DataType, 1);

            var result = m_SymbolWriter.WriteSync(symbol);
            return (result.ResultCode == OnlineErrorState.ONLINERESULTOK);
        }

        /// <summary>
        /// Writes 2 into the same symbol as StartEncoderIBN, using the same conversion and the same
        /// success rule.
        /// </summary>
        private bool StopEncoderIBN()
        {
            Symbol symbol = m_Symbols.GetSymbol(9, 2);
            symbol.CurrentValue = Symbol.ConvertTo(symbol.DataType, 2);

            var result = m_SymbolWriter.WriteSync(symbol);
            return (result.ResultCode == OnlineErrorState.ONLINERESULTOK);
        }

        /// <summary>
        /// Shared by both open buttons; it branches on the source type active at click time, not on
        /// which button was clicked.
        /// </summary>
        private void ButtonFileOpen_Click(object sender, EventArgs e)
        {
            var ddsType = SelectedDDSType;
            if (ddsType == DDSType.INSTALLED)
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Filter = "TM Motor file (TM*.mpk)|*.mpk|All files (*.*)|*.*";
                openDialog.Title = new MultiLanguageString("Text_DDS_Install", typeof(GaNResources)).ToString();
                openDialog.Multiselect = true;
                // Several packages may be chosen, but the disclaimer is shown once for the whole
                // batch before any file is installed.
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    string[] fileNames = openDialog.FileNames;
                    // disclaimer only for the first package, ignore more for now
                    if (fileNames.GetLength(0) >= 1)
                    {
                        using (Dialog_Disclaimer dialog = new Dialog_Disclaimer())
                        {
                            // parent window handle may not be set
                            dialog.ShowDialog((IWin32Window)TopLevelControl);
                            // Unless the disclaimer closes with OK and the agreement ticked, the
                            // whole batch is abandoned before any file is installed.
                            if (dialog.DialogResult != DialogResult.OK || (dialog.DialogResult == DialogResult.OK && !dialog.Agreement))
                                return;
                        }
                    }

                    //loop through all fileNames
                    foreach (string fileName in fileNames)
                    {
                        string justFile = Path.GetFileName(fileName);

                        // ask for installation
                        if (m_Drives.InstallDriveFile(fileName))
                        {
                            // Each successful install shows a message until the user ticks its
                            // toggle; from then on only failures are reported, still one message
                            // per failed file.
                            if (!m_SkipInstallSuccessMessageBox)
                            {
                                MessageBoxArguments args = new MessageBoxArguments();
                                args.MessageBoxCaption = new MultiLanguageString("Text_DDS_Install", typeof(GaNResources)).ToString();
                                args.MessageBoxButtons = MessageBoxButtons.OK;
                                args.MessageBoxIcon = MessageBoxIcon.Information;
                                args.CoreText = new MultiLanguageString("Text_DDS_InstallSuccess", typeof(GaNResources)).ToString();
                                args.MessageText = new MultiLanguageString("Text_DDS_InstallSuccessNote", typeof(GaNResources), justFile).ToString();
                                args.Toggle = true;
                                var result = MessageBox.Show(args);
                                m_SkipInstallSuccessMessageBox = result.CheckedState;
                            }
                        }
                        else
                        {
                            MessageBox.Show(new MessageBoxArguments()
                            {
                                MessageBoxCaption = new MultiLanguageString("Text_DDS_Install", typeof(GaNResources)).ToString(),
                                MessageBoxButtons = MessageBoxButtons.OK,
                                MessageBoxIcon = MessageBoxIcon.Warning,
                                CoreText = new MultiLanguageString("Text_DDS_InstallFailed", typeof(GaNResources)).ToString(),
                                MessageText = new MultiLanguageString("Text_DDS_InstallFailedNote", typeof(GaNResources), justFile).ToString()

                            });
                        }
                    }

                    // refresh
                    m_Drives.ReadInstalled(m_ConfigObject);
                }
            }
            if (ddsType == DDSType.CSV)
            {
                ISettingsService SettingsService = m_WorkingContext.DlcManager.Load(typeof(ISettingsService).Namespace) as ISettingsService;
                string initialStorageLocation = SettingsService.GetValue<string>("General/Application/DataImportStorageLocation");

                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.InitialDirectory = initialStorageLocation;
                openDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                openDialog.Title = new MultiLanguageString("Text_DDS_Install", typeof(GaNResources)).ToString();
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling the file dialog keeps any previously chosen file. A new choice
                    // stores the path, clears the rollout and reruns UpdateUILogic, which applies
                    // the header check.
                    m_selectedFile = openDialog.FileName;
                    this.HideRolloutTipInfo(this.textBoxCSVSelection);
                    this.textBoxCSVSelection.ShowReplacementText = false;
                    textBoxCSVSelection.Text = m_selectedFile;
                    UpdateUILogic();
                }
            }
        }

        /// <summary>
        /// Opens the TM*.mpk install directory.
        /// </summary>
        private void ButtonOpenInstallDir_Click(object sender, EventArgs e)
        {
            // Opens the folder where installed drive packages live, as provided by the drive
            // catalogue.
            m_Drives.OpenInstallDriveDir();
        }

        /// <summary>
        /// Opens the online support site.
        /// </summary>
        private void LinkDownload_LinkClicked(object sender, LinkEventArgs e)
        {
            // Marks the link visited, then starts the default handler for the formatted target.
            // The format argument is the current culture's two-letter language code in lower case.
            e.Link.Visited = true;
            Process.Start(string.Format(("https://support.vendor.example/cs/products?mfn=ps&pnid=13204&lc=de-WW"), CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower())); 
        }

        /// <summary>
        /// Called when the selected data set type changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ControlState_Changed(object sender, EventArgs e)
        {
            // Wired to the list and CSV radio buttons; since checking one button unchecks the
            // other, one UpdateUILogic run per change is enough to redraw the dialog.
            UpdateUILogic();
        }

        #region Clean up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only on an explicit dispose with live components; setting
            // components to null afterwards makes a second Dispose skip this block.
            if (disposing && (components != null))
            {
                components.Dispose();

                this.Shown -= DriveConfigDlg_Shown;
                m_SolutionProvider.IntellisenseButtonClicked -= SolutionProvider_IntellisenseButtonClicked;
                textBoxDrvSelection.Validating -= TextBoxDrvSelection_Validating;
                linkInstalledDrive.Click -= ButtonOpenInstallDir_Click;
                radioButtonDriveList.CheckedChanged -= ControlState_Changed;
                radioButtonUserDefined.CheckedChanged -= ControlState_Changed;
                radioButtonImportCSV.CheckedChanged -= ControlState_Changed;
                linkDownload.LinkClicked -= LinkDownload_LinkClicked;
                buttonFileOpen.Click -= ButtonFileOpen_Click;
                buttonCSVFileOpen.Click -= ButtonFileOpen_Click;

                components = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_DriveConfig));
            this.radioButtonDriveList = new Siemens.Automation.UI.Controls.RadioButton();
            this.radioButtonUserDefined = new Siemens.Automation.UI.Controls.RadioButton();
            this.radioButtonImportCSV = new Siemens.Automation.UI.Controls.RadioButton();
            this.linkInstalledDrive = new Siemens.Automation.UI.Controls.LinkLabel();
            this.labelDlgQuery = new Siemens.Automation.UI.Controls.Label();
            this.labelWarning = new Siemens.Automation.UI.Controls.Label();
            this.textBoxSummary = new Siemens.Automation.UI.Controls.TextBox();
            this.linkDownload = new Siemens.Automation.UI.Controls.LinkLabel();
            this.buttonFileOpen = new Siemens.Automation.UI.Controls.Button();
            this.buttonCSVFileOpen = new Siemens.Automation.UI.Controls.Button();
            this.iconWarning = new Siemens.Automation.UI.Controls.StatusIconControl();
            this.textBoxDrvSelection = new Siemens.Automation.UI.Controls.TextBox();
            this.textBoxCSVSelection = new Siemens.Automation.UI.Controls.TextBox();
            this.labelDrvSelection = new Siemens.Automation.UI.Controls.Label();
            this.labelCSVSelection = new Siemens.Automation.UI.Controls.Label();
            this.SuspendLayout();
            // 
            // linkDownload
            // 
            this.linkDownload.Location = new System.Drawing.Point(430, 5);
            this.linkDownload.Size = new System.Drawing.Size(300, 16);
            // 
            // radioButtonDriveList
            // 
            this.radioButtonDriveList.Size = new System.Drawing.Size(370, 25);
            this.radioButtonDriveList.Location = new System.Drawing.Point(20, 45);
            this.radioButtonDriveList.TabIndex = 3;
            this.radioButtonDriveList.Checked = false;
            this.radioButtonDriveList.AutoSize = true;
            // 
            // radioButtonUserDefined
            // 
            this.radioButtonUserDefined.Size = new System.Drawing.Size(370, 25);
            this.radioButtonUserDefined.Location = new System.Drawing.Point(20, 70);
            this.radioButtonUserDefined.TabIndex = 4;
            this.radioButtonUserDefined.Checked = false;
            this.radioButtonUserDefined.AutoSize = true;
            this.radioButtonUserDefined.Visible = false;
            // 
            // radioButtonImportCSV
            // 
            this.radioButtonImportCSV.Size = new System.Drawing.Size(370, 25);
            this.radioButtonImportCSV.Location = new System.Drawing.Point(20, 70);
            this.radioButtonImportCSV.TabIndex = 4;
            this.radioButtonImportCSV.Checked = false;
            this.radioButtonImportCSV.AutoSize = true;
            // 
            // textBoxDrvSelection
            // 
            UserControlBase.InitializeTextBox(this.textBoxDrvSelection, 20, 125, 520, 18);
            // set label above "textBoxDrvSelection"
            UserControlBase.InitializeAnchorLabel(this.labelDrvSelection, this.textBoxDrvSelection, System.Drawing.ContentAlignment.TopLeft, 300, 16, 2);

            // textBoxCSVSelection
            UserControlBase.InitializeTextBox(this.textBoxCSVSelection, 20, 125, 520, 18);
            // set label above "textBoxCSVSelection"
            UserControlBase.InitializeAnchorLabel(this.labelCSVSelection, this.textBoxCSVSelection, System.Drawing.ContentAlignment.TopLeft, 300, 16, 2);

            // buttonFileOpen, Open file button
            UserControlBase.InitializeButton(this.buttonFileOpen, 0, 0, new System.Drawing.Icon(Icons.ICO_PE_gTbOpenProject, 16, 16).ToBitmap(), 24, 24);
            this.buttonFileOpen.TabIndex = 16;
            // Anchor button
            UserControlBase.AnchorControl(this.buttonFileOpen, this.textBoxDrvSelection, System.Drawing.ContentAlignment.MiddleRight, 15);

            UserControlBase.InitializeButton(this.buttonCSVFileOpen, 0, 0, new System.Drawing.Icon(Icons.ICO_PE_gTbOpenProject, 16, 16).ToBitmap(), 24, 24);
            this.buttonCSVFileOpen.TabIndex = 16;
            // Anchor button
            UserControlBase.AnchorControl(this.buttonCSVFileOpen, this.textBoxCSVSelection, System.Drawing.ContentAlignment.MiddleRight, 15);

            // textbox drive summary
            UserControlBase.InitializeTextBox(this.textBoxSummary, 20, 160, 560, 450);
            this.textBoxSummary.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxSummary.ReadOnly = true;
            this.textBoxSummary.Multiline = true;
            this.textBoxSummary.WordWrap = false;
            this.textBoxSummary.TabIndex = 15;

            // set label above "textbox drive summary"
            UserControlBase.InitializeAnchorLabel(this.labelDlgQuery, this.textBoxSummary, System.Drawing.ContentAlignment.BottomLeft, 300, 16, 15);

            // link install dir, above right of "textbox drive summary"
            UserControlBase.InitializeAnchorLinkLabel(this.linkInstalledDrive, this.textBoxSummary, System.Drawing.ContentAlignment.BottomRight, 300, 16, 6);

            // Warning icon
            this.iconWarning.Location = new System.Drawing.Point(20, 125);
            this.iconWarning.Image = new System.Drawing.Icon(Icons.ICO_PE_InfoAttention, 16, 16).ToBitmap();

            // Warning text
            this.labelWarning.Location = new System.Drawing.Point(40, 125);
            this.labelWarning.Size = new System.Drawing.Size(560, 400);
            this.labelWarning.LabelLines = LabelLine.Two;

            this.AutoScaleMode = AutoScaleMode.None;
            // Location and dialog size
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(610, 730);
            this.Controls.Add(this.linkDownload);
            this.Controls.Add(this.labelDrvSelection);
            this.Controls.Add(this.labelCSVSelection);
            this.Controls.Add(this.radioButtonDriveList);
            this.Controls.Add(this.radioButtonImportCSV);
            this.Controls.Add(this.linkInstalledDrive);
            this.Controls.Add(this.textBoxDrvSelection);
            this.Controls.Add(this.textBoxCSVSelection);
            this.Controls.Add(this.labelDlgQuery);
            this.Controls.Add(this.buttonFileOpen);
            this.Controls.Add(this.buttonCSVFileOpen);
            this.Controls.Add(this.textBoxSummary);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.iconWarning);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
            this.ShowAcknowledgeArea = true;
            this.HelpButton = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// Member order fixes the numeric values 0 to 6 that ReadSectionState casts from the device
        /// value, so the order must not change.
        /// </summary>
        public enum SectionState : int
        {
            VALID,
            UPDATEING,
            NOT_EVAL,
            NOT_AVAIL,
            INSUFFICIANT,
            UNKNOWNIDX,
            INVALID
        }

        /// <summary>
        /// Member order fixes the numeric values 0 to 5 that ReadEncorderState casts from the
        /// device value; INIT, at 0, is also its default result.
        /// </summary>
        public enum EncState : int
        {
            INIT,
            RESENC,
            WAIT_FOR_SETUP,
            WAIT_SYNC_RDY,
            RUN,
            ERR
        }

    }
}
