namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.PositionControllerMonitoring
{
	// Token: 0x02000046 RID: 70
	internal class FollowingErrorMonitoringCtl : Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.UserControlBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize
	{
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_P2546Symbol;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_r2563Symbol;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_R2683Symbol;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider.Symbol m_R2684Symbol;
		private Siemens.Automation.UI.Controls.ToolTipInfo toolTipInfo;
		private Siemens.Automation.UI.Controls.Label Label_r2683_14;
		private Siemens.Automation.UI.Controls.LED EditField_2683_14;
		private Siemens.Automation.UI.Controls.LED EditField_2684_8;
		private Siemens.Automation.UI.Controls.Label Label_p2546;
		private Siemens.Automation.UI.Controls.TextBox Editfield_p2546;
		private Siemens.Automation.UI.Controls.Label Label_r2563;
		private Siemens.Automation.UI.Controls.TextBox Editfield_r2563;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_hor_big_r2683_14;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_hor_p2546;
		private Siemens.Automation.UI.Controls.PictureBox pictureGraph;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_ver_p2546;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_hor_r2563;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_ver_r2563;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl linecontrol_ver_big_r2683_14;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl_graph;
		private Siemens.Automation.UI.Controls.PictureBox pictureBox_switch;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl_switch_left;
		private Siemens.Automation.UI.Controls.Label Label_zero;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl_switch_right;
		private Siemens.Automation.UI.Controls.PictureBox pictureBox_inverter;
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl lineControl_inverter;
		private Siemens.Automation.UI.Controls.Label Label_r2684_8;
		private Siemens.Automation.UI.Controls.PictureBox PictureBoxLegend_FEM_1;
		private Siemens.Automation.UI.Controls.Label LabelLegend_FEM_1;
		private Siemens.Automation.UI.Controls.PictureBox PictureBoxLegend_FEM_2;
		private Siemens.Automation.UI.Controls.Label LabelLegend_FEM_2;
		private Siemens.Automation.UI.Controls.PictureBox PictureBoxLegend_FEM_3;
		private Siemens.Automation.UI.Controls.Label LabelLegend_FEM_3;

		// Token: 0x17000104 RID: 260
		// (get) Token: 0x060004F8 RID: 1272 RVA: 0x0002C7AC File Offset: 0x0002A9AC
		internal override int HelpId
		{
			get
			{
				return 160013;
			}
		}

		// Token: 0x060004FD RID: 1277 RVA: 0x0002C829 File Offset: 0x0002AA29
		internal FollowingErrorMonitoringCtl()
		{
			this.InitializeComponent();
			base.BaseInit();
		}

		// Token: 0x060004FF RID: 1279 RVA: 0x0002C904 File Offset: 0x0002AB04
		internal FollowingErrorMonitoringCtl(Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory factory) : base(factory)
		{
			this.SuspendLayout();
			Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
			this.InitializeComponent();
			base.BaseInit();
			this.ResumeLayout();
		}

		// Token: 0x06000500 RID: 1280 RVA: 0x0002C9B0 File Offset: 0x0002ABB0
		public void Initialize(Siemens.Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
		{
			this.SuspendLayout();
			if (parameters != null)
			{
				// Base class initializations.
				base.baseInitialize(propertyContainer, parameters);

				// DOMAIN LOGIC PLUGIN: Symbol initializations
				this.m_P2546Symbol = base.Symbols.getSymbol(2, 2546);
				this.m_r2563Symbol = base.Symbols.getSymbol(2, 2563);
				this.m_R2683Symbol = base.Symbols.getSymbol(2, 2683);
				this.m_R2684Symbol = base.Symbols.getSymbol(2, 2684);
                this.m_R2683Symbol.SymbolDescription.IsHelpLinkRequired = false;
                this.m_R2684Symbol.SymbolDescription.IsHelpLinkRequired = false;

                // Create and initialize all PropertyBindings
                int propertyBindingCount = 0;
				base.PropertyBindings = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding[4];
				

				this.PropertyBindings[propertyBindingCount] = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(this, this.m_P2546Symbol, Label_p2546, Editfield_p2546, null, true, false, -1, -1);
				this.PropertyBindings[++propertyBindingCount] = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(true, this, this.m_r2563Symbol, Label_r2563, Editfield_r2563, true, -1, -1);
				this.PropertyBindings[++propertyBindingCount] = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(true, this, this.m_R2683Symbol, Label_r2683_14, EditField_2683_14, true, -1, 14);
				this.PropertyBindings[++propertyBindingCount] = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding.CreatePropertyBinding(true, this, this.m_R2684Symbol, Label_r2684_8, EditField_2684_8, true, -1, 8);

				// Localized label texts
				Label_p2546.Text = new Siemens.Automation.Basics.MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_P2546).ToString();
				Label_r2563.Text = new Siemens.Automation.Basics.MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.TextLabel_r2563).ToString();
				
				Label_r2683_14.Text = new Siemens.Automation.Basics.MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_Label_r2683_14).ToString();
				LabelLegend_FEM_1.Text = new Siemens.Automation.Basics.MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_LabelLegend_FEM_1).ToString() ;
				LabelLegend_FEM_2.Text = new Siemens.Automation.Basics.MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_LabelLegend_FEM_2).ToString();
				LabelLegend_FEM_3.Text = new Siemens.Automation.Basics.MultiLanguageString(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.Text_LabelLegend_FEM_3).ToString();

				GetToolTipInfo(m_r2563Symbol, Editfield_r2563);

				this.m_R2683Symbol.ValueChangedEvent += LEDstatus_ValueChangedEvent;
                this.m_R2684Symbol.ValueChangedEvent += LEDstatus_ValueChangedEvent;
                ReadingLedData();
                AdaptVertical();
            }

            // BaseClass
            StateChanged(null, null);
            this.ResumeLayout();
		}

		// Token: 0x06000501 RID: 1281 RVA: 0x0002CB4F File Offset: 0x0002AD4F
		protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.StateEventArg e)
		{
			base.StateChanged(sender, e);
            ReadingLedData();
		}

		// Token: 0x06000502 RID: 1282 RVA: 0x0002CB5F File Offset: 0x0002AD5F
		private void LEDstatus_ValueChangedEvent(object sender, System.EventArgs e)
		{
            ReadingLedData();

        }

		// Token: 0x06000504 RID: 1284 RVA: 0x0002CB9C File Offset: 0x0002AD9C
		internal void toolTip_m_r2563Symbol_LinkClicked(object sender, Siemens.Automation.UI.Controls.LinkClickedEventArgs e)
		{
			base.showHelp( Helper.TooltipResolver.getHelpFileName(this.m_r2563Symbol.DOType, "parameter"), (int)this.m_r2563Symbol.ParameterNumber);
		}
		private void GetToolTipInfo(SymbolProvider.Symbol symbol, System.Windows.Forms.Control control)
		{
			this.toolTipInfo = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.TooltipResolver.GetToolTipForSymbolDescription(symbol.SymbolDescription, -1, (int)symbol.ArrayIndex);
			toolTipInfo.AutoConnect(control);
			if (symbol.Equals(this.m_r2563Symbol)) {this.toolTipInfo.LinkClicked += this.toolTip_m_r2563Symbol_LinkClicked;}

		}

		// Token: 0x060004F1 RID: 1265 RVA: 0x0002C5C0 File Offset: 0x0002A7C0
		private void ReadingLedData()
		{
			bool stateLeft = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription.getBit(base.Symbols.getSymbol(2, 2683).CurrentValue, 14);
			bool stateRight = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription.getBit(base.Symbols.getSymbol(2, 2684).CurrentValue, 8);

            pictureBox_switch.Image = (stateLeft) ? Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.switch_1_1_oben)
                                                     : Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.switch_1_0_oben);

            // LEDs
            if (base.IsOnline)
			{ // Online-Mode
                EditField_2683_14.State = stateLeft;
				EditField_2684_8.State = stateRight;
			}
		}
		
		// Token: 0x060004F9 RID: 1273 RVA: 0x0002C7B4 File Offset: 0x0002A9B4
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_R2683Symbol != null)
				{
					m_R2683Symbol.ValueChangedEvent -= LEDstatus_ValueChangedEvent;
				}
                if (m_R2684Symbol != null)
                {
                    m_R2684Symbol.ValueChangedEvent -= LEDstatus_ValueChangedEvent;
                }
                if (toolTipInfo != null)
				{
					toolTipInfo.LinkClicked -= toolTip_m_r2563Symbol_LinkClicked;

				}
			} 
			base.Dispose(disposing);
		}

		// Token: 0x060004FA RID: 1274 RVA: 0x0002C80C File Offset: 0x0002AA0C
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.PositionControllerMonitoring.FollowingErrorMonitoringCtl));
			this.Theme = Siemens.Automation.UI.Theming.ThemeManager.Instance.DefaultTheme;
			this.Label_r2683_14 = new Siemens.Automation.UI.Controls.Label();
			this.Font = this.Label_r2683_14.Font;	// Set the default font of control
			this.EditField_2683_14 = new Siemens.Automation.UI.Controls.LED();
			this.EditField_2684_8 = new Siemens.Automation.UI.Controls.LED();
			this.Label_p2546 = new Siemens.Automation.UI.Controls.Label();
			this.Editfield_p2546 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label_r2563 = new Siemens.Automation.UI.Controls.Label();
			this.Editfield_r2563 = new Siemens.Automation.UI.Controls.TextBox();
			this.linecontrol_hor_big_r2683_14 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.linecontrol_hor_p2546 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.pictureGraph = new Siemens.Automation.UI.Controls.PictureBox();
			this.linecontrol_ver_p2546 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.linecontrol_hor_r2563 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.linecontrol_ver_r2563 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.linecontrol_ver_big_r2683_14 = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.lineControl_graph = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.pictureBox_switch = new Siemens.Automation.UI.Controls.PictureBox();
			this.lineControl_switch_left = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Label_zero = new Siemens.Automation.UI.Controls.Label();
			this.lineControl_switch_right = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.pictureBox_inverter = new Siemens.Automation.UI.Controls.PictureBox();
			this.lineControl_inverter = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineControl();
			this.Label_r2684_8 = new Siemens.Automation.UI.Controls.Label();
			
			this.PictureBoxLegend_FEM_1 = new Siemens.Automation.UI.Controls.PictureBox();
			this.LabelLegend_FEM_1 = new Siemens.Automation.UI.Controls.Label();
			this.PictureBoxLegend_FEM_2= new Siemens.Automation.UI.Controls.PictureBox();
			this.LabelLegend_FEM_2 = new Siemens.Automation.UI.Controls.Label();
			this.PictureBoxLegend_FEM_3 = new Siemens.Automation.UI.Controls.PictureBox();
			this.LabelLegend_FEM_3 = new Siemens.Automation.UI.Controls.Label();


			((System.ComponentModel.ISupportInitialize)this.pictureGraph).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_switch).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_inverter).BeginInit();
			this.SuspendLayout();
			// 
			// Label_r2683_14
			// 
			this.Label_r2683_14.AutoSize = true;
			this.Label_r2683_14.Location = new System.Drawing.Point(0, 17);
			this.Label_r2683_14.Name = "Label_r2683_14";
			this.Label_r2683_14.Size = new System.Drawing.Size(225, 15);
			this.Label_r2683_14.TabIndex = 0;
			this.Label_r2683_14.Text = "Travel to fixed stop active";
			this.Label_r2683_14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EditField_2683_14
			// 
			this.EditField_2683_14.Enabled = false;
			this.EditField_2683_14.Location = new System.Drawing.Point(244, 17);
			this.EditField_2683_14.Name = "EditField_2683_14";
			this.EditField_2683_14.Size = new System.Drawing.Size(14, 14);
			// 
			// Label_p2546
			// 
			this.Label_p2546.AutoSize = true;
			this.Label_p2546.Location = new System.Drawing.Point(0, 54);
			this.Label_p2546.Name = "Label_p2546";
			this.Label_p2546.Size = new System.Drawing.Size(250, 15);
			this.Label_p2546.TabIndex = 1;
			this.Label_p2546.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Editfield_p2546
			// 
			this.Editfield_p2546.Location = new System.Drawing.Point(0, 78);
			this.Editfield_p2546.Name = "Editfield_p2546";
			this.Editfield_p2546.Size = new System.Drawing.Size(139, 20);
			this.Editfield_p2546.TabIndex = 2;
			this.Editfield_p2546.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Label_r2563
			// 
			this.Label_r2563.AutoSize = true;
			this.Label_r2563.Location = new System.Drawing.Point(0, 115);
			this.Label_r2563.Name = "Label_r2563";
			this.Label_r2563.Size = new System.Drawing.Size(300, 15);
			this.Label_r2563.TabIndex = 3;
			this.Label_r2563.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Editfield_r2563
			// 
			this.Editfield_r2563.Location = new System.Drawing.Point(0, 139);
			this.Editfield_r2563.Name = "Editfield_r2563";
			this.Editfield_r2563.Size = new System.Drawing.Size(139, 20);
			this.Editfield_r2563.TabIndex = 4;
			this.Editfield_r2563.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// linecontrol_hor_big_r2683_14
			// 
			this.linecontrol_hor_big_r2683_14.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_hor_big_r2683_14.EndPoint = new System.Drawing.Point(320, 5);
			this.linecontrol_hor_big_r2683_14.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.linecontrol_hor_big_r2683_14.Location = new System.Drawing.Point(223, 19);
			this.linecontrol_hor_big_r2683_14.Name = "linecontrol_hor_big_r2683_14";
			this.linecontrol_hor_big_r2683_14.Size = new System.Drawing.Size(390, 10);
			this.linecontrol_hor_big_r2683_14.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_hor_big_r2683_14.StartPoint = new System.Drawing.Point(5, 5);
			this.linecontrol_hor_big_r2683_14.TabIndex = 6;
			this.linecontrol_hor_big_r2683_14.Text = "lineControl2";
			// 
			// linecontrol_hor_p2546
			// 
			this.linecontrol_hor_p2546.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_hor_p2546.EndPoint = new System.Drawing.Point(230, 5);
			this.linecontrol_hor_p2546.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.linecontrol_hor_p2546.Location = new System.Drawing.Point(133, 81);
			this.linecontrol_hor_p2546.Name = "linecontrol_hor_p2546";
			this.linecontrol_hor_p2546.Size = new System.Drawing.Size(246, 10);
			this.linecontrol_hor_p2546.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_hor_p2546.StartPoint = new System.Drawing.Point(5, 5);
			this.linecontrol_hor_p2546.TabIndex = 7;
			this.linecontrol_hor_p2546.Text = "lineControl1";
			// 
			// pictureGraph
			// 
			this.pictureGraph.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_dynschlepp);
			this.pictureGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureGraph.Location = new System.Drawing.Point(154, 168);
			this.pictureGraph.Name = "pictureGraph";
			this.pictureGraph.Size = new System.Drawing.Size(299, 191);
			this.pictureGraph.TabIndex = 8;
			this.pictureGraph.TabStop = false;
			// 
			// linecontrol_ver_p2546
			// 
			this.linecontrol_ver_p2546.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_ver_p2546.EndPoint = new System.Drawing.Point(5, 92);
			this.linecontrol_ver_p2546.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.linecontrol_ver_p2546.Location = new System.Drawing.Point(353, 81);
			this.linecontrol_ver_p2546.Name = "linecontrol_ver_p2546";
			this.linecontrol_ver_p2546.Size = new System.Drawing.Size(10, 115);
			this.linecontrol_ver_p2546.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_ver_p2546.StartPoint = new System.Drawing.Point(5, 5);
			this.linecontrol_ver_p2546.TabIndex = 9;
			this.linecontrol_ver_p2546.Text = "lineControl1";
			// 
			// linecontrol_hor_r2563
			// 
			this.linecontrol_hor_r2563.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_hor_r2563.EndPoint = new System.Drawing.Point(158, 5);
			this.linecontrol_hor_r2563.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.linecontrol_hor_r2563.Location = new System.Drawing.Point(133, 142);
			this.linecontrol_hor_r2563.Name = "linecontrol_hor_r2563";
			this.linecontrol_hor_r2563.Size = new System.Drawing.Size(167, 10);
			this.linecontrol_hor_r2563.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_hor_r2563.StartPoint = new System.Drawing.Point(5, 5);
			this.linecontrol_hor_r2563.TabIndex = 10;
			this.linecontrol_hor_r2563.Text = "lineControl1";
			// 
			// linecontrol_ver_r2563
			// 
			this.linecontrol_ver_r2563.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_ver_r2563.EndPoint = new System.Drawing.Point(5, 31);
			this.linecontrol_ver_r2563.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.linecontrol_ver_r2563.Location = new System.Drawing.Point(281, 142);
			this.linecontrol_ver_r2563.Name = "linecontrol_ver_r2563";
			this.linecontrol_ver_r2563.Size = new System.Drawing.Size(10, 40);
			this.linecontrol_ver_r2563.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_ver_r2563.StartPoint = new System.Drawing.Point(5, 5);
			this.linecontrol_ver_r2563.TabIndex = 11;
			this.linecontrol_ver_r2563.Text = "lineControl1";
			// 
			// linecontrol_ver_big_r2683_14
			// 
			this.linecontrol_ver_big_r2683_14.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_ver_big_r2683_14.EndPoint = new System.Drawing.Point(5, 225);
			this.linecontrol_ver_big_r2683_14.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.linecontrol_ver_big_r2683_14.Location = new System.Drawing.Point(533, 19);
			this.linecontrol_ver_big_r2683_14.Name = "linecontrol_ver_big_r2683_14";
			this.linecontrol_ver_big_r2683_14.Size = new System.Drawing.Size(10, 230);
			this.linecontrol_ver_big_r2683_14.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.linecontrol_ver_big_r2683_14.StartPoint = new System.Drawing.Point(5, 5);
			this.linecontrol_ver_big_r2683_14.TabIndex = 12;
			this.linecontrol_ver_big_r2683_14.Text = "lineControl1";
			// 
			// lineControl_graph
			// 
			this.lineControl_graph.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_graph.EndPoint = new System.Drawing.Point(70, 5);
			this.lineControl_graph.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.lineControl_graph.Location = new System.Drawing.Point(449, 212);
			this.lineControl_graph.Name = "lineControl_graph";
			this.lineControl_graph.Size = new System.Drawing.Size(75, 10);
			this.lineControl_graph.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_graph.StartPoint = new System.Drawing.Point(5, 5);
			this.lineControl_graph.TabIndex = 13;
			this.lineControl_graph.Text = "lineControl1";
			// 
			// pictureBox_switch
			// 
			this.pictureBox_switch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox_switch.Image = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.switch_1_0_oben);
			this.pictureBox_switch.Location = new System.Drawing.Point(514, 205);
			this.pictureBox_switch.Name = "pictureBox_switch";
			this.pictureBox_switch.Size = new System.Drawing.Size(48, 48);
			this.pictureBox_switch.TabIndex = 14;
			this.pictureBox_switch.TabStop = false;
			// 
			// lineControl_switch_left
			// 
			this.lineControl_switch_left.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_switch_left.EndPoint = new System.Drawing.Point(90, 10);
			this.lineControl_switch_left.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.lineControl_switch_left.Location = new System.Drawing.Point(489, 231);
			this.lineControl_switch_left.Name = "lineControl_switch_left";
			this.lineControl_switch_left.Size = new System.Drawing.Size(26, 20);
			this.lineControl_switch_left.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_switch_left.StartPoint = new System.Drawing.Point(10, 10);
			this.lineControl_switch_left.TabIndex = 15;
			this.lineControl_switch_left.Text = "lineControl1";
			// 
			// Label_zero
			// 
			this.Label_zero.AutoSize = true;
			this.Label_zero.Location = new System.Drawing.Point(484, 235);
			this.Label_zero.Name = "Label_zero";
			this.Label_zero.Size = new System.Drawing.Size(14, 15);
			this.Label_zero.TabIndex = 16;
			this.Label_zero.Text = "0";
			// 
			// lineControl_switch_right
			// 
			this.lineControl_switch_right.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_switch_right.EndPoint = new System.Drawing.Point(90, 10);
			this.lineControl_switch_right.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.lineControl_switch_right.Location = new System.Drawing.Point(551, 219);
			this.lineControl_switch_right.Name = "lineControl_switch_right";
			this.lineControl_switch_right.Size = new System.Drawing.Size(27, 20);
			this.lineControl_switch_right.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_switch_right.StartPoint = new System.Drawing.Point(10, 10);
			this.lineControl_switch_right.TabIndex = 17;
			this.lineControl_switch_right.Text = "lineControl1";
			// 
			// pictureBox_inverter
			// 
			this.pictureBox_inverter.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.func_inverter);
			this.pictureBox_inverter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox_inverter.Location = new System.Drawing.Point(578, 216);
			this.pictureBox_inverter.Name = "pictureBox_inverter";
			this.pictureBox_inverter.Size = new System.Drawing.Size(25, 25);
			this.pictureBox_inverter.TabIndex = 18;
			this.pictureBox_inverter.TabStop = false;
			// 
			// EditField_2684_8
			// 
			this.EditField_2684_8.Enabled = false;
			this.EditField_2684_8.BringToFront();
			this.EditField_2684_8.Location = new System.Drawing.Point(624, 222);
			this.EditField_2684_8.Name = "EditField_2684_8";
			this.EditField_2684_8.Size = new System.Drawing.Size(14, 14);
			// 
			// lineControl_inverter
			// 
			this.lineControl_inverter.EndLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_inverter.EndPoint = new System.Drawing.Point(65, 5);
			this.lineControl_inverter.LineStyle = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineStyle.Solid;
			this.lineControl_inverter.Location = new System.Drawing.Point(596, 224);
			this.lineControl_inverter.Name = "lineControl_inverter";
			this.lineControl_inverter.Size = new System.Drawing.Size(31, 20);
			this.lineControl_inverter.StartLineCap = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.LineCap.None;
			this.lineControl_inverter.StartPoint = new System.Drawing.Point(5, 5);
			this.lineControl_inverter.TabIndex = 19;
			this.lineControl_inverter.Text = "lineControl1";
			// 
			// Label_r2684_8
			// 
			this.Label_r2684_8.AutoSize = true;
			this.Label_r2684_8.Location = new System.Drawing.Point(660, 220);
			this.Label_r2684_8.Name = "Label_r2684_8";
			this.Label_r2684_8.Size = new System.Drawing.Size(300, 15);
			this.Label_r2684_8.TabIndex = 21;
			this.Label_r2684_8.Text = "Following error in tolerance";
			// 
			// PictureBoxLegend_FEM_1
			// 
			this.PictureBoxLegend_FEM_1.BackgroundImage = Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_legende_8);
			this.PictureBoxLegend_FEM_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.PictureBoxLegend_FEM_1.ControlToolTipSupport = null;
			this.PictureBoxLegend_FEM_1.Location = new System.Drawing.Point(470, 290);
			this.PictureBoxLegend_FEM_1.Name = "PictureBoxLegend_FEM_1";
			this.PictureBoxLegend_FEM_1.Size = new System.Drawing.Size(23, 23);
			// 
			// LabelLegend_FEM_1
			// 
			this.LabelLegend_FEM_1.Location = new System.Drawing.Point(495, 290);
			this.LabelLegend_FEM_1.Name = "LabelLegend_FEM_1";
			this.LabelLegend_FEM_1.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Caption;
			this.LabelLegend_FEM_1.Size = new System.Drawing.Size(150, 18);
			this.LabelLegend_FEM_1.Style = Siemens.Automation.UI.Controls.LabelStyle.SchemaCaption;
			this.LabelLegend_FEM_1.Text = LabelLegend_FEM_1.Name;       // Caption
			this.LabelLegend_FEM_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PictureBoxLegend_FEM_2
			// 
			this.PictureBoxLegend_FEM_2.BackgroundImage = Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_legende_7);
			this.PictureBoxLegend_FEM_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.PictureBoxLegend_FEM_2.ControlToolTipSupport = null;
			this.PictureBoxLegend_FEM_2.Location = new System.Drawing.Point(470, 310);
			this.PictureBoxLegend_FEM_2.Name = "PictureBoxLegend_FEM_2";
			this.PictureBoxLegend_FEM_2.Size = new System.Drawing.Size(23, 23);
			// 
			// LabelLegend_FEM_2
			// 
			this.LabelLegend_FEM_2.Location = new System.Drawing.Point(495, 313);
			this.LabelLegend_FEM_2.Name = "LabelLegend_FEM_2";
			this.LabelLegend_FEM_2.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Caption;
			this.LabelLegend_FEM_2.Size = new System.Drawing.Size(150, 18);
			this.LabelLegend_FEM_2.Style = Siemens.Automation.UI.Controls.LabelStyle.SchemaCaption;
			this.LabelLegend_FEM_2.Text = LabelLegend_FEM_2.Name;       // Caption
			this.LabelLegend_FEM_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PictureBoxLegend_FEM_3
			// 
			this.PictureBoxLegend_FEM_3.BackgroundImage = Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.epos_SchleppLegende_Toleranzband);
			this.PictureBoxLegend_FEM_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.PictureBoxLegend_FEM_3.ControlToolTipSupport = null;
			this.PictureBoxLegend_FEM_3.Location = new System.Drawing.Point(470, 335);
			this.PictureBoxLegend_FEM_3.Name = "PictureBoxLegend_FEM_3";
			this.PictureBoxLegend_FEM_3.Size = new System.Drawing.Size(23, 23);
			// 
			// LabelLegend_FEM_3
			// 
			this.LabelLegend_FEM_3.Location = new System.Drawing.Point(495, 338);
			this.LabelLegend_FEM_3.Name = "LabelLegend_FEM_3";
			this.LabelLegend_FEM_3.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Caption;
			this.LabelLegend_FEM_3.Size = new System.Drawing.Size(150, 18);
			this.LabelLegend_FEM_3.Style = Siemens.Automation.UI.Controls.LabelStyle.SchemaCaption;
			this.LabelLegend_FEM_3.Text = LabelLegend_FEM_1.Name;       // Caption
			this.LabelLegend_FEM_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FollowingErrorMonitoringCtl
			// 
			Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.None);
			Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this, new System.Drawing.SizeF(6F, 13F));
			this.Size = new System.Drawing.Size(600, 700);
			this.Controls.Add(this.Label_r2684_8);
			this.Controls.Add(this.EditField_2683_14);
			this.Controls.Add(this.EditField_2684_8);
			this.Controls.Add(this.lineControl_inverter);
			this.Controls.Add(this.pictureBox_inverter);
			this.Controls.Add(this.lineControl_switch_right);
			this.Controls.Add(this.Label_zero);
			this.Controls.Add(this.lineControl_switch_left);
			this.Controls.Add(this.pictureBox_switch);
			this.Controls.Add(this.lineControl_graph);
			this.Controls.Add(this.linecontrol_ver_big_r2683_14);
			this.Controls.Add(this.linecontrol_ver_r2563);
			this.Controls.Add(this.linecontrol_hor_r2563);
			this.Controls.Add(this.linecontrol_ver_p2546);
			this.Controls.Add(this.pictureGraph);
			this.Controls.Add(this.linecontrol_hor_p2546);
			this.Controls.Add(this.linecontrol_hor_big_r2683_14);
			this.Controls.Add(this.Editfield_r2563);
			this.Controls.Add(this.Label_r2563);
			this.Controls.Add(this.Editfield_p2546);
			this.Controls.Add(this.Label_p2546);
			this.Controls.Add(this.Label_r2683_14);
			this.Name = "UserControl1_test";
			this.Controls.Add(this.PictureBoxLegend_FEM_1);
			this.Controls.Add(this.LabelLegend_FEM_1);
			this.Controls.Add(this.PictureBoxLegend_FEM_2);
			this.Controls.Add(this.LabelLegend_FEM_2);
			this.Controls.Add(this.PictureBoxLegend_FEM_3);
			this.Controls.Add(this.LabelLegend_FEM_3);
			((System.ComponentModel.ISupportInitialize)this.pictureGraph).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_switch).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_inverter).EndInit();
			this.ResumeLayout(false);

		}

    }
};
