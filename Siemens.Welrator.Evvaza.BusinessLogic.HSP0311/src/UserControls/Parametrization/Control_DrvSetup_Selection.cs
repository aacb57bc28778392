/*
 * Shows the drive setup of a parameter page: the user picks a drive description in a dialog, or
 * imports parameter values from a CSV file, and can export the current values back to CSV.
 * Initialization loads feature flags from the configuration object, labels the two buttons and
 * wires their Click handlers only when they are enabled. UpdateUILogic refreshes the description
 * box and the online warning, and runs from StateChanged and DriveSetupChanged. A CSV import runs
 * checkHeader, then parseCSV, then writeParameters, which writes matching values into MDD
 * attributes inside a transaction. Import and export share the "Xdd:ImpExpParamInfos" entries and
 * the same two mandatory header markers, so an exported file can be imported again.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using System.Windows.Forms.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices.Transactions;
using Siemens.Automation.CommonServices.SettingsService;
using static Siemens.Automation.UI.Controls.MessageBoxArguments;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;
using Button = Siemens.Automation.UI.Controls.Button;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Label = Siemens.Automation.UI.Controls.Label;
#endregion


namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    #region Class Control_DDSSelction

    /// <summary>
    /// Lets the user choose how the drive is set up (installed description, SIMOTION, manual or
    /// CSV) and moves parameter values in and out of the configuration through CSV files.
    /// </summary>
    internal class Control_DrvSetup_Selection : UserControlBase, ICustomControlInitialize
    {
        /// <summary>
        /// Capability flags decoded from the servo feature value. They start false and are only
        /// ever set to true, in LoadSupportedFeatureIDs.
        /// </summary>
        private bool Feat_Motor_PMSM;
        private bool Feat_Motor_Stepper;
        private bool Feat_Cascading;

        /// <summary>
        /// Child controls created and placed in InitializeComponent. Texts, tooltips and enabled
        /// states are set later in Initialize.
        /// </summary>
        private Button buttonDriveImport;
        private Button buttonDriveExport;
        private TextBox textBoxDDSInfo;
        private StatusIconControl statusIcon;
        private Label label_info;
        private StatusIconControl icon_info;

        #region Overrides 

        internal override int HelpId
        {
            get
            {
                return 160004;
            }
        }

        /// <summary>
        /// Tests single bits of the servo flags feature value. For example, a value of 1024 has
        /// only bit 10 set, so only Feat_Motor_Stepper becomes true. A value of 1536 (bits 9 and
        /// 10) also sets Feat_Motor_PMSM.
        /// </summary>
        private void LoadSupportedFeatureIDs()
        {
            const UInt32 FEAT_BITMASK_MOTORTYPE_PMSM = 1 << 9;
            const UInt32 FEAT_BITMASK_MOTORTYPE_STEPPER = 1 << 10;
            const UInt32 FEAT_BITMASK_CASCADING = 1 << 12;

            // When the feature is not reported, all three flags stay false, so the import button
            // is then gated only by the online state.
            if(Utilities.IsFeatureSupported(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS))
            {
                var FeatureFlags = Utilities.GetFeatureValue(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS);
                if((FeatureFlags & FEAT_BITMASK_MOTORTYPE_PMSM) > 0) {Feat_Motor_PMSM = true;}
                if((FeatureFlags & FEAT_BITMASK_MOTORTYPE_STEPPER) > 0) {Feat_Motor_Stepper = true;}
                if((FeatureFlags & FEAT_BITMASK_CASCADING) > 0) {Feat_Cascading = true;}
            }
        }
        #endregion Overrides

        #region Constructors

        internal Control_DrvSetup_Selection(UserControlFactory factory)
            : base(factory)
        {
            InitializeComponent();
            BaseInit();
        }

        internal Control_DrvSetup_Selection()
        {
            InitializeComponent();
            BaseInit();
        }
        #endregion Constructors

        #region ICustomControlInitialize Members
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Layout stays suspended until the matching ResumeLayout at the end, so the many text
            // and visibility changes cause a single relayout.
            SuspendLayout();

            // Without parameters, the base binding, the feature flags and the button setup are all
            // skipped, and no Click handler is attached. StateChanged below still runs.
            if (parameters != null)
            {
                base.baseInitialize(propertyContainer, parameters);

                // Must run after baseInitialize, because it reads ConfigObject, and before the
                // import button's enabled state is decided.
                LoadSupportedFeatureIDs();

                //Button Config
                buttonDriveImport.Text = new MultiLanguageString(TextIds.Text_Konfiguration, typeof(GaNResources)).ToString() + "...";
                buttonDriveExport.Text = new MultiLanguageString(TextIds.Text_Export, typeof(GaNResources)).ToString() + "...";
                //ToolTip
                ToolTipInfo toolTipInfo = new ToolTipInfo { ToolTipStandardText = new MultiLanguageString(TextIds.Text_DriveConfig, typeof(GaNResources)).ToString() };
                toolTipInfo.SetToolTip(textBoxDDSInfo);

                // Import is blocked while online, or when the device supports steppers but neither
                // PMSM nor cascading. For example, flags 1024 disable it, while 1536 or 5120
                // enable it.
                if (IsOnline || (Feat_Motor_Stepper && (!Feat_Motor_PMSM) && (!Feat_Cascading))) {
                    buttonDriveImport.Enabled = false;
                }
                else {
                    buttonDriveImport.Enabled = true;
                    // The handler is attached only in the enabled branch. Dispose detaches it
                    // again.
                    buttonDriveImport.Click += ButtonDriveImport_Click;
                }


                //For Parameter Export Button:

                IConfigBase configObj = ((IConfigObject)((IConfigObject)ConfigObject).AttributeAccess).ConfigObject;
                // Resolves the configuration object of this core object through the facade. The
                // export button depends on whether that object carries the import/export parameter
                // list.
                ICoreObject coreObject = ConfigObject.CoreObject;
                IConfigBase config = configObj.EvvazaBasicsFacade.GetConfigObject(coreObject);
                var impExp = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:ImpExpParamInfos", new AttributeAccessCode(), null);

                // Export needs both offline mode and the "Xdd:ImpExpParamInfos" attribute. Without
                // that attribute, writeParameters and the export would have no entries to walk.
                if (!IsOnline && impExp != null)
                {
                    buttonDriveExport.Enabled = true;
                    buttonDriveExport.Click += ButtonDriveExport_Click;
                }
                else
                {
                    buttonDriveExport.Enabled = false;
                }
                AdaptVertical();
            }
            // Passing nulls runs the same refresh that later state events trigger, so the first
            // display matches the current drive setup.
            StateChanged(null, null);
            ResumeLayout();
        }
        #endregion ICustomControlInitialize Members

        /// <summary>
        /// Keeps the visible controls in step with the drive setup and the online state. It changes
        /// only visibility, texts and icons, never data.
        /// </summary>
        void UpdateUILogic()
        {
            // MANUAL and CSV setups, like a panel without symbols (null parameters), have no drive
            // description, so the info box and its icon are hidden for them.
            bool ddsTypeIsInstalledOrManual = Symbols == null || Drives.ActualDDSType == DDSType.MANUAL
                                              || Drives.ActualDDSType == DDSType.CSV;
            
            if (!ddsTypeIsInstalledOrManual)
            {
                // TryGetActualDrive can return null. In that case the box keeps whatever text it
                // had before.
                Drive drive = Drives.TryGetActualDrive();
                if (drive != null)
                    textBoxDDSInfo.Text = drive.GetDescription(string.Empty);
            }

            // Online mode shows a warning line with an attention icon under the buttons. A new
            // bitmap is created on every refresh while online.
            if (IsOnline)
            {
                label_info.Text = new MultiLanguageString(TextIds.Text_WarningNoOnlineValueMotor, typeof(GaNResources)).ToString();
                icon_info.Image = new Icon(Icons.ICO_PE_InfoAttention, 16, 16).ToBitmap();
                label_info.Visible = true;
                icon_info.Visible = true;
            }
            else
            {
                label_info.Visible = false;
                icon_info.Visible = false;
            }

            // The description box and its icon are shown only for setups that have a description,
            // which matches the condition used above to fill the text.
            textBoxDDSInfo.Visible = !ddsTypeIsInstalledOrManual;
            statusIcon.Visible = !ddsTypeIsInstalledOrManual ;
        }

        /// <summary>
        /// Select DDS
        /// </summary>
        private void ButtonDriveImport_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current drive id. The using block disposes it after its
            // results have been read.
            using (Dialog_DriveConfig dialog = new Dialog_DriveConfig(Drives.ActualDriveId, this, ConfigObject))
            {
                dialog.ShowDialog(this.TopLevelControl);
                if (dialog.DialogResult == DialogResult.OK)
                {

                    // The first switch only warns and the second one commits. A drive whose
                    // DriveId.Revision is 0 triggers the notice, but it is still committed below.
                    switch (dialog.SelectedDDSType)
                    {
                        case DDSType.INSTALLED:
                        case DDSType.SIMOTION:
                            {
                                // With no selected drive, the null-conditional yields null, which
                                // is not equal to 0, so no notice is shown.
                                if (dialog.SelectedDrive?.DriveId.Revision == 0)
                                {
                                    MessageBox.Show(new MessageBoxArguments()
                                    {
                                        MessageBoxCaption = new MultiLanguageString(TextIds.Text_DrivePilotSeriesWarning_Caption, typeof(GaNResources)).ToString(),
                                        MessageBoxButtons = MessageBoxButtons.OK,
                                        MessageBoxIcon = MessageBoxIcon.Information,
                                        CoreText = new MultiLanguageString(TextIds.Text_DrivePilotSeriesWarning_Core, typeof(GaNResources)).ToString(),
                                        MessageText = new MultiLanguageString(TextIds.Text_DrivePilotSeriesWarning_Info, typeof(GaNResources)).ToString()
                                    });
                                }
                            }
                            break;
                    }
                    switch (dialog.SelectedDDSType)
                    {
                        case DDSType.INSTALLED:
                        case DDSType.SIMOTION:
                        case DDSType.MANUAL:
                            {
                                // The order matters. The drive's symbols are written and committed
                                // first, and only then is ActualDDSType changed, so listeners see
                                // the new type with the new symbols in place.
                                if (dialog.SelectedDrive != null)
                                {
                                    dialog.SelectedDrive.CommitSymbols(Symbols, SymbolWriter);
                                    Symbols.Commit();
                                    Symbols.Drives.ActualDDSType = dialog.SelectedDDSType;
                                    // Gets the drive symbols by ACF name. Its Drives object
                                    // performs the menu and MDD steps that follow.
                                    ISymbols symbols = ((IConfigObject)ConfigObject).AcfManager.GetAcfByName("AcfGaNDrive") as ISymbols;

                                    // An installed description disables the menu, resets the MDD
                                    // values to their defaults and writes the new values. SIMOTION
                                    // and MANUAL only enable the menu.
                                    if (dialog.SelectedDDSType == DDSType.INSTALLED)
                                    {
                                        symbols.Drives.DisableMenu(ConfigObject);
                                        symbols.Drives.SetDefaultMddValues(ConfigObject);
                                        symbols.Drives.WriteNewValuesToMdd(ConfigObject);
                                    }
                                    else
                                    {
                                        symbols.Drives.EnableMenu(ConfigObject);
                                    }                                        
                                }
                            }
                            break;
                        // The type is set to CSV before parsing, so it stays CSV even when
                        // checkHeader rejects the file and no value is written.
                        case DDSType.CSV:
                            Symbols.Drives.ActualDDSType = dialog.SelectedDDSType;
                            parseCSV(dialog.selectedFile);
                            break;
                        
                    } 
                         
                }               
            }
        }

        /// <summary>
        /// Reads the file twice: once in checkHeader to validate the header, and again here to
        /// collect the PNU and value columns of every row.
        /// </summary>
        private void parseCSV(String selectedFile)
        {
            if(checkHeader(selectedFile))
            {
                StreamReader csv_file = new StreamReader(selectedFile);
                var mddNameList = new List<String>();
                var mddValueList = new List<String>();
                // Columns are found by substring, so a header such as "x##PNU(mandatory)##" also
                // matches. Both indexes default to 0, but checkHeader has already ensured that
                // each marker occurs exactly once.
                string[] headers = csv_file.ReadLine().Split(',');
                int pnuIndex = 0;
                int valueIndex = 0;
                //Find Header
                for (int i = 0; i < headers.Length; i++)
                {
                    if (headers[i].Contains("##PNU(mandatory)##"))
                    {
                        pnuIndex = i;
                    }
                    else if (headers[i].Contains("##value(mandatory)##"))
                    {
                        valueIndex = i;
                    }
                    
                }
                
                while(!csv_file.EndOfStream)
                {
                    var line = csv_file.ReadLine();
                    String[] values = line.Split(',');
                    // Rows too short to hold both columns are skipped. For example, with pnuIndex
                    // 0 and valueIndex 2, a row needs at least three fields.
                    if (values.Length > pnuIndex && values.Length > valueIndex)
                    {
                        // Quotes and all spaces are removed from the PNU and the value, so a field
                        // "\" 12 \"" becomes "12".
                        mddNameList.Add(values[pnuIndex].Replace("\"", "").Replace(" ",""));
                        mddValueList.Add(values[valueIndex].Replace("\"", "").Replace(" ", ""));
                    }
                    

                }

                csv_file.Close();

                String fileName = Path.GetFileNameWithoutExtension(selectedFile);
                ISymbols symbols = ((IConfigObject)ConfigObject).AcfManager.GetAcfByName("AcfGaNDrive") as ISymbols;
                // Resets the MDD values to their defaults first, so parameters not present in the
                // file end up at their defaults rather than at earlier values.
                symbols.Drives.SetDefaultMddValues(ConfigObject);
                // The file name without its extension becomes the drive identification name, which
                // the export later offers as the default file name.
                writeParameters(mddNameList, mddValueList, fileName);
            }
        }

        /// <summary>
        /// Walks every import/export entry and looks up its PNU in nameList. It checks the CSV
        /// value against the entry's MDD data type and limits, and writes it if valid. Each value
        /// written is removed from both lists and counted. Any exception, including a parse error,
        /// leaves the name in nameList, and all names left over are reported one by one at the end.
        /// </summary>
        private void writeParameters(List<String> nameList, List<String> valueList, String fileName)
        {

            var home = ((IConfigObject)((IConfigObject)ConfigObject).AttributeAccess).ConfigObject;
            ICoreObject coreObject = ConfigObject.CoreObject;
            IConfigBase config = home.EvvazaBasicsFacade.GetConfigObject(coreObject);

            ICompositeAttribute enumerated = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:ImpExpParamInfos/Enumerated", new AttributeAccessCode(), null);

            
            ITransactionManager manager = config.CoreObject.Persistence as ITransactionManager;
            Transaction t = null;
            int counter = 0;
            // Starts its own transaction only when none is active. Only that transaction is
            // committed below, so a caller's transaction stays under the caller's control.
            if (!manager.IsTransactionActive)
                t = config.CoreObject.Persistence.BeginTransaction();

            ((IConfigObject)config).AttributeAccess.SetAnyAttribute<string>("Id_p303_DriveIdent_Name", fileName);

            // The entry count comes from the Enumerated node, and each entry is read by its index
            // path.
            for (int i = 0; i < enumerated.Count; i++)
            {

                ICompositeAttribute description = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:ImpExpParamInfos/Enumerated[" + i.ToString() + "]/DESCRIPTION", new AttributeAccessCode(), null);

                String descriptionString = "";
                description.GetValueAsString(ref descriptionString);
                

                // Cuts fields out of a description such as
                // "PNU:1234;MDD:Foo;GROUP:G1;ECLASS:27-01". From "PNU:1234;MDD:..." the first ";"
                // is at position 8, so Substring(4, 4) gives "1234". ECLASS takes the rest of the
                // string.
                String pnu = descriptionString.Substring(descriptionString.IndexOf("PNU:"));
                pnu = pnu.Substring(4, pnu.IndexOf(";") - 4);
                String mdd = descriptionString.Substring(descriptionString.IndexOf("MDD:"));
                mdd = mdd.Substring(4, mdd.IndexOf(";") - 4);
                String group = descriptionString.Substring(descriptionString.IndexOf("GROUP:"));
                group = group.Substring(6, group.IndexOf(";") - 6);
                String eclass = descriptionString.Substring(descriptionString.IndexOf("ECLASS:")).Substring(7);

                // IndexOf finds the first matching row. If the file repeats a PNU, only the first
                // copy is used and removed, and the later copy is reported as failed.
                int index = nameList.IndexOf(pnu);
                // Entries with an empty group are skipped, just as the export leaves them out.
                if (index != -1 && group != "")
                {
                    String dataType = "";
                    ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/TYPE", new AttributeAccessCode(), null).GetValueAsString(ref dataType);


                    var code = new AttributeAccessCode();

                    try
                    {
                        // Limits start at the full range of their type before being read from the
                        // MDD's MIN_VALUE and MAX_VALUE.
                        double min_value_double = double.MinValue;
                        double max_value_double = double.MaxValue;
                        int min_value_int = int.MinValue;
                        int max_value_int = int.MaxValue;

                        switch (dataType)
                        {
                            case "DOUBLE":
                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MIN_VALUE", new AttributeAccessCode(), null).GetValueAsDouble(ref min_value_double);
                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MAX_VALUE", new AttributeAccessCode(), null).GetValueAsDouble(ref max_value_double);

                                // Parsed with en-US rules, so "1.5" means one and a half whatever
                                // the UI culture. Out-of-range values throw and count as failed.
                                if (double.Parse(valueList[index], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) >= min_value_double && double.Parse(valueList[index], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) <= max_value_double)
                                {
                                    code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<double>(mdd, double.Parse(valueList[index], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                                    
                                }
                                else
                                {
                                    throw new Exception("Value not in range");
                                }
                                    
                                break;

                            case "INTEGER":

                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MIN_VALUE", new AttributeAccessCode(), null).GetValueAsInt32(out min_value_int);
                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MAX_VALUE", new AttributeAccessCode(), null).GetValueAsInt32(out max_value_int);

                                if (int.Parse(valueList[index]) >= min_value_int && int.Parse(valueList[index]) <= max_value_int)
                                {
                                    code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<int>(mdd, int.Parse(valueList[index]));
                                }
                                else
                                {
                                    throw new Exception("Value not in range");
                                }

                                break;

                            case "ENUMERATED":
                                var enumerated_node = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/Enumerated", new AttributeAccessCode(), null);

                                var found = false;
                                foreach (ICompositeAttribute child in enumerated_node.Children)
                                {
                                    var value = 0;
                                    child.GetValueAsInt32(out value);

                                    // The stored option values are compared with the CSV value,
                                    // and the first match is written. A value that is not among
                                    // the options fails.
                                    if (value == uint.Parse(valueList[index]))
                                    {
                                        code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<uint>(mdd, uint.Parse(valueList[index]));
                                        found = true;
                                        break;
                                    }
                                }

                                if (!found)
                                {
                                    throw new Exception("Value not in range");
                                }


                                break;

                            case "BIT_ENUMERATED":

                                var enumerated_node_bit = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/Enumerated", new AttributeAccessCode(), null);

                                foreach (ICompositeAttribute child in enumerated_node_bit.Children)
                                {
                                    // Every option child must be typed System.Byte, otherwise the
                                    // entry fails. The value is masked to its low 8 bits, so "511"
                                    // is written as 255.
                                    if (child.Type == "System.Byte")
                                    {
                                        code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<uint>(mdd, uint.Parse(valueList[index]) & 0xFF);
                                    }
                                    else
                                    {
                                        throw new Exception("Datatype not supported");
                                    }
                                }


                                break;

                            case "UNSIGNED_INTEGER":

                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MIN_VALUE", new AttributeAccessCode(), null).GetValueAsInt32(out min_value_int);
                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MAX_VALUE", new AttributeAccessCode(), null).GetValueAsInt32(out max_value_int);

                                // Accepts "0x" or "0X" hex input, so "0x1A" is parsed as 26 and
                                // checked against the same MIN_VALUE and MAX_VALUE as decimal
                                // input.
                                if (valueList[index].StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var uintValue = 0U;
                                    var intValue = valueList[index].Substring(2);
                                    var res = uint.TryParse(intValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out uintValue);
                                    if (res)
                                    {
                                        if ((uintValue >= min_value_int) && (uintValue <= max_value_int))
                                        {
                                            code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<uint>(mdd, uintValue);
                                        }
                                        else
                                        {
                                            throw new Exception("Value not in range");
                                        }
                                    }
                                    
                                }
                                else if(int.Parse(valueList[index]) >= min_value_int  && int.Parse(valueList[index]) <= max_value_int)
                                {
                                   code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<uint>(mdd, uint.Parse(valueList[index]));
                                }
                                else
                                {
                                    throw new Exception("Value not in range");
                                }
                                break;
                            case "BOOLEAN":
                                // Only the exact strings "0" and "1" are accepted, so "true" or
                                // "01" fail.
                                if (valueList[index] == "0")
                                {
                                    code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<bool>(mdd, false);
                                }
                                else if (valueList[index] == "1")
                                {
                                    code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<bool>(mdd, true);
                                }
                                else
                                {
                                    throw new Exception("Invalid Value");
                                }
                                break;                           
                            // Range-checked as int and stored as ushort.
                            case "BYTE":
                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MIN_VALUE", new AttributeAccessCode(), null).GetValueAsInt32(out min_value_int);
                                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/MAX_VALUE", new AttributeAccessCode(), null).GetValueAsInt32(out max_value_int);

                                if (int.Parse(valueList[index]) >= min_value_int && int.Parse(valueList[index]) <= max_value_int)
                                {
                                    code = ((IConfigObject)config).AttributeAccess.SetAnyAttribute<ushort>(mdd, ushort.Parse(valueList[index], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                                }
                                else
                                {
                                    throw new Exception("Value not in range");
                                }

                                break;
                            default:
                                throw new Exception("Missing DataType");
                        }

                        // A write that the attribute layer reports as anything but Success counts
                        // as failed, so the name stays in the list.
                        if (code.Code != AttributeAccessCode.AccessCode.Success)
                            throw new Exception("Wrong DataType");

                        // Removing at the same index in both lists keeps names and values aligned
                        // for the lookups that follow.
                        nameList.RemoveAt(index);
                        valueList.RemoveAt(index);
                        counter += 1;
                    }
                    catch (Exception)
                    {
                        
                    }
                }


            }

            if (t != null)
                t.Commit();

            // One feedback message reports how many values were imported.
            IMethodData sendMsg = config.EvvazaBasicsFacade.CreateMethodData();
            sendMsg.Name = "SendFeedbackMessage";
            sendMsg.Arguments.Add("feedbackType", 8);
            sendMsg.Arguments.Add("formatstring", new MultiLanguageString(TextIds.Text_ParameterImportSuccess,
                               typeof(GaNResources)).ToString() + " " + counter.ToString());

            ((IConfigObject)config).BaseActions.CallMethod(sendMsg);

            // Every name still in the list gets its own failure message. These are rows that were
            // rejected or that matched no entry with a group.
            foreach (String item in nameList)
            {
                IMethodData sendMsgfail = config.EvvazaBasicsFacade.CreateMethodData();
                sendMsgfail.Name = "SendFeedbackMessage";
                sendMsgfail.Arguments.Add("feedbackType", 5);
                sendMsgfail.Arguments.Add("formatstring", item + " " + new MultiLanguageString(TextIds.Text_ParameterImportFail,
                               typeof(GaNResources)).ToString());

                ((IConfigObject)config).BaseActions.CallMethod(sendMsgfail);
            }
        }

        /// <summary>
        /// Accepts a header only if it contains the PNU marker and the value marker exactly once
        /// each. For example, "##PNU(mandatory)##,##value(mandatory)##,##PNU(mandatory)##" fails on
        /// its third column. An empty file yields an empty header and fails.
        /// </summary>
        private bool checkHeader(String selectedFile)
        {
            StreamReader csv_file = new StreamReader(selectedFile);
            string text = "";
            if (!csv_file.EndOfStream)
                text = csv_file.ReadLine();

            String[] header = text.Split(',');
            bool pnu_found = false;
            bool value_found = false;

            foreach(String item in header)
            {
                if (item.Contains("##PNU(mandatory)##") && !pnu_found)
                {
                    pnu_found = true;
                }
                else if (item.Contains("##value(mandatory)##") && !value_found)
                {
                    value_found = true;
                }
                else if (item.Contains("##PNU(mandatory)##") || item.Contains("##value(mandatory)##"))
                {
                    csv_file.Close();
                    return false;
                }
            }

            if(pnu_found && value_found)
            {
                csv_file.Close();
                return true;
            }
            else
            {
                csv_file.Close();
                return false;
            }

        }

        /// <summary>
        /// Builds CSV text for every entry with a group and lets the user save it. The mandatory
        /// markers in the header line match the ones checkHeader and parseCSV look for.
        /// </summary>
        private void ButtonDriveExport_Click(object sender, EventArgs e)
        {

            IConfigBase configObj = ((IConfigObject)((IConfigObject)ConfigObject).AttributeAccess).ConfigObject;
            ICoreObject coreObject = ConfigObject.CoreObject;
            IConfigBase config = configObj.EvvazaBasicsFacade.GetConfigObject(coreObject);

            StringBuilder output = new StringBuilder();
            output.AppendLine("##PNU(mandatory)##,##name##,##value(mandatory)##,##unit##,##dataType##,##group##,##ECLASS-number##");

            ICompositeAttribute enumerated = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:ImpExpParamInfos/Enumerated", new AttributeAccessCode(), null);
            for (int i = 0; i < enumerated.Count; i++)
            {
                ICompositeAttribute description = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:ImpExpParamInfos/Enumerated[" + i.ToString() + "]/DESCRIPTION", new AttributeAccessCode(), null);
                String descriptionString = "";
                description.GetValueAsString(ref descriptionString);
                
                String pnu = descriptionString.Substring(descriptionString.IndexOf("PNU:"));
                pnu = pnu.Substring(4, pnu.IndexOf(";") - 4);
                String mdd = descriptionString.Substring(descriptionString.IndexOf("MDD:"));
                mdd = mdd.Substring(4, mdd.IndexOf(";") - 4);
                String group = descriptionString.Substring(descriptionString.IndexOf("GROUP:"));
                group = group.Substring(6, group.IndexOf(";") - 6);
                String eclass = descriptionString.Substring(descriptionString.IndexOf("ECLASS:"));
                eclass = eclass.Substring(7);


                String unit = "";
                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/CONSTANT_UNIT", new AttributeAccessCode(), null)?.GetValueAsString(ref unit);
                String label = "";
                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/LABEL", new AttributeAccessCode(), null)?.GetValueAsString(ref label);
                String dataType = "";//ENUMERATED, BIT_ENUMERATED
                ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd + "/TYPE", new AttributeAccessCode(), null)?.GetValueAsString(ref dataType);

                ICompositeAttribute mddVal = ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:" + mdd, new AttributeAccessCode(), null);
                string value = "";
                // A label containing "HEX" makes the value print as hex with a prefix, so 255
                // becomes "0xFF". The import's unsigned branch reads that form back.
                if (label.Contains("HEX"))
                {
                    int raw_value = 0;
                    mddVal.GetValueAsInt32(out raw_value);
                    value = raw_value.ToString("X");
                    value = value.Insert(0, "0x");
                }
                else
                    mddVal.GetValueAsString(ref value);

                if (group != "")
                {
                    // The columns follow the header order: PNU, name, value, unit, data type,
                    // group and ECLASS.
                    output.AppendLine(string.Format("{0},{1},{2},{3},{4},{5},{6}", pnu, label, value, unit, dataType, group, eclass));
                }
            }

            SaveFileDialog saveFile = new SaveFileDialog();

            // The save dialog starts in the data export folder taken from the application
            // settings.
            var settingsService = WorkingContextBase.DlcManager.Load("Siemens.Automation.CommonServices.SettingsService") as ISettingsService;
            saveFile.InitialDirectory = settingsService.GetValue<String>("General/Application/DataExportStorageLocation");
            saveFile.Filter = "csv files (*.csv)|*.csv";
            String param1 = "";
            ((IConfigObject)config).AttributeAccess.GetAnyAttribute<ICompositeAttribute>("Xdd:Id_p303_DriveIdent_Name", new AttributeAccessCode(), null)?.GetValueAsString(ref param1);
            
            // NUL characters are removed from the drive identification name before it is used as
            // the suggested file name.
            var file1 = param1.Replace("\0", "");
            saveFile.FileName = file1;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    // Written with Encoding.UTF8, which puts a byte order mark at the start of the
                    // file.
                    File.WriteAllText(saveFile.FileName, output.ToString(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    // Write errors such as a locked file or a missing folder are shown to the user
                    // instead of propagating.
                    MessageBox.Show(new MessageBoxArguments()
                    {
                        MessageBoxCaption = new MultiLanguageString(TextIds.Text_Fault, typeof(GaNResources)).ToString(),
                        MessageBoxButtons = MessageBoxButtons.OK,
                        MessageBoxIcon = MessageBoxIcon.Error,
                        CoreText = ex.Message
                    });
                }
            }

            

        }

        #region Overrides

        /// <summary>
        /// Any change of drive setup refreshes the description box and the online warning.
        /// </summary>
        protected override void DriveSetupChanged(object sender, EventArgs e)
        {
            UpdateUILogic();
        }

        protected override void StateChanged(object sender, StateEventArg e)
        {
            // State events can still arrive after disposal, and this guard keeps them from
            // touching disposed child controls.
            if (IsDisposed)
            {
                return;
            }

            UpdateUILogic();
            base.StateChanged(sender, e);
        }


        protected override void AdaptEditControlWith(int width)
        {
            base.AdaptEditControlWith(width);

            SuspendLayout();
            if (PropertyBindingsMDD == null)
            {
                return;
            }            
            ResumeLayout(true);
        }


        /// <summary>
        /// Detaches both Click handlers before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                buttonDriveImport.Click -= ButtonDriveImport_Click;
                buttonDriveExport.Click -= ButtonDriveExport_Click;
            }
            base.Dispose(disposing);
        }
        #endregion Overrides

        #region Component Designer generated code

        /// <summary>
        /// Places the import button at the top left and the export button 5 pixels below it. The
        /// read-only description box sits to the right, with the status icon anchored to its left.
        /// The info icon sits under the export button, with the warning label to its right.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            buttonDriveImport = new Button();
            buttonDriveExport = new Button();
            textBoxDDSInfo = new TextBox();
            statusIcon = new StatusIconControl();
            label_info = new Label();
            icon_info = new StatusIconControl();
            SuspendLayout();
            UserControlBase.InitializeButton(buttonDriveImport, 0, 5, new Icon(Icons.ICO_PE_MCSimTODriveAxis, 16, 16).ToBitmap(), 250, 45);
            UserControlBase.InitializeButton(buttonDriveExport, 0, buttonDriveImport.Bottom + 5, new Icon(Icons.ICO_PE_MCSimTODriveAxis, 16, 16).ToBitmap(), 250, 45);
            UserControlBase.InitializeTextBox(textBoxDDSInfo, 320, 0, 400, 62);
            textBoxDDSInfo.ReadOnly = true;
            textBoxDDSInfo.Multiline = true;
            UserControlBase.AnchorControl(statusIcon, textBoxDDSInfo, ContentAlignment.MiddleLeft, 2);
            statusIcon.Image = new Icon(Icons.ICO_PE_TabLibrary, 16, 16).ToBitmap();
            statusIcon.Top = textBoxDDSInfo.Top;
            AutoScaleDimensions = new SizeF(6F, 13F);
            UserControlBase.AnchorControl(icon_info, buttonDriveExport, ContentAlignment.BottomLeft, 15);
            label_info.LabelLines = LabelLine.MultiLine;
            label_info.Location = new Point(icon_info.Right + 5, icon_info.Top);
            label_info.Size = new Size(500, 60);
            Controls.Add(buttonDriveImport);
            Controls.Add(buttonDriveExport);
            Controls.Add(textBoxDDSInfo);
            Controls.Add(statusIcon);
            Controls.Add(label_info);
            Controls.Add(icon_info);
            Size = new Size(642, 148);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
    #endregion Class Control_DDSSelction
}
