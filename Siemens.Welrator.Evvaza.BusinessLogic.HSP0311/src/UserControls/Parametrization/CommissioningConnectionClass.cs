/*
 * Builds a group box where the user connects to and disconnects from a module and chooses one of
 * two commissioning functions with radio buttons. The constructor creates the child controls. Init
 * lays them out, sets their texts and tab order, and hides the status text boxes. The owner
 * attaches its own click and check handlers through SetEventHandler. Outside state comes in
 * through two calls: SetAvailableCommissioningFunctions records which functions exist, and
 * ShowConnectionState turns the online and connected flags into button enablement, one status icon
 * and each radio button's enabled state, so availability must be set first for a function ever to
 * become enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization;
using Siemens.Automation;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Theming;

using static Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.UserControlBase;
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
    [ExcludeFromCodeCoverage]
    class CommissioningConnectionClass : UnifiedServoDriveGroupBox
    {
        #region EnumsPublicUsage

        /// <summary>
        /// Picks the control that SetEventHandler wires a handler to: the Click event of one of the
        /// two buttons, or the CheckedChanged event of one of the two radio buttons.
        /// </summary>
        public enum GrpBoxEventHandler
        {
            evhndl_StartButtonClick,
            evhndl_CloseButtonClick,
            evhndl_RadioBtnEncPolesDet,
            /// <summary>
            /// evhndl_RadioBtnOBT maps to radioButton_CSD in SetEventHandler.
            /// </summary>
            evhndl_RadioBtnOBT            
        };
        #endregion

        #region PublicDataFields
        /// <summary>
        /// The controls are public, so owning code can read and adjust them directly; all are
        /// created in the constructor and mostly placed in Init.
        /// </summary>
        public Siemens.Automation.UI.Controls.Button buttonStartModuleConnection;
        public Siemens.Automation.UI.Controls.Button buttonCloseModuleConnection;
        public Siemens.Automation.UI.Controls.Label label_ModuleStatus;
        public Siemens.Automation.UI.Controls.TextBox textbox_ModuleStatus; 

        /// <summary>
        /// The commissioning status label and text box are positioned in Init but kept hidden,
        /// disabled and out of the tab order.
        /// </summary>
        public Siemens.Automation.UI.Controls.Label label_CommissioningStatus;
        public Siemens.Automation.UI.Controls.TextBox textbox_CommissioningStatus;

        public Siemens.Automation.UI.Controls.Panel panel_flow_1;
        /// <summary>
        /// panel_Connected, panel_DisConnected and panel_Heartbeat get the same size and location
        /// in Init, so they form one icon square whose visible panel ShowConnectionEstablished
        /// chooses.
        /// </summary>
        public Siemens.Automation.UI.Controls.Panel panel_Connected;
        public Siemens.Automation.UI.Controls.Panel panel_DisConnected;
        public Siemens.Automation.UI.Controls.Panel panel_Heartbeat;

        public Siemens.Automation.UI.Controls.Label label_LastDataSetCall;
        public Siemens.Automation.UI.Controls.TextBox textbox_LastDataSetCall;

        public Siemens.Automation.UI.Controls.ComboBox combobox_function;   
        public Siemens.Automation.UI.Controls.Label label_function;

        public Siemens.Automation.UI.Controls.RadioButton radioButton_CommIdentEncPoles;
        public Siemens.Automation.UI.Controls.RadioButton radioButton_CSD;
        #endregion

        #region PrivateDataFields
        /// <summary>
        /// Names the status icon to show; eConnIco_NoIcon means all three icon panels are hidden.
        /// </summary>
        private enum ConnectionIcon
        {
            eConnIco_NoIcon,
            eConnIco_Disconnected,
            eConnIco_Connected,
            eConnIco_Heartbeat
        }

        /// <summary>
        /// Whether each commissioning function exists at all, as last passed to
        /// SetAvailableCommissioningFunctions; both start out false.
        /// </summary>
        bool m_FunctionEncPolesActive;
        bool m_FunctionCsdActive;

        /// <summary>
        /// Enabled state worked out for each radio button by EnableFuncRadioButtons; it reaches the
        /// controls only at the end of ShowConnectionState.
        /// </summary>
        bool m_FuncBtnEncPolesState;
        bool m_FuncBtnCsdState;

        //Distance Function RadioButton2.Left - RadioButton1.Right
        const int m_DistanceBetweenFuncRadioBtns = 40; //This Value must be big enough,because if two or more funktion label are wrapped the second position is always calculated from position of the radionutton that was last translate. 
        #endregion

        #region PublicMethods

        //! ctor
        public CommissioningConnectionClass()
        {
            //
            // buttonStartModuleConnection
            //
            this.buttonStartModuleConnection = new Siemens.Automation.UI.Controls.Button();
            //
            // buttonCloseModuleConnection
            //
            this.buttonCloseModuleConnection = new Siemens.Automation.UI.Controls.Button();
            //
            // panel to login at module
            //
            this.label_ModuleStatus = new Siemens.Automation.UI.Controls.Label();
            this.textbox_ModuleStatus = new Siemens.Automation.UI.Controls.TextBox();

            this.label_CommissioningStatus = new Siemens.Automation.UI.Controls.Label();
            this.textbox_CommissioningStatus = new Siemens.Automation.UI.Controls.TextBox();

            //
            // Arrow
            //
            this.panel_flow_1 = new Siemens.Automation.UI.Controls.Panel();
            //
            // panel login OK
            //
            this.panel_Connected = new Siemens.Automation.UI.Controls.Panel();
            //
            //panel login bad
            //
            this.panel_DisConnected = new Siemens.Automation.UI.Controls.Panel();
            //
            // panel online OK
            //
            this.panel_Heartbeat = new Siemens.Automation.UI.Controls.Panel();

            //
            // LastDatasetCallLabel
            //
            this.label_LastDataSetCall = new Siemens.Automation.UI.Controls.Label();
            this.textbox_LastDataSetCall = new Siemens.Automation.UI.Controls.TextBox();
            //
            // Combobox_function
            //
            this.combobox_function = new Siemens.Automation.UI.Controls.ComboBox();
            //
            // radioButton_CommIdentEncPoles
            //            
            this.radioButton_CommIdentEncPoles = new Siemens.Automation.UI.Controls.RadioButton();
            //
            // radioButton_CSD
            //            
            this.radioButton_CSD = new Siemens.Automation.UI.Controls.RadioButton();
            //
            // label_function
            //
            this.label_function = new Siemens.Automation.UI.Controls.Label();

            // Only these controls are added to the group box; controls added earlier are drawn in
            // front of later ones, which matters little for the icon panels because
            // ShowConnectionEstablished leaves at most one of them visible.
            this.Controls.Add(this.buttonStartModuleConnection);                        
            this.Controls.Add(this.buttonCloseModuleConnection);                        
            this.Controls.Add(this.label_ModuleStatus);
            this.Controls.Add(this.textbox_ModuleStatus);
            this.Controls.Add(this.label_CommissioningStatus);
            this.Controls.Add(this.textbox_CommissioningStatus);            
            this.Controls.Add(this.panel_flow_1);
            this.Controls.Add(this.panel_Connected);
            this.Controls.Add(this.panel_DisConnected);
            this.Controls.Add(this.panel_Heartbeat);
            this.Controls.Add(this.label_LastDataSetCall);
            this.Controls.Add(this.textbox_LastDataSetCall);
            this.Controls.Add(this.radioButton_CommIdentEncPoles);
            this.Controls.Add(this.radioButton_CSD);                        
        }

        public override void SetEnabledState(bool a_NewEnabledState)
        {
           
        }

        /// <summary>
        /// The handler is added, not swapped in, so registering the same handler twice runs it
        /// twice per event; a value outside the four cases is ignored.
        /// </summary>
        public void SetEventHandler(GrpBoxEventHandler a_eEvHandlerType, EventHandler a_EvHandler)
        {
            switch (a_eEvHandlerType)
            {
                case GrpBoxEventHandler.evhndl_StartButtonClick:
                    this.buttonStartModuleConnection.Click += a_EvHandler;
                    break;

                case GrpBoxEventHandler.evhndl_CloseButtonClick:
                    this.buttonCloseModuleConnection.Click += a_EvHandler;
                    break;

                case GrpBoxEventHandler.evhndl_RadioBtnEncPolesDet:
                    radioButton_CommIdentEncPoles.CheckedChanged += a_EvHandler;
                    break;

                case GrpBoxEventHandler.evhndl_RadioBtnOBT:
                    radioButton_CSD.CheckedChanged += a_EvHandler;
                    break;               
            }
        }
        /// <summary>
        ///Resize CommIdentEncPoles label if the language was changed
        /// </summary>
        void OnFirstFunctionLabelSizeChanged(Object sender, EventArgs e)
        {           
           // With AutoSize on, changing the first radio button's text, for example after a
           // language switch, changes its width and raises SizeChanged; the CSD button is then
           // moved to stay 40 pixels to its right. Example: if the first button now ends at x =
           // 150, CSD Left becomes 190.
           radioButton_CSD.Left = radioButton_CommIdentEncPoles.Right + m_DistanceBetweenFuncRadioBtns;           
        }


        /// <summary>
        /// a_nYpos is the group box's top inside its parent. a_nTabIndexStart is advanced once per
        /// button, so it comes back two higher; the radio buttons take the two indices after the
        /// close button's without advancing it. Layout stays suspended for the whole body so the
        /// many size and position changes are applied in one pass.
        /// </summary>
        public void Init(int a_nYpos, ref int a_nTabIndexStart)
        {
            // Running vertical cursor inside the group box: it moves to 30 for the button row,
            // then to the lowest bottom of that row plus a spacing for the radio buttons, and
            // finally gives the box height.
            int nGroupBoxTopPosControls = 0;
            SuspendLayoutOfAllControls();
            this.Text = new MultiLanguageString("Text_EncoderPolesConnection_Box", typeof(GaNResources)).ToString();
            this.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;

            this.Location = new System.Drawing.Point(nGroupBoxLeftPos,
                                                     a_nYpos);
            // The width of 1100 stays; the height of 300 is only provisional and is replaced by
            // the computed height at the end of Init.
            this.Size = new System.Drawing.Size(1100, 300);

            this.buttonStartModuleConnection.Text = new MultiLanguageString("Text_EncPolesConnection_Button_Connect", typeof(GaNResources)).ToString();
            this.buttonCloseModuleConnection.Text = new MultiLanguageString("Text_EncPolesConnection_Button_Disconnect", typeof(GaNResources)).ToString();
            this.label_ModuleStatus.Text = new MultiLanguageString("Text_EncPolesConnectionModuleStatusLabel", typeof(GaNResources)).ToString();

            this.textbox_ModuleStatus.BackColor = Color.Green;
            this.textbox_ModuleStatus.Text = string.Empty;
            nGroupBoxTopPosControls += 30;

            //buttonStartModuleConnection            
            InitializeButton(buttonStartModuleConnection, nButtonLeftAlignment, nGroupBoxTopPosControls,
                new System.Drawing.Icon(Properties.Resources.ICO_TEC_ManControl, 16, 16).ToBitmap(), nSmallButtonWidth, nStandardButtonHeight);            
            this.buttonStartModuleConnection.TextAlign = ContentAlignment.MiddleCenter;
            // Post-increment gives the start button the incoming index and the close button the
            // next one.
            this.buttonStartModuleConnection.TabIndex = a_nTabIndexStart++;
            this.buttonStartModuleConnection.TabStop = true;

            // The gap between the two buttons, and between the close button and the icon square,
            // is what remains of a big button's width after two small ones; for example, a big
            // width of 200 and a small width of 80 give a gap of 40.
            int nButtonDistance = nBigButtonWidth - (2 * nSmallButtonWidth);
            int nOpenButtonLeftPos = buttonStartModuleConnection.Right + nButtonDistance;
            // buttonCloseModuleConnection            
            InitializeButton(buttonCloseModuleConnection, nOpenButtonLeftPos, nGroupBoxTopPosControls,
                new System.Drawing.Icon(Properties.Resources.ICO_TEC_AutoControl, 16, 16).ToBitmap(), nSmallButtonWidth, nStandardButtonHeight);
            this.buttonCloseModuleConnection.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonCloseModuleConnection.TabIndex = a_nTabIndexStart++;
            this.buttonCloseModuleConnection.TabStop = true;

            // The icon square starts one gap to the right of the close button at the same top,
            // with sides equal to the button height, so it lines up with the button row.
            int nPanelLeftPos = buttonCloseModuleConnection.Right + nButtonDistance;
            int nPanelTopPos = buttonCloseModuleConnection.Top;
            int nPanelHeight = buttonCloseModuleConnection.Height;
            int nPanelWith = nPanelHeight;

            //panel_Connected
            this.panel_Connected.Size = new System.Drawing.Size(nPanelWith, nPanelHeight);
            this.panel_Connected.Location = new System.Drawing.Point(nPanelLeftPos, nPanelTopPos); 
            this.panel_Connected.BackgroundImage = new System.Drawing.Icon(Icons.ICO_PE_StatusOnDiagMGood2, 16, 16).ToBitmap();
            this.panel_Connected.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Connected.TabStop = false;
            //panel_DisConnected
            this.panel_DisConnected.Size = new System.Drawing.Size(nPanelWith, nPanelHeight);
            this.panel_DisConnected.Location = new System.Drawing.Point(nPanelLeftPos, nPanelTopPos);
            this.panel_DisConnected.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.CommConnInactive.ToBitmap();
            this.panel_DisConnected.BackgroundImageLayout = ImageLayout.Center;
            this.panel_DisConnected.TabStop = false;
            //panel_Heartbeat
            this.panel_Heartbeat.Size = new System.Drawing.Size(nPanelWith, nPanelHeight);
            this.panel_Heartbeat.Location = new System.Drawing.Point(nPanelLeftPos, nPanelTopPos);
            this.panel_Heartbeat.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.CommConnHeartbeat.ToBitmap();
            this.panel_Heartbeat.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Heartbeat.TabStop = false;

            // Both status text boxes start one standard text box width to the right of the icon
            // square; the commissioning box sits one control spacing below the module box.
            InitializeTextBox(textbox_ModuleStatus, panel_Connected.Right + nStandardTextBoxWidth, nGroupBoxTopPosControls, nSmallTextBoxWidth, nStandardTextBoxHeight);            
           
            InitializeAnchorLabel(label_ModuleStatus, textbox_ModuleStatus, ContentAlignment.TopCenter, nMiddleWidthButtons,
                                  nStandardLabelHeight, nControlToLabelDistance);

            // The module status box is disabled, hidden and left out of the tab order, so neither
            // it nor its label shows in this layout.
            textbox_ModuleStatus.Enabled = false;
            this.textbox_ModuleStatus.Visible = false;
            this.textbox_ModuleStatus.TabStop = false;
            this.label_ModuleStatus.Visible = false;
            
            InitializeTextBox(textbox_CommissioningStatus, panel_Connected.Right + nStandardTextBoxWidth,
                              textbox_ModuleStatus.Bottom + nControlToControlDistance, nSmallTextBoxWidth, nStandardTextBoxHeight);

            InitializeAnchorLabel(label_CommissioningStatus, textbox_CommissioningStatus, ContentAlignment.TopCenter, nMiddleWidthButtons,
                                  nStandardLabelHeight, nControlToLabelDistance);

            textbox_CommissioningStatus.Enabled = false;
            this.textbox_CommissioningStatus.Visible = false;
            this.textbox_CommissioningStatus.TabStop = false;
            this.label_CommissioningStatus.Visible = false;

            //panel_flow_1 - Container

            this.panel_flow_1.Size             = new System.Drawing.Size(60, 80);
            // The arrow picture sits at a fixed y of 10 at nArrowXpos and does not follow the
            // running vertical cursor.
            this.panel_flow_1.Location         = new System.Drawing.Point(nArrowXpos, 10);
            this.panel_flow_1.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.flow_arrow_1;
            this.panel_flow_1.BackgroundImageLayout = ImageLayout.Center;           
            this.panel_flow_1.TabStop = false;

            if (buttonStartModuleConnection.Bottom > nGroupBoxTopPosControls) //textbox_ModuleStatus is not cared because in some cases it is visible in some cases not
            {
                nGroupBoxTopPosControls = buttonStartModuleConnection.Bottom;
            }
            if (buttonCloseModuleConnection.Bottom > nGroupBoxTopPosControls)
            {
                nGroupBoxTopPosControls = buttonCloseModuleConnection.Bottom;
            }
            // The cursor takes the largest Bottom of the two buttons and the hidden commissioning
            // text box, so room is kept for that box even though it is not shown. Example: buttons
            // ending at 55 and the text box at 80 put the cursor at 80 before the spacing is
            // added.
            if(textbox_CommissioningStatus.Bottom > nGroupBoxTopPosControls)
            {
                nGroupBoxTopPosControls = textbox_CommissioningStatus.Bottom;
            }
                // One control spacing keeps the radio button row off the row above.
                nGroupBoxTopPosControls += UserControlBase.nControlToControlDistance;

            // radioButton_CommIdentEncPoles
            this.radioButton_CommIdentEncPoles.Location = new System.Drawing.Point(nGroupboxLeftBorderDistance, nGroupBoxTopPosControls);
            // Both radio buttons belong to this group box, so only one can be checked at a time;
            // encoder-pole detection starts selected and CSD starts cleared.
            this.radioButton_CommIdentEncPoles.Checked = true;
            this.radioButton_CommIdentEncPoles.AutoSize = true;
            this.radioButton_CommIdentEncPoles.Text = new MultiLanguageString("Text_EncoderPolesDetection_Box", typeof(GaNResources)).ToString();
            // The width change caused by setting the text above happens before this subscription,
            // which is why the CSD position is also computed directly below; later text changes
            // are handled by OnFirstFunctionLabelSizeChanged.
            this.radioButton_CommIdentEncPoles.SizeChanged += new EventHandler(OnFirstFunctionLabelSizeChanged);
            this.radioButton_CommIdentEncPoles.TabIndex = this.buttonCloseModuleConnection.TabIndex + 1;
            this.radioButton_CommIdentEncPoles.TabStop = true;

            // radioButton_CSD
            this.radioButton_CSD.Location = new System.Drawing.Point(radioButton_CommIdentEncPoles.Right + m_DistanceBetweenFuncRadioBtns, nGroupBoxTopPosControls);
            this.radioButton_CSD.Checked = false;
            this.radioButton_CSD.AutoSize = true;
            this.radioButton_CSD.Text = new MultiLanguageString("Text_ControlledSystemDetection_Box", typeof(GaNResources)).ToString();
            this.radioButton_CSD.TabIndex = this.radioButton_CommIdentEncPoles.TabIndex + 1;
            this.radioButton_CSD.TabStop = true;


            // The last-data-set-call label and text box are added to the group box but kept hidden
            // and get no position in Init.
            this.label_LastDataSetCall.Visible = false;
            this.textbox_LastDataSetCall.Visible = false;
            this.textbox_LastDataSetCall.TabStop = false;

            // Only one row height is added because both radio buttons share the same top.
            nGroupBoxTopPosControls += radioButton_CommIdentEncPoles.Height;

            // Final height is the cursor plus the bottom buffer, which overrides the 300 set
            // earlier.
            this.Height = nGroupBoxTopPosControls + nGroupBoxBottomBuffer;

            // Starts with no status icon; an icon appears once ShowConnectionState is called.
            ShowConnectionEstablished(ConnectionIcon.eConnIco_NoIcon);
            ResumeLayoutOfAllControls();
        }
        
        /*! Adjusts the visibility of the connection icon panels to the given icon.
            Returns the icon that was visible before the call.
        */
        private ConnectionIcon ShowConnectionEstablished(ConnectionIcon a_NewIcon)
        {
            
            // The previous icon is read from panel visibility in the order connected,
            // disconnected, heartbeat, so if more than one were visible, the first in that order
            // is reported.
            ConnectionIcon OldIcon          = ConnectionIcon.eConnIco_NoIcon;

            // finds the current Icon visible
            if (panel_Connected.Visible)
            {
                OldIcon = ConnectionIcon.eConnIco_Connected;
            }
            else if (panel_DisConnected.Visible)
            {
                OldIcon = ConnectionIcon.eConnIco_Disconnected;
            }
            else if (panel_Heartbeat.Visible)
            {
                OldIcon = ConnectionIcon.eConnIco_Heartbeat;
            }
            else
            {
                OldIcon = ConnectionIcon.eConnIco_NoIcon;
            }
            
            switch (a_NewIcon)
            {
                case ConnectionIcon.eConnIco_Disconnected:
                    panel_DisConnected.Visible   = true;
                    panel_Connected.Visible      = false;                    
                    panel_Heartbeat.Visible      = false;
                    break;
                
                case ConnectionIcon.eConnIco_Connected:
                    panel_Connected.Visible      = true;
                    panel_DisConnected.Visible   = false;
                    panel_Heartbeat.Visible      = false;
                    break;

                case ConnectionIcon.eConnIco_Heartbeat:
                    panel_Connected.Visible      = false;
                    panel_DisConnected.Visible   = false;
                    break;

                // Any unrecognised value also lands here and hides all three panels.
                case ConnectionIcon.eConnIco_NoIcon:
                default:
                    //only for init
                    panel_Connected.Visible      = false;
                    panel_DisConnected.Visible   = false;
                    panel_Heartbeat.Visible      = false;
                    break;
            }            
            return OldIcon;
        }        

        /// <summary>
        /// Three states: offline disables both buttons and shows the disconnected icon; online but
        /// not connected enables only Start; online and connected enables only Close, shows the
        /// connected icon and lets the available functions be enabled.
        /// </summary>
        public void ShowConnectionState(bool IsOnline, bool IsConnected)
        {
            if (IsOnline)
            {
                if (IsConnected)
                {
                    buttonStartModuleConnection.Enabled = false;
                    buttonCloseModuleConnection.Enabled = true;
                    EnableFuncRadioButtons(true);                  
                    ShowConnectionEstablished(ConnectionIcon.eConnIco_Connected);
                }
                else
                {
                    buttonStartModuleConnection.Enabled = true;
                    buttonCloseModuleConnection.Enabled = false;
                    EnableFuncRadioButtons(false);
                    ShowConnectionEstablished(ConnectionIcon.eConnIco_Disconnected);
                }
            }
            else
            {
                buttonStartModuleConnection.Enabled = false;
                buttonCloseModuleConnection.Enabled = false;
                EnableFuncRadioButtons(false);
                ShowConnectionEstablished(ConnectionIcon.eConnIco_Disconnected);                
            }
            // EnableFuncRadioButtons only updates the cached states, so these two lines are where
            // they reach the controls. Example: online, connected and
            // SetAvailableCommissioningFunctions(true, false) leave encoder-pole detection enabled
            // and CSD disabled.
            radioButton_CommIdentEncPoles.Enabled = m_FuncBtnEncPolesState;
            radioButton_CSD.Enabled = m_FuncBtnCsdState;
        }
        /// <summary>
        /// Only stores the flags; nothing on screen changes until the next ShowConnectionState call
        /// uses them.
        /// </summary>
        public void SetAvailableCommissioningFunctions(bool a_EncPolesActive, bool a_CsdActive)
        {
            m_FunctionEncPolesActive = a_EncPolesActive;
            m_FunctionCsdActive = a_CsdActive;
        }
        /// <summary>
        /// True when at least one function is available; false until
        /// SetAvailableCommissioningFunctions has been called with a true argument.
        /// </summary>
        public bool AreCommissioningFunctionsAvailable()
        {
            return m_FunctionEncPolesActive || m_FunctionCsdActive;
        }

        /// <summary>
        /// Sets the enabled state of the commissioning function radio buttons.
        /// When enabling, only the functions that are available get enabled; when disabling, both functions are disabled.
        /// </summary>
        /// <param name="a_FuncActive"> true - enable the available functions, false - disable both functions</param>
        public void EnableFuncRadioButtons(bool a_FuncActive)
        {
            // Only the two cached fields are written and no control is touched; the radio buttons
            // change only when ShowConnectionState copies these fields onto them.
            if (a_FuncActive)
            {                                              
                
                    // When enabling, each cached state simply equals its availability flag: an
                    // available function becomes true, an unavailable one false.
                    if (m_FunctionEncPolesActive)
                    {
                        m_FuncBtnEncPolesState = a_FuncActive;                        
                    }
                    else
                    {
                        m_FuncBtnEncPolesState = false;                        
                    }

                    if (m_FunctionCsdActive)
                    {
                        m_FuncBtnCsdState = a_FuncActive;                        
                    }
                    else
                    {
                        m_FuncBtnCsdState = false;                        
                    }                       
                
            }
            //disable commissioning functions as a whole
            else if (!a_FuncActive)
            {
                m_FuncBtnEncPolesState = false;
                m_FuncBtnCsdState = false;                               
            }
        }

        

        #endregion
    }
}
