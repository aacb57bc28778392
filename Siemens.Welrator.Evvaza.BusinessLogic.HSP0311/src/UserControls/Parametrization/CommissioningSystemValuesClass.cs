/*
 * Builds and lays out a parameter group box holding thirteen drive values in four titled
 * sub-boxes. Each value is a CtrlIdent_EncValue row, and the box also has two plain text boxes, a
 * select-all check box, an arrow image panel and three buttons. The constructor only creates the
 * controls and attaches them to their containers. Init must be called afterwards to position,
 * size, theme and tab-order everything, working down one running Y coordinate. The override
 * methods pass one action to all thirteen rows in group order: set their checked state, show their
 * transferred marker, or have each row write itself to the offline project.
 */
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

using static Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.UserControlBase;
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Parametrization
{
	/// <summary>
	/// The rows are CtrlIdent_EncValue instances, and the public fields let the surrounding control
	/// reach the rows, buttons and header labels after construction.
	/// </summary>
	class CommissioningSystemValuesClass : UnifiedParameterGroupBox
	{
		/// <summary>
		/// Column headers: Init places both on the same Y, and later moves the offline header's X
		/// to match a row's offline text box.
		/// </summary>
		public Siemens.Automation.UI.Controls.Label label_HeaderDetValues_CSD;
		public Siemens.Automation.UI.Controls.CheckBox selectAllCheckbox;
		public Siemens.Automation.UI.Controls.Label label_HeaderOffValues_CSD;
		public Siemens.Automation.UI.Controls.Panel panel_flow_3_CSD;

		// Sub_Box: Motor  ----------------------- -------------
		public Siemens.Automation.UI.Controls.GroupBox subGrpBox_Motor;
		/// <summary>
		/// A plain text box and label that are not CtrlIdent_EncValue rows, so the bulk checked,
		/// transferred and write methods below leave them untouched.
		/// </summary>
		public Siemens.Automation.UI.Controls.TextBox textbox_Id_TotalLineResist;
		public Siemens.Automation.UI.Controls.Label label_TotalLineResist;

		public CtrlIdent_EncValue sysValMotorPortResist;
		public CtrlIdent_EncValue sysValMotorCableLineResist;

		// Sub_Box: current controller  ----------------------- -----
		public Siemens.Automation.UI.Controls.GroupBox subGrpBox_CurController;
		public CtrlIdent_EncValue sysValIqPropGain;
		public CtrlIdent_EncValue sysValIqReAdjustTime;
		public CtrlIdent_EncValue sysValIdPropGain;
		public CtrlIdent_EncValue sysValIdReAdjustTime;

		// Sub_Box: CSD  ----------------------- -----
		public Siemens.Automation.UI.Controls.GroupBox subGrpBox_CSD;
		public CtrlIdent_EncValue sysValViscoseFriction;
		/// <summary>
		/// A second plain text box and label; like the motor pair, Init positions them by hand and
		/// the bulk methods do not include them.
		/// </summary>
		public Siemens.Automation.UI.Controls.TextBox textbox_TotalDetectedInertia;
		public Siemens.Automation.UI.Controls.Label label_TotalDetectedInertia;
		public CtrlIdent_EncValue sysValRotorMomentInertia;
		public CtrlIdent_EncValue sysValGearMomentInertia;
		public CtrlIdent_EncValue sysValMotorLoadMomentInertia;

		// Sub_Box: Speed controller  ----------------------- -------------
		public Siemens.Automation.UI.Controls.GroupBox subGrpBox_SpeedController;
		public CtrlIdent_EncValue sysValPropGain;
		public CtrlIdent_EncValue sysValReAdjustTime;
		public CtrlIdent_EncValue sysValFeedForwadInertiaMoment;

		// no Sub_Box
		public Siemens.Automation.UI.Controls.Button button_WriteToOfflinePrj;
		public Siemens.Automation.UI.Controls.Label label_warn_load_in_device_CSD;
		public Siemens.Automation.UI.Controls.Button button_ResetToOfflineValues;
		public Siemens.Automation.UI.Controls.Button button_SaveMeasuredData;


		/// <summary>
		/// Creates every child control and attaches it to its container, but sets no positions or
		/// sizes. Init must run afterwards and relies on every field assigned here being non-null.
		/// </summary>
		public CommissioningSystemValuesClass()
		{
			this.label_HeaderDetValues_CSD = new Siemens.Automation.UI.Controls.Label();
			this.selectAllCheckbox = new Siemens.Automation.UI.Controls.CheckBox();
			this.label_HeaderOffValues_CSD = new Siemens.Automation.UI.Controls.Label();
			this.panel_flow_3_CSD = new Siemens.Automation.UI.Controls.Panel();
			this.label_warn_load_in_device_CSD = new Siemens.Automation.UI.Controls.Label();

			this.Controls.Add(this.label_HeaderDetValues_CSD);
			this.Controls.Add(this.label_HeaderOffValues_CSD);


			// group Motor -----------------------------------------
			this.subGrpBox_Motor = new Siemens.Automation.UI.Controls.GroupBox();

			this.label_TotalLineResist = new Siemens.Automation.UI.Controls.Label();
			this.textbox_Id_TotalLineResist = new Siemens.Automation.UI.Controls.TextBox();
			this.textbox_Id_TotalLineResist.BackColor = Color.AliceBlue;

			this.subGrpBox_Motor.Controls.Add(this.textbox_Id_TotalLineResist);
			this.subGrpBox_Motor.Controls.Add(this.label_TotalLineResist);

			// Each row takes two ids, the first being the second plus a read suffix. AddToGroupBox
			// hands the row both the sub-box it lives in and this outer box.
			this.sysValMotorPortResist = new CtrlIdent_EncValue("Id_p372_Motor_Port_Resistor_CSDread", "Id_p372_Motor_Port_Resistor");
			this.sysValMotorPortResist.AddToGroupBox(this.subGrpBox_Motor, this);

			this.sysValMotorCableLineResist = new CtrlIdent_EncValue("Id_p352_Motor_Cable_LineResist_CSDread", "Id_p352_Motor_Cable_LineResist");
			this.sysValMotorCableLineResist.AddToGroupBox(this.subGrpBox_Motor, this);

			// Each sub-box is added to this box's Controls, and the rows inside it are attached
			// through AddToGroupBox.
			this.Controls.Add(this.subGrpBox_Motor);


			// group Current controller -------------------------------
			this.subGrpBox_CurController = new Siemens.Automation.UI.Controls.GroupBox();

			this.sysValIqPropGain = new CtrlIdent_EncValue("Id_p1715_CurrContr_IqPropGain_CSDread", "Id_p1715_CurrContr_IqPropGain");
			this.sysValIqReAdjustTime = new CtrlIdent_EncValue("Id_p1717_CurrContr_IqReAdjustTime_CSDread", "Id_p1717_CurrContr_IqReAdjustTime");
			this.sysValIdPropGain = new CtrlIdent_EncValue("Id_p1735_CurrContr_IdPropGain_CSDread", "Id_p1735_CurrContr_IdPropGain");
			this.sysValIdReAdjustTime = new CtrlIdent_EncValue("Id_p1736_CurrContr_IdReAdjustTime_CSDread", "Id_p1736_CurrContr_IdReAdjustTime");

			this.Controls.Add(this.subGrpBox_CurController);

			this.sysValIqPropGain.AddToGroupBox(this.subGrpBox_CurController, this);
			this.sysValIqReAdjustTime.AddToGroupBox(this.subGrpBox_CurController, this);
			this.sysValIdPropGain.AddToGroupBox(this.subGrpBox_CurController, this);
			this.sysValIdReAdjustTime.AddToGroupBox(this.subGrpBox_CurController, this);

			// group: CSD  ------------------------------------------------
			this.subGrpBox_CSD = new Siemens.Automation.UI.Controls.GroupBox();

			this.sysValViscoseFriction = new CtrlIdent_EncValue("Id_p1399_Viscose_Friction_CSDread", "Id_p1399_Viscose_Friction");
			this.sysValViscoseFriction.AddToGroupBox(this.subGrpBox_CSD, this);

			this.label_TotalDetectedInertia = new Siemens.Automation.UI.Controls.Label();
			this.textbox_TotalDetectedInertia = new Siemens.Automation.UI.Controls.TextBox();
			this.subGrpBox_CSD.Controls.Add(this.label_TotalDetectedInertia);
			this.subGrpBox_CSD.Controls.Add(this.textbox_TotalDetectedInertia);

			this.sysValRotorMomentInertia = new CtrlIdent_EncValue("Id_p341_Motor_Rotor_Inertia_Moment_CSDread", "Id_p341_Motor_Rotor_Inertia_Moment");
			this.sysValRotorMomentInertia.AddToGroupBox(this.subGrpBox_CSD, this);

			this.sysValGearMomentInertia = new CtrlIdent_EncValue("Id_p2725_gear_inertia_CSDread", "Id_p2725_gear_inertia");
			this.sysValGearMomentInertia.AddToGroupBox(this.subGrpBox_CSD, this);

			this.sysValMotorLoadMomentInertia = new CtrlIdent_EncValue("Id_p1398_Motor_Load_MomentInertia_CSDread", "Id_p1398_Motor_Load_MomentInertia");
			this.sysValMotorLoadMomentInertia.AddToGroupBox(this.subGrpBox_CSD, this);


			this.Controls.Add(this.subGrpBox_CSD);


			// group: Speed controller --------------------------------------
			this.subGrpBox_SpeedController = new Siemens.Automation.UI.Controls.GroupBox();

			// These two speed-controller rows use an _IBNread suffix on their first id, where
			// every other row uses _CSDread.
			this.sysValPropGain = new CtrlIdent_EncValue("Id_p1460_SpeedContr_PropGain_IBNread", "Id_p1460_SpeedContr_PropGain");
			this.sysValReAdjustTime = new CtrlIdent_EncValue("Id_p1462_SpeedContr_ReAdjustTime_IBNread", "Id_p1462_SpeedContr_ReAdjustTime");
			this.sysValFeedForwadInertiaMoment = new CtrlIdent_EncValue("Id_p1496_Feed_Forward_Inertia_Moment_CSDread", "Id_p1496_Feed_Forward_Inertia_Moment");

			this.Controls.Add(this.subGrpBox_SpeedController);

			this.sysValPropGain.AddToGroupBox(this.subGrpBox_SpeedController, this);
			this.sysValReAdjustTime.AddToGroupBox(this.subGrpBox_SpeedController, this);
			this.sysValFeedForwadInertiaMoment.AddToGroupBox(this.subGrpBox_SpeedController, this);

			this.button_WriteToOfflinePrj = new Siemens.Automation.UI.Controls.Button();
			this.Controls.Add(this.button_WriteToOfflinePrj);

			this.Controls.Add(this.panel_flow_3_CSD);
			this.Controls.Add(this.label_warn_load_in_device_CSD);

			this.Controls.Add(this.selectAllCheckbox);
			this.button_ResetToOfflineValues = new Siemens.Automation.UI.Controls.Button();
			this.Controls.Add(this.button_ResetToOfflineValues);
			this.button_SaveMeasuredData = new Siemens.Automation.UI.Controls.Button();
			this.Controls.Add(this.button_SaveMeasuredData);
		}

		/// <summary>
		/// Lays out everything the constructor built, in this box's own coordinates: nYpos starts
		/// at 0, and a_nYpos only places the box itself. a_nTabIndexStart is passed by ref to every
		/// InitAndDraw and is incremented once for each of the three buttons, so the caller gets
		/// back the updated counter. The box is left hidden, and its height is recomputed from the
		/// last button.
		/// </summary>
		public void Init(int a_nYpos, ref int a_nTabIndexStart)
		{
			int nYpos = 0;

			// The many Location and Size changes below are bracketed by this call and
			// ResumeLayoutOfAllControls at the end of Init.
			this.SuspendLayoutOfAllControls();

			this.BackColor = ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;

			// The width is fixed; the 200 height is overwritten at the end of Init from the write
			// button's bottom.
			this.Location = new Point(13, a_nYpos);
			this.Size = new Size(1100, 200);
			// Starts hidden; showing it is left to the caller.
			this.Visible = false;

			nYpos += 40;

			this.label_HeaderDetValues_CSD.LabelLines = LabelLine.Two;
			this.label_HeaderDetValues_CSD.Size = new Size(190, 20);
			this.label_HeaderDetValues_CSD.Location = new Point(150, nYpos);
			this.label_HeaderDetValues_CSD.Font = new Font(this.label_HeaderDetValues_CSD.Font, FontStyle.Bold);

			// The select-all check box uses the rows' check box column (m_XPosCheckBox), so it
			// sits above their check boxes.
			this.selectAllCheckbox.Top = nYpos;
			this.selectAllCheckbox.Left = CtrlIdent_EncValue.m_XPosCheckBox;
			this.selectAllCheckbox.Width = 50;

			this.label_HeaderOffValues_CSD.LabelLines = LabelLine.Two;
			this.label_HeaderOffValues_CSD.Size = new Size(90, 20);
			this.label_HeaderOffValues_CSD.Location = new Point(280, nYpos);
			this.label_HeaderOffValues_CSD.Font = new Font(this.label_HeaderOffValues_CSD.Font, FontStyle.Bold);

			// Advances past the header row: if the header stays 20 high, nYpos goes 40 → 60 → 70,
			// which becomes the motor sub-box's Top.
			nYpos += this.label_HeaderDetValues_CSD.Height;
			nYpos += 10;

			this.subGrpBox_Motor.Location = new Point(m_SubGrpHorizontalPos, nYpos);
			this.subGrpBox_Motor.Text = new MultiLanguageString(
														"Text_Motor",
														typeof(GaNResources), null).ToString();
			this.subGrpBox_Motor.Font = new Font(this.subGrpBox_Motor.Font, FontStyle.Italic);

			nYpos += 30;

			// Child coordinates are relative to the sub-box, so the shared text box column X is
			// shifted left by the sub-box's Left. The fixed Y of 30 equals nYpos - Top at this
			// point, because of the nYpos += 30 just above.
			UserControlBase.InitializeTextBox(
								this.textbox_Id_TotalLineResist,
								CtrlIdent_EncValue.m_XPosTextBoxValue - this.subGrpBox_Motor.Left,
								30,
								120,
								18);

			UserControlBase.InitializeAnchorLabel(
											this.label_TotalLineResist,
											this.textbox_Id_TotalLineResist,
											ContentAlignment.MiddleLeft,
											CtrlIdent_EncValue.m_LabelWidthValue,
											16,
											2);

			this.label_TotalLineResist.TextAlign = ContentAlignment.MiddleRight;
			this.label_TotalLineResist.Font = new Font(this.label_TotalLineResist.Font, FontStyle.Bold);

			// nYpos stays in outer-box coordinates. Each InitAndDraw receives it and returns the Y
			// from which layout continues.
			nYpos += this.textbox_Id_TotalLineResist.Height + 10;


			nYpos = this.sysValMotorPortResist.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValMotorCableLineResist.InitAndDraw(nYpos, ref a_nTabIndexStart);

			// The sub-box height runs from its top to the last row plus 15 padding. For example,
			// Top 70 and nYpos 250 give a height of 195, and the next sub-box starts at Bottom +
			// 10 = 275.
			this.subGrpBox_Motor.Size = new Size(m_SubGrpWidth, nYpos - this.subGrpBox_Motor.Top + 15);

			nYpos = this.subGrpBox_Motor.Bottom + 10;

			this.subGrpBox_CurController.Location = new Point(m_SubGrpHorizontalPos, nYpos);
			this.subGrpBox_CurController.Text = new MultiLanguageString(
														"Text_CurrentControl",
														typeof(GaNResources), null).ToString();
			// The font is derived from the motor sub-box's font, which already carries the italic
			// style.
			this.subGrpBox_CurController.Font = new Font(this.subGrpBox_Motor.Font, FontStyle.Italic);

			nYpos += 30;

			nYpos = this.sysValIqPropGain.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValIqReAdjustTime.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValIdPropGain.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValIdReAdjustTime.InitAndDraw(nYpos, ref a_nTabIndexStart);

			this.subGrpBox_CurController.Size = new Size(m_SubGrpWidth, nYpos - this.subGrpBox_CurController.Top + 15);

			nYpos = this.subGrpBox_CurController.Bottom + 10;

			this.subGrpBox_CSD.Location = new Point(m_SubGrpHorizontalPos, nYpos);

			this.subGrpBox_CSD.Text = new MultiLanguageString(
												"Text_CSD",
												typeof(GaNResources), null).ToString();
			this.subGrpBox_CSD.Font = new Font(this.subGrpBox_CSD.Font, FontStyle.Italic);

			nYpos += 30;

			nYpos = this.sysValViscoseFriction.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			// Here the Y is converted from nYpos rather than fixed at 30, because the viscous
			// friction row comes first and pushes this text box further down the sub-box.
			UserControlBase.InitializeTextBox(
								this.textbox_TotalDetectedInertia,
								CtrlIdent_EncValue.m_XPosTextBoxValue - this.subGrpBox_CSD.Left,
								nYpos - this.subGrpBox_CSD.Top,
								120,
								18);

			UserControlBase.InitializeAnchorLabel(
											this.label_TotalDetectedInertia,
											this.textbox_TotalDetectedInertia,
											ContentAlignment.MiddleLeft,
											CtrlIdent_EncValue.m_LabelWidthValue,
											16,
											2);

			this.label_TotalDetectedInertia.TextAlign = ContentAlignment.MiddleRight;
			this.label_TotalDetectedInertia.Font = new Font(this.label_TotalDetectedInertia.Font, FontStyle.Bold);

			nYpos += this.textbox_TotalDetectedInertia.Height + 10;


			nYpos = this.sysValRotorMomentInertia.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValGearMomentInertia.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValMotorLoadMomentInertia.InitAndDraw(nYpos, ref a_nTabIndexStart);
			// This extra 10 before sizing leaves the CSD sub-box 25 below its last row, where the
			// other sub-boxes get 15.
			nYpos += 10;

			this.subGrpBox_CSD.Size = new Size(m_SubGrpWidth, (nYpos - this.subGrpBox_CSD.Top) + 15);

			nYpos = this.subGrpBox_CSD.Bottom + 10;

			// Speed controller
			this.subGrpBox_SpeedController.Location = new Point(m_SubGrpHorizontalPos, nYpos);
			this.subGrpBox_SpeedController.Text = new MultiLanguageString(
														"Text_Drehzahlregler",
														typeof(GaNResources), null).ToString();

			// Like the current controller box, the font is taken from the motor sub-box.
			this.subGrpBox_SpeedController.Font = new Font(this.subGrpBox_Motor.Font, FontStyle.Italic);

			nYpos += 30;

			nYpos = this.sysValPropGain.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValReAdjustTime.InitAndDraw(nYpos, ref a_nTabIndexStart);
			nYpos += 10;

			nYpos = this.sysValFeedForwadInertiaMoment.InitAndDraw(nYpos, ref a_nTabIndexStart);

			this.subGrpBox_SpeedController.Size = new Size(m_SubGrpWidth, nYpos - this.subGrpBox_SpeedController.Top + 15);

			// A larger gap of 20 separates the last sub-box from the buttons.
			nYpos = this.subGrpBox_SpeedController.Bottom + 20;


			// Done only after all rows are laid out, so it picks up the X that the cable
			// resistance row's layout gave its offline text box, and the header sits over that
			// column.
			this.label_HeaderOffValues_CSD.Left = this.sysValMotorCableLineResist.EncValOff_TextBox.Left;

			// Flow3
			this.panel_flow_3_CSD.Size = new Size(60, 80);
			// The arrow panel ignores nYpos and sits at a fixed Y of 10 near the top of the box.
			this.panel_flow_3_CSD.Location = new Point(nArrowXpos, 10);

			Image myimage = Properties.Resources.flow_arrow_3;
			this.panel_flow_3_CSD.BackgroundImage = myimage;
			this.panel_flow_3_CSD.BackgroundImageLayout = ImageLayout.Center;
			this.panel_flow_3_CSD.TabStop = false;

			// Each button icon is loaded at 16×16 and converted to a bitmap for InitializeButton.
			Bitmap translatedbmp = new System.Drawing.Icon(Icons.ICO_PE_gTbSave, 16, 16).ToBitmap();
			UserControlBase.InitializeButton(
												this.button_SaveMeasuredData,
												nButtonLeftAlignment,
												nYpos,
												translatedbmp,
												150,
												25);
			this.button_SaveMeasuredData.TabStop = true;
			this.button_SaveMeasuredData.TabIndex = a_nTabIndexStart++;

			// The save button is 25 high, so the write and reset buttons start 35 below its top.
			nYpos = this.button_SaveMeasuredData.Bottom;
			nYpos += 10;

			translatedbmp = new System.Drawing.Icon(Icons.ICO_PE_DownloadReady, 16, 16).ToBitmap();
			UserControlBase.InitializeButton(
												this.button_WriteToOfflinePrj,
												nButtonLeftAlignment,
												nYpos,
												translatedbmp,
												nBigButtonWidth,
												45);
			this.button_WriteToOfflinePrj.TextAlign = ContentAlignment.MiddleCenter;

			this.button_WriteToOfflinePrj.TabIndex = a_nTabIndexStart++;
			this.button_WriteToOfflinePrj.TabStop = true;

			translatedbmp = new System.Drawing.Icon(Icons.ICO_PE_gTbUndo, 16, 16).ToBitmap();
			// The reset button takes the write button's Top but is aligned to the check box
			// column, so both large buttons share one line.
			UserControlBase.InitializeButton(
												this.button_ResetToOfflineValues,
												CtrlIdent_EncValue.m_XPosCheckBox,
												this.button_WriteToOfflinePrj.Top,
												translatedbmp,
												nBigButtonWidth,
												45);
			this.button_ResetToOfflineValues.TextAlign = ContentAlignment.MiddleCenter;

			// Tab order after the rows is save, then write, then reset.
			this.button_ResetToOfflineValues.TabIndex = a_nTabIndexStart++;
			this.button_ResetToOfflineValues.TabStop = true;

			this.label_warn_load_in_device_CSD.Visible = false;
			this.label_warn_load_in_device_CSD.TabStop = false;

			// Height is fitted to content: the write button's bottom plus a 30 margin. The reset
			// button shares the same Top and height, so it also fits inside.
			this.Height = this.button_WriteToOfflinePrj.Bottom;
			this.Height += 30;

			this.ResumeLayoutOfAllControls();
		}


		/// <summary>
		/// Applies one checked state to all thirteen rows; the two plain text boxes and the
		/// select-all check box are not touched.
		/// </summary>
		public override void SetAllParametersCheckedState(ParamCheckedState a_NewParamChkState)
		{
			this.sysValMotorPortResist.SetCheckedState(a_NewParamChkState);
			this.sysValMotorCableLineResist.SetCheckedState(a_NewParamChkState);
			this.sysValIqPropGain.SetCheckedState(a_NewParamChkState);
			this.sysValIqReAdjustTime.SetCheckedState(a_NewParamChkState);
			this.sysValIdPropGain.SetCheckedState(a_NewParamChkState);
			this.sysValIdReAdjustTime.SetCheckedState(a_NewParamChkState);
			this.sysValViscoseFriction.SetCheckedState(a_NewParamChkState);
			this.sysValRotorMomentInertia.SetCheckedState(a_NewParamChkState);
			this.sysValGearMomentInertia.SetCheckedState(a_NewParamChkState);
			this.sysValMotorLoadMomentInertia.SetCheckedState(a_NewParamChkState);
			this.sysValPropGain.SetCheckedState(a_NewParamChkState);
			this.sysValReAdjustTime.SetCheckedState(a_NewParamChkState);
			this.sysValFeedForwadInertiaMoment.SetCheckedState(a_NewParamChkState);
		}


		/// <summary>
		/// Shows or hides every row's transferred marker panel with the same flag.
		/// </summary>
		public override void SetAllParametersTransferredState(bool a_NewTransferredState)
		{
			this.sysValMotorPortResist.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValMotorCableLineResist.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValIqPropGain.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValIqReAdjustTime.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValIdPropGain.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValIdReAdjustTime.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValViscoseFriction.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValRotorMomentInertia.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValGearMomentInertia.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValMotorLoadMomentInertia.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValPropGain.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValReAdjustTime.EncVal_TransferredPanel.Visible = a_NewTransferredState;
			this.sysValFeedForwadInertiaMoment.EncVal_TransferredPanel.Visible = a_NewTransferredState;
		}


		/// <summary>
		/// Asks every row, in group order, to transmit its value to the offline project. Whether a
		/// row writes anything is decided inside TransmitToOfflineValueIfChecked, and both
		/// arguments are passed through unchanged.
		/// </summary>
		public override void WriteParametersToOfflineProject(IOnlineService OnlineService, IConfigBase ConfigObject)
		{
			this.sysValMotorPortResist.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValMotorCableLineResist.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValIqPropGain.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValIqReAdjustTime.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValIdPropGain.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValIdReAdjustTime.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValViscoseFriction.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValRotorMomentInertia.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValGearMomentInertia.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValMotorLoadMomentInertia.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValPropGain.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValReAdjustTime.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
			this.sysValFeedForwadInertiaMoment.TransmitToOfflineValueIfChecked(OnlineService, ConfigObject);
		}


		public override void SetEnabledState(bool a_NewEnabledState)
		{
		}


	}
}
