/*
 * Builds one parameter row that shows a value read cyclically from the online drive beside its
 * offline project value, with a checkbox that marks the row for copying the online value into the
 * offline project. The caller adds the row's controls to one or two group boxes (AddToGroupBox),
 * lays them out (InitAndDraw) and binds them (ReadPropTypeAndGetPropertyBindingMDD, which also
 * stores the online property adapter). It then reads or writes the offline attribute through a
 * transaction on the offline counterpart of the online object. Three flags together decide whether
 * the checkbox and offline text box are visible: active, enabled and offline-hidden.
 * CmdProgressManager stacks 25 animation frames plus OK and error images at one spot in a group
 * box and shows at most one of them at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Siemens.Automation.UI;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;

using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices.Transactions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    using Resources = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources;
    // -----------------------------------------------------------------------------------
    // CtrlIdent_EncValue :         
    //                               detected value, offline value and transfer checkbox
    //
    // Control is send immediately to online and can be transferred to offline values      
    //
    // -----------------------------------------------------------------------------------
    internal class CtrlIdent_EncValue
    {
        // position definition for controls

        public static int m_XPosTextBoxValue = 270;
        /// <summary>
        /// These positions are static, so every row shares them; changing one moves all rows laid
        /// out by InitAndDraw afterwards.
        /// </summary>
        public static int m_LabelWidthValue = 250;
        public static int m_XPosCheckBox = 450;

        // controls

        protected Label              m_labelDetectedValue;
        protected TextBox            m_textboxDetectedValue;
        /// <summary>
        /// Holds the OK image beside the detected value; InitAndDraw creates it hidden and nothing
        /// here shows it, so its visibility is up to the owner through EncVal_TransferredPanel.
        /// </summary>
        protected Panel              m_transferredPanel;
        protected CheckBox           m_chkboxDetectedValue;
        protected TextBox            m_textboxOfflineValue;

        /// <summary>
        /// Set by AddToGroupBox: the detected-value label, text box and panel go in the first box,
        /// the checkbox and offline text box in the second; InitAndDraw compares the two to choose
        /// a coordinate frame.
        /// </summary>
        protected GroupBox m_ParentGrpBoxDet;
        protected GroupBox m_ParentGrpBoxOff;

        // common data
        protected Boolean m_Enabled;

        /// <summary>
        /// Online property adapter stored by ReadPropTypeAndGetPropertyBindingMDD and read by
        /// TransmitToOfflineValueIfChecked, so binding must come before any transfer.
        /// </summary>
        protected IPropertyAdapter   m_PropAdapter;
        protected Type               m_PropType;
        protected String             m_PropName;
        /// <summary>
        /// Attribute name on the offline config object, used both for the offline binding and for
        /// the direct attribute reads and writes.
        /// </summary>
        protected String             m_OfflinePropName;
        /// <summary>
        /// Set only through Visible; when false, EnableControls hides the checkbox and offline text
        /// box whatever the enabled flag says.
        /// </summary>
        protected bool               m_Active;
        /// <summary>
        /// Set by HideOfflineValue and never cleared here; once true, neither Visible nor
        /// EnableControls shows the checkbox or offline text box again.
        /// </summary>
        protected bool               m_OfflValueNeedsToBeHidden;

        // ==========================================
        #region Properties

        public Label EncVal_Label
        {
            get { return m_labelDetectedValue; }
        }


        public TextBox EncVal_TextBox
        {
            get { return m_textboxDetectedValue; }
        }


        public Panel EncVal_TransferredPanel
        {
            get { return m_transferredPanel; }
        }


        /// <summary>
        /// The checkbox can be replaced from outside, and most members test it for null; the Click
        /// handler from the constructor stays on the first instance.
        /// </summary>
        public CheckBox EncVal_CheckBox
        {
            get { return m_chkboxDetectedValue; }
            set { m_chkboxDetectedValue = value; }
        }

        public TextBox EncValOff_TextBox
        {
            get { return m_textboxOfflineValue; }
        }


        public Boolean IsChecked
        {
            get
            {
                // False when there is no checkbox, so such a row is never transferred by
                // TransmitToOfflineValueIfChecked.
                return ((m_chkboxDetectedValue != null) && (m_chkboxDetectedValue.Checked));
            }

        }

        // -----------------------------------------------------------------------------------
        // SetCheckedState()
        // Handles checkbox appearance and status
        //
        // -----------------------------------------------------------------------------------
        public void SetCheckedState(ParamCheckedState a_NewChkState)
        {
            if (m_chkboxDetectedValue != null)
            {
                switch (a_NewChkState)
                {
                    case ParamCheckedState.ChkState_Checked:
                        {
                            m_chkboxDetectedValue.Checked = true;
                            // The arrow text is the visible mark that the row will be copied to
                            // offline; every branch that sets Checked also sets or clears it.
                            m_chkboxDetectedValue.Text = "►►►";
                        }
                        break;

                    case ParamCheckedState.ChkState_Unchecked:
                        {
                            m_chkboxDetectedValue.Checked = false;
                            m_chkboxDetectedValue.Text = "";
                        }
                        break;

                    case ParamCheckedState.ChkState_CheckIfDiff:
                    default:
                        {
                            // Plain string comparison of the two text boxes, so equal numbers
                            // formatted differently, say 10 and 10.0, count as different and get
                            // checked; unknown state values also end up here.
                            if (m_textboxDetectedValue.Text != m_textboxOfflineValue.Text)
                            {
                                m_chkboxDetectedValue.Checked = true;
                                m_chkboxDetectedValue.Text = "►►►";
                            }
                            else
                            {
                                m_chkboxDetectedValue.Checked = false;
                                m_chkboxDetectedValue.Text = "";
                            }
                        }
                        break;

                }
            }
        }

        public Boolean Visible
        {
            get { return m_Active; }
            set
            {
                // Showing here ignores m_Enabled, so setting Visible true shows the checkbox and
                // offline box even on a disabled row; a later Enabled assignment, which reads
                // m_Active, can hide them again.
                m_Active = value;
                m_labelDetectedValue.Visible = value;
                m_textboxDetectedValue.Visible = value;

                if (!m_OfflValueNeedsToBeHidden)
                {
                    if( m_chkboxDetectedValue != null)
                    {
                        m_chkboxDetectedValue.Visible = value;
                    }
                    m_textboxOfflineValue.Visible = value;
                }
                else
                {
                    // Hide offline value
                    if (m_chkboxDetectedValue != null)
                    {
                        m_chkboxDetectedValue.Visible = false;
                    }
                    m_textboxOfflineValue.Visible = false;
                }
            }
        }


        public Boolean Enabled
        {
            get { return m_Enabled; } 
            // Goes through EnableControls, which stores the value, so the getter returns the last
            // assignment.
            set { EnableControls(value); }
        }

        public void HideOfflineValue()
        {
            // The flag keeps the two controls hidden through any later Visible or Enabled
            // assignment.
            m_OfflValueNeedsToBeHidden = true;
            m_chkboxDetectedValue.Visible = false;
            m_textboxOfflineValue.Visible = false;
        }


        // -----------------------------------------------------------------------------------
        // EnableControls()
        // Handles enablement of controls
        // Checkbox can't be disabled and is only visible, if control is active (motor selected)
        // Offline control can't be disabled and is only visible, if control is active (motor selected)
        // -----------------------------------------------------------------------------------

        private void EnableControls(Boolean a_Enable)
        {
            // Any exception is caught and dropped; m_Enabled is stored first, so it holds the new
            // value even then.
            try
            {
                m_Enabled = a_Enable;
                // Enabled drives only the visibility of the transfer controls, and only for an
                // active row whose offline value is not hidden; the detected-value label and text
                // box are left alone.
                if (m_Active)
                {
                    if (!m_OfflValueNeedsToBeHidden)
                    {
                        if (m_chkboxDetectedValue != null)
                        {
                            m_chkboxDetectedValue.Visible = m_Enabled;
                        }
                        m_textboxOfflineValue.Visible = m_Enabled;
                    }

                }
                else
                {
                    if (m_chkboxDetectedValue != null)
                    {
                        m_chkboxDetectedValue.Visible = false;
                    }
                    m_textboxOfflineValue.Visible = false;
                }

                // The offline text box is read-only in every case; writes to the project go
                // through TransmitToOfflineValueIfChecked.
                m_textboxOfflineValue.ReadOnly = true;

            }
            catch (Exception)
            {

            }
        }
        #endregion
        // ==========================================

        #region Implementation: Event Handlers

        public CtrlIdent_EncValue(String a_PropName, String a_OfflinePropName)
        {
            // property names
            m_PropName = a_PropName;
            m_OfflinePropName = a_OfflinePropName;

            m_labelDetectedValue    = new Label();
            m_textboxDetectedValue  = new TextBox();
            m_transferredPanel      = new Panel();
            m_chkboxDetectedValue   = new CheckBox();
            m_textboxOfflineValue   = new TextBox();

            // Setting Checked in code does not raise Click, so SetCheckedState updates the arrow
            // text itself.
            m_chkboxDetectedValue.Click += new EventHandler(this.CheckBoxTransferValue_Click);

            // m_Active is still false here, so this hides the checkbox and offline text box until
            // Visible is set true.
            EnableControls(false);
        }


        // ----------------------------------------------------------------------------
        private void CheckBoxTransferValue_Click(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;
            // Click is raised after the checkbox has toggled its state, so the text follows the
            // new state.
            if (checkbox.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                checkbox.Text = "►►►";
            }
            else
            {
                checkbox.Text = "";
            }

            return;
        }
        #endregion
        // ==========================================

        #region Methods

        // ----------------------------------------------------------------------------
        // InitAndDraw()
        // Initialize and set position and size of controls
        // ----------------------------------------------------------------------------
        public int InitAndDraw(int a_VerticalOffset, ref int a_nTabIndexStart)
        {
            int newTop  = a_VerticalOffset;
            int newLeft = m_XPosTextBoxValue;

            // When both parts share one group box, the offset and static X positions are used as
            // they are; otherwise the detected-value controls are shifted into their own box's
            // coordinates: offset 100 with that box at Top 40, Left 10 puts the text box at 260,
            // 60. Before AddToGroupBox both are null and count as equal.
            if (m_ParentGrpBoxDet != m_ParentGrpBoxOff)
            {
                newTop -= m_ParentGrpBoxDet.Top;
                newLeft -= m_ParentGrpBoxDet.Left;
            }

            UserControlBase.InitializeTextBox(m_textboxDetectedValue, newLeft, newTop, 120, 18);
            UserControlBase.InitializeAnchorLabel(m_labelDetectedValue, m_textboxDetectedValue, ContentAlignment.MiddleLeft, m_LabelWidthValue, 16, 2);
            m_labelDetectedValue.TextAlign = ContentAlignment.MiddleRight;
            m_textboxDetectedValue.TabStop = false;

            // m_transferredPanel
            m_transferredPanel.Top  = newTop;
            // The panel's place follows from the text box, so it has to be set after
            // InitializeTextBox.
            m_transferredPanel.Left = m_textboxDetectedValue.Right + 10;
            m_transferredPanel.Width  = 20;
            m_transferredPanel.Height = 20;
            m_transferredPanel.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.ICO_PE_ButtonOK;
            m_transferredPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            m_transferredPanel.Visible = false;
            m_transferredPanel.TabStop = false;

            // m_chkboxDetectedValue
            m_chkboxDetectedValue.Top          = a_VerticalOffset;
            // The checkbox and offline text box sit in the offline group box and use the unshifted
            // offset.
            m_chkboxDetectedValue.Left         = m_XPosCheckBox;
            m_chkboxDetectedValue.Width        = 50;
            m_chkboxDetectedValue.TabStop      = true;
            // Only the checkbox takes a tab stop, so each row moves the caller's tab counter on by
            // exactly one.
            m_chkboxDetectedValue.TabIndex     = a_nTabIndexStart++;

            // m_textboxOfflineValue
            m_textboxOfflineValue.Top        = a_VerticalOffset;
            // Placed 5 pixels right of the 50-pixel checkbox, so at 505 with the default
            // m_XPosCheckBox of 450.
            m_textboxOfflineValue.Left       = m_chkboxDetectedValue.Right + 5;
            m_textboxOfflineValue.TabStop    = false;


            // The returned value is the next row's top: the caller's offset plus the text box
            // height, unaffected by the group-box shift above.
            a_VerticalOffset += m_textboxDetectedValue.Height;

            return a_VerticalOffset;
        }

        // ----------------------------------------------------------------------------
        // AddToGroupBox()
        // ----------------------------------------------------------------------------
        public void AddToGroupBox(GroupBox a_ParentGrpBoxDET, GroupBox a_ParentGrpBoxOff)
        {
            // Stored for InitAndDraw, which compares them to choose coordinates; both may be the
            // same box.
            m_ParentGrpBoxDet = a_ParentGrpBoxDET;
            m_ParentGrpBoxOff = a_ParentGrpBoxOff;

            a_ParentGrpBoxDET.Controls.Add(m_labelDetectedValue);
            a_ParentGrpBoxDET.Controls.Add(m_textboxDetectedValue);
            a_ParentGrpBoxDET.Controls.Add(m_transferredPanel);

            a_ParentGrpBoxOff.Controls.Add(m_chkboxDetectedValue);
            a_ParentGrpBoxOff.Controls.Add(m_textboxOfflineValue);
        }


        // ----------------------------------------------------------------------------
        // getPropertyAdapter()
        // ----------------------------------------------------------------------------
        protected IPropertyAdapter getPropertyAdapter(IPropertyContainer m_propertyContainer, String Name)
        {
            // Returns null when the container, its name list or the name is missing; the indexer
            // is used only after the name is found. Each list entry is cast to string.
            if (m_propertyContainer != null && m_propertyContainer.Properties != null)
            {
                foreach (object obj in m_propertyContainer.Properties)
                {
                    if ((String)obj == Name)
                        return m_propertyContainer[Name];
                }
            }
            return null;
        }


        // ----------------------------------------------------------------------------
        // GetOfflineConfigObj()
        // ----------------------------------------------------------------------------
        private IConfigBase GetOfflineConfigObj(IOnlineService OnlineService, IConfigBase ConfigObject)
        {
            // determine offline configuration object
            ICoreObject offlineCoreObject = OnlineService.FindOfflineObject(ConfigObject.CoreObject);
            // Maps the online core object to its offline counterpart and wraps that in a config
            // object from the same facade; reads and writes below go to this offline object.
            return ConfigObject.EvvazaBasicsFacade.GetConfigObject(offlineCoreObject);
        }


        // ----------------------------------------------------------------------------
        // CreateOfflineTransaction()
        // ----------------------------------------------------------------------------
        private Transaction CreateOfflineTransaction(Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase offlineConfigObject)
        {
            Transaction transaction = null;
            // Returns null when the offline persistence already has an active transaction; callers
            // then skip their read or write, since they only commit or abort a transaction they
            // opened themselves.
            if (!(offlineConfigObject.CoreObject.Persistence as ITransactionManager).IsTransactionActive)
            {
                transaction = offlineConfigObject.CoreObject.Persistence.BeginTransaction();
            }
            return transaction;
        }


        // ----------------------------------------------------------------------------
        // ReadOfflineValue()
        // ----------------------------------------------------------------------------
        public string ReadOfflineValue(IOnlineService OnlineService, IConfigBase ConfigObject)
        {
            // Default returned and shown when the attribute is missing; when no transaction could
            // be opened, "0" is returned and the text box keeps its text.
            string strOfflVal = "0";
            IConfigBase offlineConfigObject  = GetOfflineConfigObj(OnlineService, ConfigObject);

            // ! Get attribute from offline object !
            Transaction transaction = CreateOfflineTransaction(offlineConfigObject);
            if (transaction != null)
            {
                AttributeAccessCode accessFlags = new AttributeAccessCode();
                IAttributeProperties myProps = offlineConfigObject.AttributeAccess.GetAttributeProperties(m_OfflinePropName);
                if (myProps != null)
                {
                    // The attribute's runtime type name, lower-cased, picks the typed read: Double
                    // and UInt32 map to the first two cases, anything else is read as a string
                    // with "0" as fallback.
                    switch (myProps.Type.Name.ToLower())
                    {
                        case "double":
                            {
                                double dOfflVal = offlineConfigObject.AttributeAccess.GetAnyAttribute<double>(m_OfflinePropName, accessFlags, 0);
                                strOfflVal = dOfflVal.ToString();
                            }
                            break;

                        case "uint32":
                            {
                                uint uiOfflVal = offlineConfigObject.AttributeAccess.GetAnyAttribute<uint>(m_OfflinePropName, accessFlags, 0);
                                // Hex output follows the offline text box's own setting, so 255
                                // shows as FF; TransmitToOfflineValueIfChecked uses the same flag
                                // to parse base 16.
                                if (m_textboxOfflineValue.Hexadecimal)
                                {
                                    strOfflVal = uiOfflVal.ToString("X");
                                }
                                else
                                {
                                    strOfflVal = uiOfflVal.ToString();
                                }
                            }
                            break;

                        default:
                            strOfflVal = offlineConfigObject.AttributeAccess.GetAnyAttribute<string>(m_OfflinePropName, accessFlags, "0");
                            break;
                    }
                    this.m_textboxOfflineValue.Text = strOfflVal;
                    // Commit
                    transaction.Commit();
                }
                else
                {
                    // The project has no such attribute: the unused transaction is aborted and the
                    // text box shows the default "0".
                    transaction.Abort();
                    this.m_textboxOfflineValue.Text = strOfflVal;
                }
            }

            return strOfflVal;
        }

        // ----------------------------------------------------------------------------
        // TransmitToOfflineValueIfChecked()
        // ----------------------------------------------------------------------------
        public void TransmitToOfflineValueIfChecked(IOnlineService OnlineService, IConfigBase ConfigObject)
        {
            // Only a checked row on an active control is written; otherwise nothing happens and
            // the check stays.
            if (IsChecked && m_Active)
            {
                IConfigBase offlineConfigObject = GetOfflineConfigObj(OnlineService, ConfigObject);

                // ! Create transaction for transmitting detected value to attribute of offline object !
                Transaction transaction = CreateOfflineTransaction(offlineConfigObject);
                // While another transaction is active, none is opened here, nothing is written and
                // the row stays checked.
                if (transaction != null)
                {
                    try
                    {
                    AttributeAccessCode accessFlags = new AttributeAccessCode();
                    IAttributeProperties myProps = offlineConfigObject.AttributeAccess.GetAttributeProperties(m_OfflinePropName);
                    // As on the read path, a project without the attribute gets nothing; the row
                    // stays checked, as it was not transferred.
                    if (myProps == null)
                    {
                        transaction.Abort();
                        return;
                    }
                    switch (myProps.Type.Name.ToLower())
                    {
                        case "double":
                            // The value written is the online adapter's current value, not the
                            // displayed text, converted to the attribute's type.
                            offlineConfigObject.AttributeAccess.SetAnyAttribute<double>(m_OfflinePropName, Convert.ToDouble(m_PropAdapter.PropertyValue));
                            break;
                        case "uint32":
                            if (m_textboxOfflineValue.Hexadecimal)
                            {
                                // In hex mode the online value is cast to a string, for example
                                // "FF", and parsed in base 16 to 255.
                                offlineConfigObject.AttributeAccess.SetAnyAttribute<UInt32>(m_OfflinePropName, Convert.ToUInt32((String)m_PropAdapter.PropertyValue, 16));
                            }
                            else
                            {
                                offlineConfigObject.AttributeAccess.SetAnyAttribute<UInt32>(m_OfflinePropName, Convert.ToUInt32(m_PropAdapter.PropertyValue));
                            }
                            break;
                        default:
                            offlineConfigObject.AttributeAccess.SetAnyAttribute<String>(m_OfflinePropName, Convert.ToString(m_PropAdapter.PropertyValue));
                            break;
                    }
                    // Commit
                    transaction.Commit();
                    }
                    catch
                    {
                        // A failed conversion or write aborts the transaction and rethrows, so the
                        // checkbox stays checked and the caller gets the error.
                        transaction.Abort();
                        throw;
                    }

                    // reset transferred CheckBox
                    SetCheckedState(ParamCheckedState.ChkState_Unchecked);
                }
            }

        }


        // ----------------------------------------------------------------------------
        // ReadPropTypeAndGetPropertyBindingMDD()
        // ----------------------------------------------------------------------------
        public PropertyBindingMDD ReadPropTypeAndGetPropertyBindingMDD(UserControlBase a_Control, IPropertyContainer m_propertyContainer, ref PropertyBindingMDD a_refPropBindingOffVal)
        {
            // The online property must be in the container, since a null adapter makes the next
            // line throw; the adapter is kept for later transfers.
            m_PropAdapter = getPropertyAdapter(m_propertyContainer, m_PropName);
            m_PropType    = m_PropAdapter.PropertyType;
            // The offline binding goes back through the ref parameter and is not read cyclically;
            // a missing offline property gives a null adapter, passed to the binding unchanged.
            a_refPropBindingOffVal = PropertyBindingMDD.CreatePropertyBinding(
                                bCyclicRead        : false,
                                control            : a_Control,
                                PropAdapt          : getPropertyAdapter(m_propertyContainer, m_OfflinePropName),
                                titleControl      : null,
                                editControl        : m_textboxOfflineValue,
                                BitIndex             : -1
                                );

            // online: read cyclically; the value shows in the text box and in the detected-value label (a value, not the
            // binding's title); no unit reference
            m_textboxDetectedValue.TextChanged += (sender, e) => m_labelDetectedValue.Text = m_textboxDetectedValue.Text;
            // The returned online binding gets its own adapter lookup rather than reusing
            // m_PropAdapter.
            return PropertyBindingMDD.CreatePropertyBinding(
                                bCyclicRead             : true,
                                control            : a_Control,
                                PropAdapt            : getPropertyAdapter(m_propertyContainer, m_PropName),
                                titleControl   : null,
                                editControl         : m_textboxDetectedValue,
                                BitIndex             : -1
                                );

        }

        #endregion

    }

    // **********************************************************************************************
    // CmdProgressManager implementation
    // handles progress display of controls within a GroupBox
    // (groupbox is always on corresponding control position)
    // functions: 
    //      a) scroll images in GrpBox
    //      b) output finished status
    // **********************************************************************************************
    public class CmdProgressManager
    {
        /// <summary>
        /// The constructor fills this with 25 frames; SetSizeAndPosition stacks them at one spot
        /// and ActivatePanel shows at most one.
        /// </summary>
        protected List<Panel> m_ListProgressImages = null;
        protected Panel m_OK_Image = null;
        protected Panel m_Error_Image = null;
        /// <summary>
        /// Index of the visible frame; -1 means none, which ActivatePanel's range check turns into
        /// hiding all of them.
        /// </summary>
        protected int m_CurPanelIx = 0;

        public CmdProgressManager()
        {
            // create progress images

            m_ListProgressImages = new List<Panel>();
            AddPanelToList(Resources.ICO_PE_ProgressFinite_1);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_2);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_3);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_4);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_5);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_6);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_7);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_8);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_9);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_10);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_11);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_12);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_13);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_14);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_15);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_16);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_17);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_18);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_19);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_20);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_21);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_22);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_23);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_24);
            AddPanelToList(Resources.ICO_PE_ProgressFinite_25);


            // The OK and error images are separate panels at the same spot, shown only by
            // ShowOKPanel and ShowErrorPanel.
            m_OK_Image = new Panel();
            m_OK_Image.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.ICO_PE_ButtonOK;
            m_OK_Image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            m_Error_Image = new Panel();
            m_Error_Image.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.ICO_PE_Tree_Error.ToBitmap();  // error-image
            m_Error_Image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        }


        protected void AddPanelToList(System.Drawing.Image a_PanelImage)
        {
            Panel paneItem = new Panel();
            paneItem.BackgroundImage = a_PanelImage;
            paneItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            m_ListProgressImages.Add(paneItem);
        }


        public void SetSizeAndPosition(Point a_Location, Size a_Size)
        {
            foreach (Panel paneItem in m_ListProgressImages)
            {
                paneItem.Size = a_Size;
                paneItem.Location = a_Location;
            }
            m_OK_Image.Size = a_Size;
            m_OK_Image.Location = a_Location;
            m_Error_Image.Size = a_Size;
            m_Error_Image.Location = a_Location;
        }


        protected void ActivatePanel(int n_ActivePanelIx)
        {
            foreach (Panel paneItem in m_ListProgressImages)
            {
                paneItem.Visible = false;
                // Update repaints each panel at once instead of waiting for the next paint
                // message.
                paneItem.Update();
            }
            m_OK_Image.Visible = false;
            m_Error_Image.Visible = false;
            // Indices outside 0 to Count-1, such as -1 or the 25 that SetProgress gives at 100
            // percent, leave every frame hidden.
            if ((n_ActivePanelIx >= 0) && (n_ActivePanelIx < m_ListProgressImages.Count))
            {
                m_ListProgressImages[n_ActivePanelIx].Visible = true;
                m_ListProgressImages[n_ActivePanelIx].Update();
            }
        }


        public void ShowOKPanel()
        {
            // Setting -1 hides all frames, so a following Step starts again at frame 0.
            m_CurPanelIx = -1;
            ActivatePanel(m_CurPanelIx);
            m_OK_Image.Visible = true;
            m_OK_Image.Update();
            m_Error_Image.Visible = false;
        }


        public void ShowErrorPanel()
        {
            m_CurPanelIx = -1;
            ActivatePanel(m_CurPanelIx);
            m_OK_Image.Visible = false;
            m_Error_Image.Visible = true;
            m_Error_Image.Update();
        }


        public void ResetIndexAndHidePanels()
        {
            m_CurPanelIx = -1;
            ActivatePanel(m_CurPanelIx);
        }


        public void Step()
        {
            // Cycles through frames 0 to 24 and wraps back to 0, for progress without a known end.
            m_CurPanelIx++;
            if (m_CurPanelIx >= m_ListProgressImages.Count)
            {
                m_CurPanelIx = 0;
            }
            ActivatePanel(m_CurPanelIx);
        }


        public void SetProgress(UInt32 a_ProgressInPercentage)
        {
            // 100 / Count is integer division before conversion to Double: with 25 frames the
            // divisor is 4, so 50 percent shows frame 12 and 99 percent frame 24.
            Double divisor = 100 / m_ListProgressImages.Count;

            // Values above 100 are clamped; exactly 100 gives index 25, past the last frame, so
            // every frame is hidden.
            if (a_ProgressInPercentage > 100)
            {
                a_ProgressInPercentage = 100;
            }
            // With more than 100 frames the divisor is 0 and the index is left unchanged.
            if (Convert.ToUInt32(divisor) != 0)
            {
                m_CurPanelIx = (Int32)(a_ProgressInPercentage / Convert.ToUInt32(divisor));
                ActivatePanel(m_CurPanelIx);
            }
        }


        public void AddToGroupBox(GroupBox a_ParentGrpBox)
        {
            foreach (Panel paneItem in m_ListProgressImages)
            {
                // Adds the 25 frames plus the OK and error panels; the other methods only switch
                // their visibility afterwards.
                a_ParentGrpBox.Controls.Add(paneItem);
            }
            a_ParentGrpBox.Controls.Add(m_OK_Image);
            a_ParentGrpBox.Controls.Add(m_Error_Image);
        }

    }

}
