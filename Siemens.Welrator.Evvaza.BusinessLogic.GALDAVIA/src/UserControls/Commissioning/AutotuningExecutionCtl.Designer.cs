using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Goto;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Button = Siemens.Automation.UI.Controls.Button;
using CheckBox = Siemens.Automation.UI.Controls.CheckBox;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
	internal class AutotuningExecutionCtl : UserControlBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize
	{
		private ComparisonSummaryState m_ComparisonState;

		private readonly List<ComparisonCtl> m_CompareStateList = new List<ComparisonCtl>(20);

		private bool bFirstInit = true;

		internal override int HelpId => 160005;

		private readonly Image m_ComparestateNone = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOnNotCompared, "Icons.ICO_PE_CompareOnNotCompared"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();

		private readonly Image m_ComparestateIdentical = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOffEqual, "Icons.ICO_PE_CompareOffEqual"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();

		private readonly Image m_ComparestateDifferent = DpiAwarenessHelper.GetIconFromImageResource(new Icon(IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_CompareOnUnEqual, "Icons.ICO_PE_CompareOnUnEqual"), DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();

		private Symbol m_29003Symbol;

		private const ushort m_ControlParameterNumber = 29003;

		private Siemens.Automation.UI.Controls.Button buttonExecute;
		private Siemens.Automation.UI.Controls.TextBox EditField29022;
		private Siemens.Automation.UI.Controls.TextBox EditField29110;
		private Siemens.Automation.UI.Controls.TextBox EditField2533;
		private Siemens.Automation.UI.Controls.TextBox EditField29111;
		private Siemens.Automation.UI.Controls.TextBox EditField29110Old;
		private Siemens.Automation.UI.Controls.TextBox EditField2533Old;
		private Siemens.Automation.UI.Controls.TextBox EditField29111Old;
		private Siemens.Automation.UI.Controls.Label Label29110;
		private Siemens.Automation.UI.Controls.Label Label2533;
		private Siemens.Automation.UI.Controls.Label Label29111;
		private Siemens.Automation.UI.Controls.Label Label29022;
		private Siemens.Automation.UI.Controls.TextBox EditField29121_0;
		private Siemens.Automation.UI.Controls.Label Label29121_0;
		private Siemens.Automation.UI.Controls.TextBox EditField29120_0;
		private Siemens.Automation.UI.Controls.Label Label29120_0;
		private Siemens.Automation.UI.Controls.Button buttonReset;
		private Siemens.Automation.UI.Controls.TextBox EditField29022Old;
		private Siemens.Automation.UI.Controls.TextBox EditField29121_0Old;
		private Siemens.Automation.UI.Controls.TextBox EditField29120_0Old;
		private Siemens.Automation.UI.Controls.Label LabelNewValue;
		private Siemens.Automation.UI.Controls.Label LabelOldValue;
		private Siemens.Automation.UI.Controls.CheckBox advancedCheckExcuteCtl;
		private Siemens.Automation.UI.Controls.TextBox EditField1666;
		private Siemens.Automation.UI.Controls.TextBox EditField1665;
		private Siemens.Automation.UI.Controls.TextBox EditField1664;
		private Siemens.Automation.UI.Controls.TextBox EditField1663;
		private Siemens.Automation.UI.Controls.TextBox EditField1441;
		private Siemens.Automation.UI.Controls.TextBox EditField1420;
		private Siemens.Automation.UI.Controls.TextBox EditField1419;
		private Siemens.Automation.UI.Controls.TextBox EditField1418;
		private Siemens.Automation.UI.Controls.TextBox EditField1417;
		private Siemens.Automation.UI.Controls.Label Label1676;
		private Siemens.Automation.UI.Controls.Label Label1675;
		private Siemens.Automation.UI.Controls.Label Label1674;
		private Siemens.Automation.UI.Controls.Label Label1671;
		private Siemens.Automation.UI.Controls.Label Label1673;
		private Siemens.Automation.UI.Controls.Label Label1670;
		private Siemens.Automation.UI.Controls.Label Label1669;
		private Siemens.Automation.UI.Controls.Label Label1665;
		private Siemens.Automation.UI.Controls.Label Label1666;
		private Siemens.Automation.UI.Controls.Label Label1664;
		private Siemens.Automation.UI.Controls.Label Label1663;
		private Siemens.Automation.UI.Controls.Label Label1668;
		private Siemens.Automation.UI.Controls.Label Label1441;
		private Siemens.Automation.UI.Controls.Label Label1420;
		private Siemens.Automation.UI.Controls.Label Label1418;
		private Siemens.Automation.UI.Controls.Label Label1419;
		private Siemens.Automation.UI.Controls.Label Label1417;
		private Siemens.Automation.UI.Controls.Label Label1415;
		private Siemens.Automation.UI.Controls.Panel panelAdvanced;
		private Siemens.Automation.UI.Controls.ComboBox EditField1415Old;
		private Siemens.Automation.UI.Controls.ComboBox EditField1415;
		private Siemens.Automation.UI.Controls.TextBox EditField1676Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1675Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1674Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1673Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1671Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1670Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1669Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1668Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1666Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1665Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1664Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1663Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1441Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1420Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1419Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1418Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1417Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1676;
		private Siemens.Automation.UI.Controls.TextBox EditField1675;
		private Siemens.Automation.UI.Controls.TextBox EditField1674;
		private Siemens.Automation.UI.Controls.TextBox EditField1673;
		private Siemens.Automation.UI.Controls.TextBox EditField1671;
		private Siemens.Automation.UI.Controls.TextBox EditField1670;
		private Siemens.Automation.UI.Controls.TextBox EditField1669;
		private Siemens.Automation.UI.Controls.TextBox EditField1668;
		private Siemens.Automation.UI.Controls.Button buttonReset1;
		private Siemens.Automation.UI.Controls.PictureBox pictureBox1;
		private Siemens.Automation.UI.Controls.CheckBox EditField1414;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_3Old;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_3;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_2Old;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_2;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_1Old;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_1;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_0Old;
		private Siemens.Automation.UI.Controls.CheckBox EditField1656_0;
		private Siemens.Automation.UI.Controls.TextBox EditField1658;
		private Siemens.Automation.UI.Controls.TextBox EditField1659;
		private Siemens.Automation.UI.Controls.TextBox EditField1658Old;
		private Siemens.Automation.UI.Controls.TextBox EditField1659Old;
		private Siemens.Automation.UI.Controls.Label Label1658;
		private Siemens.Automation.UI.Controls.Label Label1659;
		private Siemens.Automation.UI.Controls.CheckBox EditField1414Old;

		internal AutotuningExecutionCtl(Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IUserControlFactory factory)
			: base(factory)
		{
			SuspendLayout();
			Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
			InitializeComponent();
			BaseInit();
			ResumeLayout();
		}

		internal AutotuningExecutionCtl()
		{
			InitializeComponent();
			BaseInit();
		}

		void Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize.Initialize(Siemens.Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
		{
			SuspendLayout();
			if (parameters != null)
			{
				if (buttonExecute.Enabled)
				{
					Button obj = buttonExecute;
					int num3 = TabIndexId + 1;
					TabIndexId = num3;
					obj.TabIndex = num3;
				}
				baseInitialize(propertyContainer, parameters);
				PropertyBindings = new PropertyBinding[31];
				int num2 = 0;
				PropertyBindings[num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29120), Label29120_0, EditField29120_0, -1);
				TextBox obj2 = EditField29120_0Old;
				int num = TabIndexId + 1;
				TabIndexId = num;
				obj2.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29121), Label29121_0, EditField29121_0, -1);
				TextBox obj3 = EditField29121_0Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj3.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1441), Label1441, EditField1441, htmlSupport: true, -1);
				TextBox obj4 = EditField1441Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj4.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29022), Label29022, EditField29022, htmlSupport: true, -1);
				TextBox obj5 = EditField29022Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj5.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29110), Label29110, EditField29110, -1);
				TextBox obj6 = EditField29110Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj6.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 2533), Label2533, EditField2533, -1);
				TextBox obj7 = EditField2533Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj7.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29111), Label29111, EditField29111, -1);
				TextBox obj8 = EditField29111Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj8.TabIndex = num;
				PropertyBindings[3].replaceLabelText(new MultiLanguageString("Text_Label29022", typeof(V90Resources)).ToString());
				CheckBox obj9 = advancedCheckExcuteCtl;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj9.TabIndex = num;
				Siemens.Automation.UI.Controls.Panel obj10 = panelAdvanced;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj10.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1414), EditField1414, EditField1414, htmlSupport: true, 0);
				CheckBox obj11 = EditField1414Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj11.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1415), Label1415, EditField1415, htmlSupport: true, -1);
				ComboBox obj12 = EditField1415Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj12.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1417), Label1417, EditField1417, htmlSupport: true, -1);
				TextBox obj13 = EditField1417Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj13.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1418), Label1418, EditField1418, htmlSupport: true, -1);
				TextBox obj14 = EditField1418Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj14.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1419), Label1419, EditField1419, htmlSupport: true, -1);
				TextBox obj15 = EditField1419Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj15.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1420), Label1420, EditField1420, htmlSupport: true, -1);
				TextBox obj16 = EditField1420Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj16.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1656), EditField1656_0, EditField1656_0, htmlSupport: true, 0);
				CheckBox obj17 = EditField1656_0Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj17.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1658), Label1658, EditField1658, htmlSupport: true, -1);
				TextBox obj18 = EditField1658Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj18.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1659), Label1659, EditField1659, htmlSupport: true, -1);
				TextBox obj19 = EditField1659Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj19.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1656), EditField1656_1, EditField1656_1, htmlSupport: true, 1);
				CheckBox obj20 = EditField1656_1Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj20.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1663), Label1663, EditField1663, htmlSupport: true, -1);
				TextBox obj21 = EditField1663Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj21.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1664), Label1664, EditField1664, htmlSupport: true, -1);
				TextBox obj22 = EditField1664Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj22.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1665), Label1665, EditField1665, htmlSupport: true, -1);
				TextBox obj23 = EditField1665Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj23.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1666), Label1666, EditField1666, htmlSupport: true, -1);
				TextBox obj24 = EditField1666Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj24.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1656), EditField1656_2, EditField1656_2, htmlSupport: true, 2);
				CheckBox obj25 = EditField1656_2Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj25.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1668), Label1668, EditField1668, htmlSupport: true, -1);
				TextBox obj26 = EditField1668Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj26.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1669), Label1669, EditField1669, htmlSupport: true, -1);
				TextBox obj27 = EditField1669Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj27.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1670), Label1670, EditField1670, htmlSupport: true, -1);
				TextBox obj28 = EditField1670Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj28.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1671), Label1671, EditField1671, htmlSupport: true, -1);
				TextBox obj29 = EditField1671Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj29.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1656), EditField1656_3, EditField1656_3, htmlSupport: true, 3);
				CheckBox obj30 = EditField1656_3Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj30.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1673), Label1673, EditField1673, htmlSupport: true, -1);
				TextBox obj31 = EditField1673Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj31.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1674), Label1674, EditField1674, htmlSupport: true, -1);
				TextBox obj32 = EditField1674Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj32.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1675), Label1675, EditField1675, htmlSupport: true, -1);
				TextBox obj33 = EditField1675Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj33.TabIndex = num;
				PropertyBindings[++num2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 1676), Label1676, EditField1676, htmlSupport: true, -1);
				TextBox obj34 = EditField1676Old;
				num = TabIndexId + 1;
				TabIndexId = num;
				obj34.TabIndex = num;
				AdaptVertical();
				advancedCheckExcuteCtl.Text = new MultiLanguageString("Text_OptimizeMoreValues", typeof(V90Resources)).ToString();
				buttonReset.Text = new MultiLanguageString("Text_OptimizeReset", typeof(V90Resources)).ToString();
				buttonReset1.Text = buttonReset.Text;
				buttonExecute.Text = new MultiLanguageString("Text_OptimizeStart", typeof(V90Resources)).ToString();
				LabelNewValue.Text = new MultiLanguageString("Text_OptimizeNewValue", typeof(V90Resources)).ToString();
				LabelOldValue.Text = new MultiLanguageString("Text_OptimizeOldValue", typeof(V90Resources)).ToString();
				Label29110.Text = new MultiLanguageString("Text_Label29110", typeof(V90Resources)).ToString();
				Label29111.Text = new MultiLanguageString("Text_Label29111", typeof(V90Resources)).ToString();
				Label2533.Text = new MultiLanguageString("Text_Label2533", typeof(V90Resources)).ToString();
				EditField1415Old.Size = new Size(EditField1415Old.Width, 18);
				buttonReset.VisibleChanged += ButtonReset_VisibleChanged;
				buttonReset.Click += buttonReset1_Click;
				buttonReset1.Click += buttonReset1_Click;
				IPropertyAdapter propertyAdapter = getPropertyAdapter("CyvetraV90_TriggerAutotuningExecutionSetting");
				if (propertyAdapter == null)
				{
					return;
				}
				if ((bool)propertyAdapter.PropertyValue)
				{
					advancedCheckExcuteCtl.Checked = true;
					panelAdvanced.Visible = true;
					buttonReset.Visible = false;
				}
				else
				{
					advancedCheckExcuteCtl.Checked = false;
					panelAdvanced.Visible = false;
					if (base.IsOnline)
					{
						buttonReset.Visible = true;
					}
					else
					{
						buttonReset.Visible = false;
					}
				}
				advancedCheckExcuteCtl.CheckedChanged += advancedCheck_CheckedChanged;
				advancedCheckExcuteCtl.Size = new Size(advancedCheckExcuteCtl.Size.Width, DpiAwarenessHelper.GetScaledValue(18));
				initOldEditFields();
				if (bFirstInit)
				{
					bFirstInit = false;
					stateDependendLayOut(visible: false);
				}
				if (base.IsOnline)
				{
					SetOldValues();
				}
				buttonExecute.Enabled = base.MastercontrolController.IsRunning;
				ParameterHiding();
			}
			StateChanged(null, null);
			m_29003Symbol = Symbols.getSymbol(2, 29003);
			m_29003Symbol.ValueChangedEvent += ControlModeChanged;
			ResumeLayout();
		}

		private void ParameterHiding()
		{
			if (Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.Utilities.GetCurrentValue(Symbols, SymbolReader, 2, 29003, base.IsOnline) == 2)
			{
				Label2533.Visible = (Label29110.Visible = (Label29111.Visible = false));
				EditField2533.Visible = (EditField29110.Visible = (EditField29111.Visible = false));
				EditField29110Old.Visible = (EditField29111Old.Visible = (EditField2533Old.Visible = false));
			}
			else
			{
				Label2533.Visible = (Label29110.Visible = (Label29111.Visible = true));
				EditField2533.Visible = (EditField29110.Visible = (EditField29111.Visible = true));
			}
		}

		internal override void RemoveOnOffIconicButtons()
		{
			base.RemoveOnOffIconicButtons();
			if (m_ComparisonState != null)
			{
				m_ComparisonState.EventHandler = (EventHandler<EventArgs>)Delegate.Remove(m_ComparisonState.EventHandler, new EventHandler<EventArgs>(OnOfflineStateChanged));
			}
			m_ComparisonState = null;
			pictureBox1.Visible = false;
			advancedCheckExcuteCtl.Location = new Point(pictureBox1.Location.X, advancedCheckExcuteCtl.Location.Y);
		}

		internal override void AddOnOffIconicButtons()
		{
			base.AddOnOffIconicButtons();
			if (PropertyBindings == null)
			{
				return;
			}
			if (Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.Utilities.GetCurrentValue(Symbols, SymbolReader, 2, 29003, base.IsOnline) == 2)
			{
				for (int j = 4; j <= 6; j++)
				{
					if (PropertyBindings[j] != null && PropertyBindings[j].CompareIconControl != null)
					{
						PropertyBindings[j].CompareIconControl.Visible = false;
					}
				}
			}
			if (m_ComparisonState == null)
			{
				for (int i = 3; i < 25; i++)
				{
					if (PropertyBindings[i].CompareIconControl != null)
					{
						m_CompareStateList.Add(PropertyBindings[i].CompareIconControl);
					}
				}
				if (PropertyBindings[5].CompareIconControl != null)
				{
					pictureBox1.Visible = true;
					advancedCheckExcuteCtl.Location = new Point(advancedCheckExcuteCtl.Location.X, advancedCheckExcuteCtl.Location.Y);
					Point location = new Point(pictureBox1.Size.Width + 2, advancedCheckExcuteCtl.Location.Y);
					advancedCheckExcuteCtl.Location = location;
				}
				m_ComparisonState = new ComparisonSummaryState(m_CompareStateList, OnOfflineStateChanged);
				OnOfflineStateChanged(null, null);
			}
		}

		private void ButtonReset_VisibleChanged(object sender, EventArgs e)
		{
			buttonReset1.Visible = !buttonReset.Visible;
		}

		private void stateDependendLayOut(bool visible)
		{
			EditField29120_0Old.Visible = visible;
			EditField29110Old.Visible = visible;
			EditField2533Old.Visible = visible;
			EditField29111Old.Visible = visible;
			EditField29121_0Old.Visible = visible;
			EditField1441Old.Visible = visible;
			EditField1417Old.Visible = visible;
			EditField29022Old.Visible = visible;
			EditField1414Old.Visible = visible;
			EditField1415Old.Visible = visible;
			EditField1417Old.Visible = visible;
			EditField1418Old.Visible = visible;
			EditField1419Old.Visible = visible;
			EditField1420Old.Visible = visible;
			EditField1656_0Old.Visible = visible;
			EditField1658Old.Visible = visible;
			EditField1659Old.Visible = visible;
			EditField1656_1Old.Visible = visible;
			EditField1663Old.Visible = visible;
			EditField1664Old.Visible = visible;
			EditField1665Old.Visible = visible;
			EditField1666Old.Visible = visible;
			EditField1656_2Old.Visible = visible;
			EditField1668Old.Visible = visible;
			EditField1669Old.Visible = visible;
			EditField1670Old.Visible = visible;
			EditField1671Old.Visible = visible;
			EditField1656_3Old.Visible = visible;
			EditField1673Old.Visible = visible;
			EditField1674Old.Visible = visible;
			EditField1675Old.Visible = visible;
			EditField1676Old.Visible = visible;
			LabelOldValue.Visible = visible;
			LabelNewValue.Visible = visible;
			buttonReset.Visible = visible;
			if (!visible)
			{
				buttonReset1.Visible = visible;
			}
			else if (advancedCheckExcuteCtl.Checked)
			{
				buttonReset.Visible = false;
			}
		}

		private void initOldEditFields()
		{
			SetOldEditFieldProperties(EditField29120_0Old, EditField29120_0);
			SetOldEditFieldProperties(EditField29110Old, EditField29110);
			SetOldEditFieldProperties(EditField2533Old, EditField2533);
			SetOldEditFieldProperties(EditField29111Old, EditField29111);
			SetOldEditFieldProperties(EditField29121_0Old, EditField29121_0);
			SetOldEditFieldProperties(EditField1441Old, EditField1441);
			SetOldEditFieldProperties(EditField29022Old, EditField29022);
			SetOldEditFieldProperties(EditField1417Old, EditField1417);
			SetOldEditFieldProperties(EditField1418Old, EditField1418);
			SetOldEditFieldProperties(EditField1419Old, EditField1419);
			SetOldEditFieldProperties(EditField1420Old, EditField1420);
			SetOldEditFieldProperties(EditField1658Old, EditField1658);
			SetOldEditFieldProperties(EditField1659Old, EditField1659);
			SetOldEditFieldProperties(EditField1663Old, EditField1663);
			SetOldEditFieldProperties(EditField1664Old, EditField1664);
			SetOldEditFieldProperties(EditField1665Old, EditField1665);
			SetOldEditFieldProperties(EditField1666Old, EditField1666);
			SetOldEditFieldProperties(EditField1668Old, EditField1668);
			SetOldEditFieldProperties(EditField1669Old, EditField1669);
			SetOldEditFieldProperties(EditField1670Old, EditField1670);
			SetOldEditFieldProperties(EditField1671Old, EditField1671);
			SetOldEditFieldProperties(EditField1673Old, EditField1673);
			SetOldEditFieldProperties(EditField1674Old, EditField1674);
			SetOldEditFieldProperties(EditField1675Old, EditField1675);
			SetOldEditFieldProperties(EditField1676Old, EditField1676);
			SetOldEditFieldProperties(EditField1415Old, EditField1415);
		}

		private void SetOldEditFieldProperties(TextBox old, TextBox reference)
		{
			old.ShowUnitText = reference.ShowUnitText;
			old.UnitText = reference.UnitText;
			old.DecimalPlaces = reference.DecimalPlaces;
			old.Minimum = reference.Minimum;
			old.Maximum = reference.Maximum;
			old.Top = reference.Top;
			old.BackColor = ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly;
		}

		private void SetOldEditFieldProperties(ComboBox old, ComboBox reference)
		{
			old.ShowUnitText = reference.ShowUnitText;
			old.UnitText = reference.UnitText;
			old.DataSource = new ArrayList(reference.DataSource as IList);
			old.DisplayMember = "Name";
			old.ValueMember = "Id";
			old.Top = reference.Top;
			old.BackColor = ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly;
			old.BackColorChanged += Old_BackColorChanged;
		}

		private void ControlModeChanged(object sender, EventArgs e)
		{
			ParameterHiding();
		}

		protected override void StateChanged(object sender, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.StateEventArg e)
		{
			if (!base.IsDisposed)
			{
				base.StateChanged(sender, e);
				MasterControlChanged(sender, new EventArgs());
			}
		}

		private void Old_BackColorChanged(object sender, EventArgs e)
		{
			if (sender is System.Windows.Forms.ComboBox && ((System.Windows.Forms.Control)sender).BackColor != ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly)
			{
				((System.Windows.Forms.Control)sender).BackColor = ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly;
			}
		}

		private void OnBackColorChanged(object sender, EventArgs e)
		{
		}

		private void SetOldValues()
		{
			buttonReset.Enabled = false;
			buttonReset1.Enabled = false;
			if (SettingsProvider.getSetting(EditField29120_0Old.Name) != null)
			{
				buttonReset.Enabled = true;
				buttonReset1.Enabled = true;
				EditField29120_0Old.Value = (decimal)SettingsProvider.getSetting(EditField29120_0Old.Name);
				stateDependendLayOut(visible: true);
			}
			else
			{
				stateDependendLayOut(visible: false);
			}
			UpdateOldValue();
		}

		private void UpdateOldValue()
		{
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29121_0Old).Name) != null)
			{
				EditField29121_0Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29121_0Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29110Old).Name) != null)
			{
				EditField29110Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29110Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField2533Old).Name) != null)
			{
				EditField2533Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField2533Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29111Old).Name) != null)
			{
				EditField29111Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29111Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29022Old).Name) != null)
			{
				EditField29022Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField29022Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1441Old).Name) != null)
			{
				EditField1441Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1441Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1414Old).Name) != null)
			{
				EditField1414Old.CheckState = (CheckState)SettingsProvider.getSetting(EditField1414Old.Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1415Old).Name) != null)
			{
				EditField1415Old.SelectedValue = SettingsProvider.getSetting(EditField1415Old.Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1417Old).Name) != null)
			{
				EditField1417Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1417Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1418Old).Name) != null)
			{
				EditField1418Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1418Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1419Old).Name) != null)
			{
				EditField1419Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1419Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1420Old).Name) != null)
			{
				EditField1420Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1420Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1656_0Old).Name) != null)
			{
				EditField1656_0Old.CheckState = (CheckState)SettingsProvider.getSetting(EditField1656_0Old.Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1658Old).Name) != null)
			{
				EditField1658Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1658Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1659Old).Name) != null)
			{
				EditField1659Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1659Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1656_1Old).Name) != null)
			{
				EditField1656_1Old.CheckState = (CheckState)SettingsProvider.getSetting(EditField1656_1Old.Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1663Old).Name) != null)
			{
				EditField1663Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1663Old).Name);
			}
			UpdateEditFieldValue();
		}

		private void UpdateEditFieldValue()
		{
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1664Old).Name) != null)
			{
				EditField1664Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1664Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1665Old).Name) != null)
			{
				EditField1665Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1665Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1666Old).Name) != null)
			{
				EditField1666Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1666Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1656_2Old).Name) != null)
			{
				EditField1656_2Old.CheckState = (CheckState)SettingsProvider.getSetting(EditField1656_2Old.Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1668Old).Name) != null)
			{
				EditField1668Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1668Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1669Old).Name) != null)
			{
				EditField1669Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1669Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1670Old).Name) != null)
			{
				EditField1670Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1670Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1671Old).Name) != null)
			{
				EditField1671Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1671Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1656_3Old).Name) != null)
			{
				EditField1656_3Old.CheckState = (CheckState)SettingsProvider.getSetting(EditField1656_3Old.Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1673Old).Name) != null)
			{
				EditField1673Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1673Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1674Old).Name) != null)
			{
				EditField1674Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1674Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1675Old).Name) != null)
			{
				EditField1675Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1675Old).Name);
			}
			if (SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1676Old).Name) != null)
			{
				EditField1676Old.Value = (decimal)SettingsProvider.getSetting(((System.Windows.Forms.Control)(object)EditField1676Old).Name);
			}
		}

		private void SaveCurrentToOldValues()
		{
			SuspendLayout();
			EditField29120_0Old.Value = EditField29120_0.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29120_0Old).Name, EditField29120_0.Value);
			SuspendLayout();
			EditField29110Old.Value = EditField29110.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29110Old).Name, EditField29110.Value);
			SuspendLayout();
			EditField2533Old.Value = EditField2533.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField2533Old).Name, EditField2533.Value);
			SuspendLayout();
			EditField29111Old.Value = EditField29111.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29111Old).Name, EditField29111.Value);
			EditField29121_0Old.Value = EditField29121_0.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29121_0Old).Name, EditField29121_0.Value);
			EditField1441Old.Value = EditField1441.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1441Old).Name, EditField1441.Value);
			EditField29022Old.Value = EditField29022.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29022Old).Name, EditField29022.Value);
			EditField1414Old.CheckState = EditField1414.CheckState;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1414Old).Name, EditField1414.CheckState);
			EditField1415Old.SelectedValue = EditField1415.SelectedValue;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1415Old).Name, EditField1415.SelectedValue);
			EditField1417Old.Value = EditField1417.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1417Old).Name, EditField1417.Value);
			EditField1418Old.Value = EditField1418.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1418Old).Name, EditField1418.Value);
			EditField1419Old.Value = EditField1419.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1419Old).Name, EditField1419.Value);
			EditField1420Old.Value = EditField1420.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1420Old).Name, EditField1420.Value);
			EditField1656_0Old.CheckState = EditField1656_0.CheckState;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_0Old).Name, EditField1656_0.CheckState);
			EditField1658Old.Value = EditField1658.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1658Old).Name, EditField1658.Value);
			EditField1659Old.Value = EditField1659.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1659Old).Name, EditField1659.Value);
			EditField1656_1Old.CheckState = EditField1656_1.CheckState;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_1Old).Name, EditField1656_1.CheckState);
			EditField1663Old.Value = EditField1663.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1663Old).Name, EditField1663.Value);
			EditField1664Old.Value = EditField1664.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1664Old).Name, EditField1664.Value);
			EditField1665Old.Value = EditField1665.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1665Old).Name, EditField1665.Value);
			EditField1666Old.Value = EditField1666.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1666Old).Name, EditField1666.Value);
			EditField1656_2Old.CheckState = EditField1656_2.CheckState;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_2Old).Name, EditField1656_2.CheckState);
			EditField1668Old.Value = EditField1668.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1668Old).Name, EditField1668.Value);
			EditField1669Old.Value = EditField1669.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1669Old).Name, EditField1669.Value);
			EditField1670Old.Value = EditField1670.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1670Old).Name, EditField1670.Value);
			EditField1671Old.Value = EditField1671.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1671Old).Name, EditField1671.Value);
			EditField1656_3Old.CheckState = EditField1656_3.CheckState;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_3Old).Name, EditField1656_3.CheckState);
			EditField1673Old.Value = EditField1673.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1673Old).Name, EditField1673.Value);
			EditField1674Old.Value = EditField1674.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1674Old).Name, EditField1674.Value);
			EditField1675Old.Value = EditField1675.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1675Old).Name, EditField1675.Value);
			EditField1676Old.Value = EditField1676.Value;
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1676Old).Name, EditField1676.Value);
			ResumeLayout(performLayout: true);
		}

		private void OnOfflineStateChanged(object sender, EventArgs e)
		{
			switch (m_ComparisonState.CompareState)
			{
			case CompareState.none:
				pictureBox1.Image = m_ComparestateNone;
				break;
			case CompareState.different:
				pictureBox1.Image = m_ComparestateDifferent;
				break;
			case CompareState.identical:
				pictureBox1.Image = m_ComparestateIdentical;
				break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_ComparestateNone.Dispose();
				m_ComparestateIdentical.Dispose();
				m_ComparestateDifferent.Dispose();
			}
			base.Dispose(disposing);
		}

		private void advancedCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (advancedCheckExcuteCtl.Checked)
			{
				if (!(bool)getPropertyAdapter("CyvetraV90_TriggerAutotuningExecutionSetting").PropertyValue)
				{
					getPropertyAdapter("CyvetraV90_TriggerAutotuningExecutionSetting").PropertyValue = true;
					panelAdvanced.Visible = true;
					buttonReset.Visible = false;
					((Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IPropertyViewUpdate)PropertyViewControlWrapper).UpdatePropertyView();
				}
			}
			else if ((bool)getPropertyAdapter("CyvetraV90_TriggerAutotuningExecutionSetting").PropertyValue)
			{
				getPropertyAdapter("CyvetraV90_TriggerAutotuningExecutionSetting").PropertyValue = false;
				panelAdvanced.Visible = false;
				buttonReset.Visible = true;
				((Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IPropertyViewUpdate)PropertyViewControlWrapper).UpdatePropertyView();
			}
		}

		private void buttonExecute_Click(object sender, EventArgs e)
		{
			if (Convert.ToUInt32(Symbols.getSymbol(2, 29027).CurrentValue) == 0)
			{
				new FeedbackAdapter(base.WorkingContext).ShowMessagebox("CyvetraV90.Messages", "Text_Optimization", "Text_ErrorAngleTooLow");
			}
			else if ((StateObserver.DriveState & Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.ReadyToRun) == Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions.DriveState.ReadyToRun)
			{
				new FeedbackAdapter(base.WorkingContext).ShowMessagebox("CyvetraV90.Messages", "Text_Optimization", "Text_ErrorDriveInRun");
			}
			else
			{
				buttonReset.Enabled = true;
				buttonReset1.Enabled = true;
				buttonExecute.Enabled = false;
				SaveCurrentToOldValues();
				List<string> list = new List<string>(1);
				list.Add("Optimization");
				CommandInterface.executeSequence(list, OptimizationFinished);
			}
		}

		private void OptimizationError()
		{
			ReadVariables();
			using (ErrorTuningDlg errorTuningDlg = new ErrorTuningDlg("Text_Optimization", "Text_ErrorTuning", "Text_ErrorTuningDetails", "Text_ErrorTuningBtnWarnings", IconsProvider.GetScaledIconForHDPI(Icons.ICO_PE_InfoError, "Icons.ICO_PE_InfoError").ToBitmap()))
			{
				errorTuningDlg.ShowDialog(base.TopLevelControl);
				if (errorTuningDlg.DialogResult == DialogResult.OK)
				{
					NameObjectCollection nameObjectCollection = new NameObjectCollection();
					nameObjectCollection["SectionName"] = "DiagCategoryDiagnostics.AlarmsMenu";
					nameObjectCollection["DoeStartCategory"] = "DiagCategoryDiagnostics.AlarmsMenu";
					StandardLocationNavigatorData standardLocationNavigatorData = new StandardLocationNavigatorData();
					standardLocationNavigatorData.CommandId = "BasicsBrowsing.PnvStarterObjectDiagnosticsEditor";
					standardLocationNavigatorData.CommandObjects = new List<object>
					{
						((base.RightConfigObject != null) ? base.RightConfigObject.CoreObject : base.ConfigObject.CoreObject)
					};
					standardLocationNavigatorData.CommandArguments = nameObjectCollection;
					StandardLocationNavigator.Create(standardLocationNavigatorData).Goto(base.WorkingContext);
				}
			}
			stateDependendLayOut(visible: true);
		}

		protected override void MasterControlChanged(object sender, EventArgs e)
		{
			if (!base.IsDisposed)
			{
				if (!base.MastercontrolController.IsRunning)
				{
					buttonExecute.Enabled = false;
					EmptyOldValues();
				}
				else
				{
					buttonExecute.Enabled = true;
				}
			}
		}

		private void OptimizationFinished(object sender, Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.CommandEventArg e)
		{
			FeedbackAdapter feedbackAdapter = new FeedbackAdapter(base.WorkingContext);
			buttonExecute.Enabled = true;
			base.Focus();
			if (e.Message == "OK")
			{
				ReadVariables();
				stateDependendLayOut(visible: true);
			}
			else if (e.Message == "Cancel")
			{
				ReadVariables();
				stateDependendLayOut(visible: true);
			}
			else if (e.Message == "Error")
			{
				if (e != null && e.Symbol != null && e.Symbol.ParameterNumber == 46)
				{
					feedbackAdapter.ShowMessagebox("CyvetraV90.Messages", "Text_OptimizeStart", "Text_ErrorSafetyOptimization");
				}
				else if (e.Errorcode != -1)
				{
					OptimizationError();
				}
			}
			else if (e.Message == "ABORT")
			{
				ReadVariables();
				stateDependendLayOut(visible: true);
			}
		}

		private void buttonReset1_Click(object sender, EventArgs e)
		{
			buttonReset.Enabled = false;
			buttonReset1.Enabled = false;
			ResetToOldValues();
			EmptyOldValues();
		}

		private void ResetToOldValues()
		{
			List<Symbol> list = new List<Symbol>();
			Symbol symbol = Symbols.getSymbol(2, 29120);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField29120_0Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 29110);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField29110Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 2533);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField2533Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 29111);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField29111Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 29121);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField29121_0Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1441);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1441Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 29022);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField29022Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1414);
			symbol.CurrentValue = SymbolDescription.setBit(Symbols.getSymbol(2, 1414).CurrentValue, 0, EditField1414Old.Checked);
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1415);
			symbol.CurrentValue = EditField1415Old.SelectedValue;
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1417);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1417Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1418);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1418Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1419);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1419Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1420);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1420Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1656);
			symbol.CurrentValue = SymbolDescription.setBit(Symbols.getSymbol(2, 1656).CurrentValue, 0, EditField1656_0Old.Checked);
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1658);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1658Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1659);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1659Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1656);
			symbol.CurrentValue = SymbolDescription.setBit(Symbols.getSymbol(2, 1656).CurrentValue, 1, EditField1656_1Old.Checked);
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1663);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1663Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1664);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1664Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1665);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1665Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1666);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1666Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1656);
			symbol.CurrentValue = SymbolDescription.setBit(Symbols.getSymbol(2, 1656).CurrentValue, 2, EditField1656_2Old.Checked);
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1668);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1668Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1669);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1669Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1670);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1670Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1671);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1671Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1656);
			symbol.CurrentValue = SymbolDescription.setBit(Symbols.getSymbol(2, 1656).CurrentValue, 3, EditField1656_3Old.Checked);
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1673);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1673Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1674);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1674Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1675);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1675Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			symbol = Symbols.getSymbol(2, 1676);
			symbol.CurrentValue = SymbolDescription.ConvertTo(symbol.DataType, EditField1676Old.Value.ToString(CultureInfo.InvariantCulture));
			list.Add(symbol);
			SymbolWriter.WriteSync(list);
		}

		private void EmptyOldValues()
		{
			EditField29120_0Old.Value = Convert.ToDecimal(null);
			EditField29110Old.Value = Convert.ToDecimal(null);
			EditField2533Old.Value = Convert.ToDecimal(null);
			EditField29111Old.Value = Convert.ToDecimal(null);
			EditField29121_0Old.Value = Convert.ToDecimal(null);
			EditField1441Old.Value = Convert.ToDecimal(null);
			EditField29022Old.Value = Convert.ToDecimal(null);
			EditField1414Old.CheckState = CheckState.Unchecked;
			EditField1417Old.Value = Convert.ToDecimal(null);
			EditField1418Old.Value = Convert.ToDecimal(null);
			EditField1419Old.Value = Convert.ToDecimal(null);
			EditField1420Old.Value = Convert.ToDecimal(null);
			EditField1656_0Old.CheckState = CheckState.Unchecked;
			EditField1658Old.Value = Convert.ToDecimal(null);
			EditField1659Old.Value = Convert.ToDecimal(null);
			EditField1656_1Old.CheckState = CheckState.Unchecked;
			EditField1663Old.Value = Convert.ToDecimal(null);
			EditField1664Old.Value = Convert.ToDecimal(null);
			EditField1665Old.Value = Convert.ToDecimal(null);
			EditField1666Old.Value = Convert.ToDecimal(null);
			EditField1656_2Old.CheckState = CheckState.Unchecked;
			EditField1668Old.Value = Convert.ToDecimal(null);
			EditField1669Old.Value = Convert.ToDecimal(null);
			EditField1670Old.Value = Convert.ToDecimal(null);
			EditField1671Old.Value = Convert.ToDecimal(null);
			EditField1656_3Old.CheckState = CheckState.Unchecked;
			EditField1673Old.Value = Convert.ToDecimal(null);
			EditField1674Old.Value = Convert.ToDecimal(null);
			EditField1675Old.Value = Convert.ToDecimal(null);
			EditField1676Old.Value = Convert.ToDecimal(null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29120_0Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29110Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField2533Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29111Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29121_0Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1441Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField29022Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1414Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1415Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1417Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1418Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1419Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1420Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_0Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1658Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1659Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_1Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1663Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1664Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1665Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1666Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_2Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1668Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1669Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1670Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1671Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1656_3Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1673Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1674Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1675Old).Name, null);
			SettingsProvider.setSetting(((System.Windows.Forms.Control)(object)EditField1676Old).Name, null);
			stateDependendLayOut(visible: false);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutotuningExecutionCtl));
			this.buttonReset1 = new Siemens.Automation.UI.Controls.Button();
			this.panelAdvanced = new Siemens.Automation.UI.Controls.Panel();
			this.EditField1656_3Old = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1656_3 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1656_2Old = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1656_2 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1656_1Old = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1656_1 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1414Old = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1414 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1415Old = new Siemens.Automation.UI.Controls.ComboBox();
			this.EditField1415 = new Siemens.Automation.UI.Controls.ComboBox();
			this.EditField1676Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField29110Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField2533Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField29111Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField29110 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField2533 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField29111 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29110 = new Siemens.Automation.UI.Controls.Label();
			this.Label2533 = new Siemens.Automation.UI.Controls.Label();
			this.Label29111 = new Siemens.Automation.UI.Controls.Label();
			this.EditField1675Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1673Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1671Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1670Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1669Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1668Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1666Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1665Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1664Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1663Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1441Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1420Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1419Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1418Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1417Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1676 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1675 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1674 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1673 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1671 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1670 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1669 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1668 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1666 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1665 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1664 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1663 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1441 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1420 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1419 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1418 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1417 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label1676 = new Siemens.Automation.UI.Controls.Label();
			this.Label1675 = new Siemens.Automation.UI.Controls.Label();
			this.Label1674 = new Siemens.Automation.UI.Controls.Label();
			this.Label1671 = new Siemens.Automation.UI.Controls.Label();
			this.Label1673 = new Siemens.Automation.UI.Controls.Label();
			this.Label1670 = new Siemens.Automation.UI.Controls.Label();
			this.Label1669 = new Siemens.Automation.UI.Controls.Label();
			this.Label1665 = new Siemens.Automation.UI.Controls.Label();
			this.Label1666 = new Siemens.Automation.UI.Controls.Label();
			this.Label1664 = new Siemens.Automation.UI.Controls.Label();
			this.Label1663 = new Siemens.Automation.UI.Controls.Label();
			this.Label1668 = new Siemens.Automation.UI.Controls.Label();
			this.Label1441 = new Siemens.Automation.UI.Controls.Label();
			this.Label1420 = new Siemens.Automation.UI.Controls.Label();
			this.Label1418 = new Siemens.Automation.UI.Controls.Label();
			this.Label1419 = new Siemens.Automation.UI.Controls.Label();
			this.Label1417 = new Siemens.Automation.UI.Controls.Label();
			this.Label1415 = new Siemens.Automation.UI.Controls.Label();
			this.EditField1674Old = new Siemens.Automation.UI.Controls.TextBox();
			this.advancedCheckExcuteCtl = new Siemens.Automation.UI.Controls.CheckBox();
			this.LabelOldValue = new Siemens.Automation.UI.Controls.Label();
			this.LabelNewValue = new Siemens.Automation.UI.Controls.Label();
			this.EditField29022Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField29121_0Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField29120_0Old = new Siemens.Automation.UI.Controls.TextBox();
			this.buttonReset = new Siemens.Automation.UI.Controls.Button();
			this.EditField29022 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29022 = new Siemens.Automation.UI.Controls.Label();
			this.EditField29121_0 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29121_0 = new Siemens.Automation.UI.Controls.Label();
			this.EditField29120_0 = new Siemens.Automation.UI.Controls.TextBox();
			this.Label29120_0 = new Siemens.Automation.UI.Controls.Label();
			this.buttonExecute = new Siemens.Automation.UI.Controls.Button();
			this.pictureBox1 = new Siemens.Automation.UI.Controls.PictureBox();
			this.EditField1656_0Old = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1656_0 = new Siemens.Automation.UI.Controls.CheckBox();
			this.EditField1658 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1659 = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1658Old = new Siemens.Automation.UI.Controls.TextBox();
			this.EditField1659Old = new Siemens.Automation.UI.Controls.TextBox();
			this.Label1658 = new Siemens.Automation.UI.Controls.Label();
			this.Label1659 = new Siemens.Automation.UI.Controls.Label();
			this.panelAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.EditField1658).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29110).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField2533).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29111).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29110Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField2533Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29111Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1659).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1658Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1659Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1676Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1675Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1673Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1671Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1670Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1669Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1668Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1666Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1665Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1664Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1663Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1441Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1420Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1419Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1418Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1417Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1676).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1675).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1674).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1673).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1671).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1670).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1669).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1668).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1666).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1665).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1664).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1663).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1441).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1420).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1419).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1418).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1417).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1674Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29022Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29121_0Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29120_0Old).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29022).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29121_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29120_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();
			this.buttonReset1.Enabled = false;
			this.buttonReset1.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset1.IconDisabled")));
			this.buttonReset1.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset1.IconDown")));
			this.buttonReset1.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset1.IconNormal")));
			this.buttonReset1.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset1.IconOver")));
			this.buttonReset1.Location = new System.Drawing.Point(380, 854);
			this.buttonReset1.Name = "buttonReset1";
			this.buttonReset1.Size = new System.Drawing.Size(297, 20);
			this.buttonReset1.Text = "Zurücksetzen";
			this.buttonReset1.UseVisualStyleBackColor = true;
			this.panelAdvanced.AutoScroll = true;
			this.panelAdvanced.Controls.Add(this.EditField1656_0Old);
			this.panelAdvanced.Controls.Add(this.EditField1656_0);
			this.panelAdvanced.Controls.Add(this.EditField1658);
			this.panelAdvanced.Controls.Add(this.EditField1659);
			this.panelAdvanced.Controls.Add(this.EditField1658Old);
			this.panelAdvanced.Controls.Add(this.EditField1659Old);
			this.panelAdvanced.Controls.Add(this.Label1658);
			this.panelAdvanced.Controls.Add(this.Label1659);
			this.panelAdvanced.Controls.Add(this.EditField1656_3Old);
			this.panelAdvanced.Controls.Add(this.EditField1656_3);
			this.panelAdvanced.Controls.Add(this.EditField1656_2Old);
			this.panelAdvanced.Controls.Add(this.EditField1656_2);
			this.panelAdvanced.Controls.Add(this.EditField1656_1Old);
			this.panelAdvanced.Controls.Add(this.EditField1656_1);
			this.panelAdvanced.Controls.Add(this.EditField1414Old);
			this.panelAdvanced.Controls.Add(this.EditField1414);
			this.panelAdvanced.Controls.Add(this.EditField1415Old);
			this.panelAdvanced.Controls.Add(this.EditField1415);
			this.panelAdvanced.Controls.Add(this.EditField1676Old);
			this.panelAdvanced.Controls.Add(this.EditField1675Old);
			this.panelAdvanced.Controls.Add(this.EditField1673Old);
			this.panelAdvanced.Controls.Add(this.EditField1674Old);
			this.panelAdvanced.Controls.Add(this.EditField1671Old);
			this.panelAdvanced.Controls.Add(this.EditField1670Old);
			this.panelAdvanced.Controls.Add(this.EditField1669Old);
			this.panelAdvanced.Controls.Add(this.EditField1668Old);
			this.panelAdvanced.Controls.Add(this.EditField1666Old);
			this.panelAdvanced.Controls.Add(this.EditField1665Old);
			this.panelAdvanced.Controls.Add(this.EditField1664Old);
			this.panelAdvanced.Controls.Add(this.EditField1663Old);
			this.panelAdvanced.Controls.Add(this.EditField1420Old);
			this.panelAdvanced.Controls.Add(this.EditField1419Old);
			this.panelAdvanced.Controls.Add(this.EditField1418Old);
			this.panelAdvanced.Controls.Add(this.EditField1417Old);
			this.panelAdvanced.Controls.Add(this.EditField1676);
			this.panelAdvanced.Controls.Add(this.EditField1675);
			this.panelAdvanced.Controls.Add(this.EditField1674);
			this.panelAdvanced.Controls.Add(this.EditField1673);
			this.panelAdvanced.Controls.Add(this.EditField1671);
			this.panelAdvanced.Controls.Add(this.EditField1670);
			this.panelAdvanced.Controls.Add(this.EditField1669);
			this.panelAdvanced.Controls.Add(this.EditField1668);
			this.panelAdvanced.Controls.Add(this.EditField1666);
			this.panelAdvanced.Controls.Add(this.EditField1665);
			this.panelAdvanced.Controls.Add(this.EditField1664);
			this.panelAdvanced.Controls.Add(this.EditField1663);
			this.panelAdvanced.Controls.Add(this.EditField1420);
			this.panelAdvanced.Controls.Add(this.EditField1419);
			this.panelAdvanced.Controls.Add(this.EditField1418);
			this.panelAdvanced.Controls.Add(this.EditField1417);
			this.panelAdvanced.Controls.Add(this.Label1676);
			this.panelAdvanced.Controls.Add(this.Label1675);
			this.panelAdvanced.Controls.Add(this.Label1674);
			this.panelAdvanced.Controls.Add(this.Label1671);
			this.panelAdvanced.Controls.Add(this.Label1673);
			this.panelAdvanced.Controls.Add(this.Label1670);
			this.panelAdvanced.Controls.Add(this.Label1669);
			this.panelAdvanced.Controls.Add(this.Label1665);
			this.panelAdvanced.Controls.Add(this.Label1666);
			this.panelAdvanced.Controls.Add(this.Label1664);
			this.panelAdvanced.Controls.Add(this.Label1663);
			this.panelAdvanced.Controls.Add(this.Label1668);
			this.panelAdvanced.Controls.Add(this.Label1441);
			this.panelAdvanced.Controls.Add(this.Label1420);
			this.panelAdvanced.Controls.Add(this.Label1418);
			this.panelAdvanced.Controls.Add(this.Label1419);
			this.panelAdvanced.Controls.Add(this.Label1417);
			this.panelAdvanced.Controls.Add(this.Label1415);
			this.panelAdvanced.Location = new System.Drawing.Point(45, 300);
			this.panelAdvanced.Name = "panelAdvanced";
			this.panelAdvanced.Size = new System.Drawing.Size(698, 560);
			this.buttonExecute.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonExecute.IconDisabled")));
			this.buttonExecute.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonExecute.IconDown")));
			this.buttonExecute.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonExecute.IconNormal")));
			this.buttonExecute.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonExecute.IconOver")));
			this.buttonExecute.Location = new System.Drawing.Point(0, 0);
			this.buttonExecute.Name = "buttonExecute";
			this.buttonExecute.Size = new System.Drawing.Size(216, 20);
			this.buttonExecute.Text = "Optimierung starten...";
			this.buttonExecute.UseVisualStyleBackColor = true;
			this.buttonExecute.Click += new System.EventHandler(this.buttonExecute_Click);
			this.LabelOldValue.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.LabelOldValue.Location = new System.Drawing.Point(561, 32);
			this.LabelOldValue.Name = "LabelOldValue";
			this.LabelOldValue.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.LabelOldValue.Size = new System.Drawing.Size(121, 18);
			this.LabelOldValue.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.LabelOldValue.Text = "LabelOldValue";
			this.LabelNewValue.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.LabelNewValue.Location = new System.Drawing.Point(385, 32);
			this.LabelNewValue.Name = "LabelNewValue";
			this.LabelNewValue.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.LabelNewValue.Size = new System.Drawing.Size(121, 18);
			this.LabelNewValue.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.LabelNewValue.Text = "LabelNewValue";
			this.Label29120_0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29120_0.Location = new System.Drawing.Point(25, 54);
			this.Label29120_0.Name = "Label29120_0";
			this.Label29120_0.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label29120_0.Size = new System.Drawing.Size(350, 18);
			this.Label29120_0.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label29120_0.Text = "Label29120_0";
			this.Label29120_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField29120_0.Location = new System.Drawing.Point(380, 54);
			this.EditField29120_0.Name = "EditField29120_0";
			this.EditField29120_0.ShouldValidateValue = true;
			this.EditField29120_0.Size = new System.Drawing.Size(126, 18);
			this.EditField29120_0.Text = "";
			this.EditField29120_0Old.Location = new System.Drawing.Point(556, 54);
			this.EditField29120_0Old.Name = "EditField29120_0Old";
			this.EditField29120_0Old.ReadOnly = true;
			this.EditField29120_0Old.ShouldValidateValue = true;
			this.EditField29120_0Old.Size = new System.Drawing.Size(126, 18);
			this.EditField29120_0Old.Text = "";
			this.Label29121_0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29121_0.Location = new System.Drawing.Point(25, 76);
			this.Label29121_0.Name = "Label29121_0";
			this.Label29121_0.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label29121_0.Size = new System.Drawing.Size(350, 18);
			this.Label29121_0.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label29121_0.Text = "label2";
			this.Label29121_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField29121_0.Location = new System.Drawing.Point(380, 76);
			this.EditField29121_0.Name = "EditField29121_0";
			this.EditField29121_0.ShouldValidateValue = true;
			this.EditField29121_0.Size = new System.Drawing.Size(126, 18);
			this.EditField29121_0.Text = "";
			this.EditField29121_0Old.Location = new System.Drawing.Point(556, 76);
			this.EditField29121_0Old.Name = "EditField29121_0Old";
			this.EditField29121_0Old.ReadOnly = true;
			this.EditField29121_0Old.ShouldValidateValue = true;
			this.EditField29121_0Old.Size = new System.Drawing.Size(126, 18);
			this.EditField29121_0Old.Text = "";
			this.Label1441.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1441.Location = new System.Drawing.Point(25, 99);
			this.Label1441.Name = "Label1441";
			this.Label1441.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1441.Size = new System.Drawing.Size(350, 18);
			this.Label1441.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1441.Text = "Label1441";
			this.Label1441.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1441.Location = new System.Drawing.Point(380, 99);
			this.EditField1441.Name = "EditField1441";
			this.EditField1441.ShouldValidateValue = true;
			this.EditField1441.Size = new System.Drawing.Size(126, 18);
			this.EditField1441.Text = "";
			this.EditField1441Old.Location = new System.Drawing.Point(556, 99);
			this.EditField1441Old.Name = "EditField1441Old";
			this.EditField1441Old.ReadOnly = true;
			this.EditField1441Old.ShouldValidateValue = true;
			this.EditField1441Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1441Old.Text = "";
			this.Label29022.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29022.Location = new System.Drawing.Point(0, 121);
			this.Label29022.Name = "Label29022";
			this.Label29022.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label29022.Size = new System.Drawing.Size(375, 18);
			this.Label29022.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label29022.Text = "Label29022";
			this.Label29022.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField29022.Location = new System.Drawing.Point(380, 121);
			this.EditField29022.Name = "EditField29022";
			this.EditField29022.ShouldValidateValue = true;
			this.EditField29022.Size = new System.Drawing.Size(126, 18);
			this.EditField29022.Text = "";
			this.EditField29022Old.Location = new System.Drawing.Point(556, 121);
			this.EditField29022Old.Name = "EditField29022Old";
			this.EditField29022Old.ReadOnly = true;
			this.EditField29022Old.ShouldValidateValue = true;
			this.EditField29022Old.Size = new System.Drawing.Size(126, 18);
			this.EditField29022Old.Text = "";
			this.Label29110.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29110.Location = new System.Drawing.Point(25, 144);
			this.Label29110.Name = "Label29110";
			this.Label29110.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label29110.Size = new System.Drawing.Size(350, 18);
			this.Label29110.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label29110.Text = "Label29110";
			this.Label29110.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField29110.Location = new System.Drawing.Point(380, 144);
			this.EditField29110.Name = "EditField29110";
			this.EditField29110.ShouldValidateValue = true;
			this.EditField29110.Size = new System.Drawing.Size(126, 18);
			this.EditField29110.Text = "";
			this.EditField29110Old.Location = new System.Drawing.Point(556, 144);
			this.EditField29110Old.Name = "EditField29110Old";
			this.EditField29110Old.ReadOnly = true;
			this.EditField29110Old.ShouldValidateValue = true;
			this.EditField29110Old.Size = new System.Drawing.Size(126, 18);
			this.EditField29110Old.Text = "";
			this.Label29111.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label29111.Location = new System.Drawing.Point(25, 190);
			this.Label29111.Name = "Label29111";
			this.Label29111.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label29111.Size = new System.Drawing.Size(350, 18);
			this.Label29111.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label29111.Text = "Label29111";
			this.Label29111.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField29111.Location = new System.Drawing.Point(380, 190);
			this.EditField29111.Name = "EditField29111";
			this.EditField29111.ShouldValidateValue = true;
			this.EditField29111.Size = new System.Drawing.Size(126, 18);
			this.EditField29111.Text = "";
			this.EditField29111Old.Location = new System.Drawing.Point(556, 190);
			this.EditField29111Old.Name = "EditField29111Old";
			this.EditField29111Old.ReadOnly = true;
			this.EditField29111Old.ShouldValidateValue = true;
			this.EditField29111Old.Size = new System.Drawing.Size(126, 18);
			this.EditField29111Old.Text = "";
			this.Label2533.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label2533.Location = new System.Drawing.Point(15, 167);
			this.Label2533.Name = "Label2533";
			this.Label2533.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label2533.Size = new System.Drawing.Size(360, 18);
			this.Label2533.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label2533.Text = "Label2533";
			this.Label2533.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField2533.Location = new System.Drawing.Point(380, 167);
			this.EditField2533.Name = "EditField2533";
			this.EditField2533.ShouldValidateValue = true;
			this.EditField2533.Size = new System.Drawing.Size(126, 18);
			this.EditField2533.Text = "";
			this.EditField2533Old.Location = new System.Drawing.Point(556, 167);
			this.EditField2533Old.Name = "EditField2533Old";
			this.EditField2533Old.ReadOnly = true;
			this.EditField2533Old.ShouldValidateValue = true;
			this.EditField2533Old.Size = new System.Drawing.Size(126, 18);
			this.EditField2533Old.Text = "";
			this.buttonReset.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset.IconDisabled")));
			this.buttonReset.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset.IconDown")));
			this.buttonReset.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset.IconNormal")));
			this.buttonReset.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset.IconOver")));
			this.buttonReset.Location = new System.Drawing.Point(380, 230);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(297, 20);
			this.buttonReset.Text = "Zurücksetzen";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.advancedCheckExcuteCtl.AreaRectangle = new System.Drawing.Rectangle(0, 0, 256, 18);
			this.advancedCheckExcuteCtl.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.advancedCheckExcuteCtl.Location = new System.Drawing.Point(0, 280);
			this.advancedCheckExcuteCtl.Name = "executionAdvancedCheck";
			this.advancedCheckExcuteCtl.ReadOnly = false;
			this.advancedCheckExcuteCtl.Size = new System.Drawing.Size(238, 18);
			this.advancedCheckExcuteCtl.Text = "executionAdvancedCheck";
			this.advancedCheckExcuteCtl.TabStop = true;
			this.pictureBox1.ControlToolTipSupport = null;
			this.pictureBox1.Location = new System.Drawing.Point(0, 280);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			int num = 0;
			this.EditField1414.AreaRectangle = new System.Drawing.Rectangle(0, 0, 121, 18);
			this.EditField1414.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1414.Location = new System.Drawing.Point(335, num);
			this.EditField1414.Name = "EditField1414";
			this.EditField1414.ReadOnly = false;
			this.EditField1414.Size = new System.Drawing.Size(170, 18);
			this.EditField1414.Text = "EditField1414";
			this.EditField1414.TabStop = true;
			this.EditField1414Old.AreaRectangle = new System.Drawing.Rectangle(0, 0, 18, 18);
			this.EditField1414Old.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1414Old.Location = new System.Drawing.Point(511, num);
			this.EditField1414Old.Name = "EditField1414Old";
			this.EditField1414Old.ReadOnly = true;
			this.EditField1414Old.Size = new System.Drawing.Size(18, 18);
			this.EditField1414Old.TabStop = true;
			num += 22;
			this.Label1415.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1415.Location = new System.Drawing.Point(3, num);
			this.Label1415.Name = "Label1415";
			this.Label1415.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1415.Size = new System.Drawing.Size(326, 18);
			this.Label1415.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1415.Text = "Label1415";
			this.Label1415.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1415.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.ItemWidth;
			this.EditField1415.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.EditField1415.DisplayContextMenu = true;
			this.EditField1415.FormattingEnabled = true;
			this.EditField1415.ImageList = null;
			this.EditField1415.ItemHeight = 9;
			this.EditField1415.Location = new System.Drawing.Point(335, num);
			this.EditField1415.MaxDropDownItems = 12;
			this.EditField1415.MouseHover = false;
			this.EditField1415.MultiLanguageText = null;
			this.EditField1415.Name = "EditField1415";
			this.EditField1415.PromptText = null;
			this.EditField1415.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("EditField1415.SeparatorsList")));
			this.EditField1415.ShowPromptText = false;
			this.EditField1415.ShowUnitText = false;
			this.EditField1415.Size = new System.Drawing.Size(126, 18);
			this.EditField1415.UnitText = null;
			this.EditField1415Old.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.ItemWidth;
			this.EditField1415Old.DisplayContextMenu = true;
			this.EditField1415Old.FormattingEnabled = true;
			this.EditField1415Old.ImageList = null;
			this.EditField1415Old.ItemHeight = 9;
			this.EditField1415Old.Location = new System.Drawing.Point(511, num);
			this.EditField1415Old.MaxDropDownItems = 12;
			this.EditField1415Old.MouseHover = false;
			this.EditField1415Old.MultiLanguageText = null;
			this.EditField1415Old.Name = "EditField1415Old";
			this.EditField1415Old.PromptText = null;
			this.EditField1415Old.ReadOnly = true;
			this.EditField1415Old.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("EditField1415Old.SeparatorsList")));
			this.EditField1415Old.ShowPromptText = false;
			this.EditField1415Old.ShowUnitText = false;
			this.EditField1415Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1415Old.UnitText = null;
			num += 22;
			this.Label1417.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1417.Location = new System.Drawing.Point(3, num);
			this.Label1417.Name = "Label1417";
			this.Label1417.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1417.Size = new System.Drawing.Size(326, 18);
			this.Label1417.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1417.Text = "Label1417";
			this.Label1417.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1417.Location = new System.Drawing.Point(335, num);
			this.EditField1417.Name = "EditField1417";
			this.EditField1417.ShouldValidateValue = true;
			this.EditField1417.Size = new System.Drawing.Size(126, 18);
			this.EditField1417.Text = "";
			this.EditField1417Old.Location = new System.Drawing.Point(511, num);
			this.EditField1417Old.Name = "EditField1417Old";
			this.EditField1417Old.ReadOnly = true;
			this.EditField1417Old.ShouldValidateValue = true;
			this.EditField1417Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1417Old.Text = "";
			num += 22;
			this.Label1418.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1418.Location = new System.Drawing.Point(3, num);
			this.Label1418.Name = "Label1418";
			this.Label1418.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1418.Size = new System.Drawing.Size(326, 18);
			this.Label1418.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1418.Text = "Label1418";
			this.Label1418.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1418.Location = new System.Drawing.Point(335, num);
			this.EditField1418.Name = "EditField1418";
			this.EditField1418.ShouldValidateValue = true;
			this.EditField1418.Size = new System.Drawing.Size(126, 18);
			this.EditField1418.Text = "";
			this.EditField1418Old.Location = new System.Drawing.Point(511, num);
			this.EditField1418Old.Name = "EditField1418Old";
			this.EditField1418Old.ReadOnly = true;
			this.EditField1418Old.ShouldValidateValue = true;
			this.EditField1418Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1418Old.Text = "";
			num += 22;
			this.Label1419.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1419.Location = new System.Drawing.Point(3, num);
			this.Label1419.Name = "Label1419";
			this.Label1419.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1419.Size = new System.Drawing.Size(326, 18);
			this.Label1419.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1419.Text = "Label1419";
			this.Label1419.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1419.Location = new System.Drawing.Point(335, num);
			this.EditField1419.Name = "EditField1419";
			this.EditField1419.ShouldValidateValue = true;
			this.EditField1419.Size = new System.Drawing.Size(126, 18);
			this.EditField1419.Text = "";
			this.EditField1419Old.Location = new System.Drawing.Point(511, num);
			this.EditField1419Old.Name = "EditField1419Old";
			this.EditField1419Old.ReadOnly = true;
			this.EditField1419Old.ShouldValidateValue = true;
			this.EditField1419Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1419Old.Text = "";
			num += 22;
			this.Label1420.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1420.Location = new System.Drawing.Point(3, num);
			this.Label1420.Name = "Label1420";
			this.Label1420.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1420.Size = new System.Drawing.Size(326, 18);
			this.Label1420.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1420.Text = "Label1420";
			this.Label1420.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1420.Location = new System.Drawing.Point(335, num);
			this.EditField1420.Name = "EditField1420";
			this.EditField1420.ShouldValidateValue = true;
			this.EditField1420.Size = new System.Drawing.Size(126, 18);
			this.EditField1420.Text = "";
			this.EditField1420Old.Location = new System.Drawing.Point(511, num);
			this.EditField1420Old.Name = "EditField1420Old";
			this.EditField1420Old.ReadOnly = true;
			this.EditField1420Old.ShouldValidateValue = true;
			this.EditField1420Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1420Old.Text = "";
			num += 22;
			this.EditField1656_0.AreaRectangle = new System.Drawing.Rectangle(0, 0, 121, 18);
			this.EditField1656_0.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_0.Location = new System.Drawing.Point(335, num);
			this.EditField1656_0.Name = "EditField1656_0";
			this.EditField1656_0.ReadOnly = false;
			this.EditField1656_0.Size = new System.Drawing.Size(170, 18);
			this.EditField1656_0.Text = this.EditField1656_1.Name;
			this.EditField1656_0Old.AreaRectangle = new System.Drawing.Rectangle(0, 0, 18, 18);
			this.EditField1656_0Old.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_0Old.Location = new System.Drawing.Point(511, num);
			this.EditField1656_0Old.Name = "EditField1656_0Old";
			this.EditField1656_0Old.ReadOnly = true;
			this.EditField1656_0Old.Size = new System.Drawing.Size(18, 18);
			num += 22;
			this.Label1658.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1658.Location = new System.Drawing.Point(3, num);
			this.Label1658.Name = "Label1658";
			this.Label1658.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1658.Size = new System.Drawing.Size(326, 18);
			this.Label1658.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1658.Text = "Label1658";
			this.Label1658.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1658.Location = new System.Drawing.Point(335, num);
			this.EditField1658.Name = "EditField1658";
			this.EditField1658.ShouldValidateValue = true;
			this.EditField1658.Size = new System.Drawing.Size(126, 18);
			this.EditField1658.Text = "";
			this.EditField1658Old.Location = new System.Drawing.Point(511, num);
			this.EditField1658Old.Name = "EditField1658Old";
			this.EditField1658Old.ReadOnly = true;
			this.EditField1658Old.ShouldValidateValue = true;
			this.EditField1658Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1658Old.Text = "";
			num += 22;
			this.Label1659.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1659.Location = new System.Drawing.Point(3, num);
			this.Label1659.Name = "Label1659";
			this.Label1659.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1659.Size = new System.Drawing.Size(326, 18);
			this.Label1659.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1659.Text = "Label1659";
			this.Label1659.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1659.Location = new System.Drawing.Point(335, num);
			this.EditField1659.Name = "EditField1659";
			this.EditField1659.ShouldValidateValue = true;
			this.EditField1659.Size = new System.Drawing.Size(126, 18);
			this.EditField1659.Text = "";
			this.EditField1659Old.Location = new System.Drawing.Point(511, num);
			this.EditField1659Old.Name = "EditField1659Old";
			this.EditField1659Old.ReadOnly = true;
			this.EditField1659Old.ShouldValidateValue = true;
			this.EditField1659Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1659Old.Text = "";
			num += 22;
			this.EditField1656_1.AreaRectangle = new System.Drawing.Rectangle(0, 0, 121, 18);
			this.EditField1656_1.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_1.Location = new System.Drawing.Point(335, num);
			this.EditField1656_1.Name = "EditField1656_1";
			this.EditField1656_1.ReadOnly = false;
			this.EditField1656_1.Size = new System.Drawing.Size(170, 18);
			this.EditField1656_1.Text = "EditField1656_1";
			this.EditField1656_1Old.AreaRectangle = new System.Drawing.Rectangle(0, 0, 18, 18);
			this.EditField1656_1Old.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_1Old.Location = new System.Drawing.Point(511, num);
			this.EditField1656_1Old.Name = "EditField1656_1Old";
			this.EditField1656_1Old.ReadOnly = true;
			this.EditField1656_1Old.Size = new System.Drawing.Size(18, 18);
			num += 22;
			this.Label1663.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1663.Location = new System.Drawing.Point(3, num);
			this.Label1663.Name = "Label1663";
			this.Label1663.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1663.Size = new System.Drawing.Size(326, 18);
			this.Label1663.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1663.Text = "Label1663";
			this.Label1663.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1663.Location = new System.Drawing.Point(335, num);
			this.EditField1663.Name = "EditField1663";
			this.EditField1663.ShouldValidateValue = true;
			this.EditField1663.Size = new System.Drawing.Size(126, 18);
			this.EditField1663.Text = "";
			this.EditField1663Old.Location = new System.Drawing.Point(511, num);
			this.EditField1663Old.Name = "EditField1663Old";
			this.EditField1663Old.ReadOnly = true;
			this.EditField1663Old.ShouldValidateValue = true;
			this.EditField1663Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1663Old.Text = "";
			num += 22;
			this.Label1664.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1664.Location = new System.Drawing.Point(3, num);
			this.Label1664.Name = "Label1664";
			this.Label1664.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1664.Size = new System.Drawing.Size(326, 18);
			this.Label1664.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1664.Text = "Label1664";
			this.Label1664.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1664.Location = new System.Drawing.Point(335, num);
			this.EditField1664.Name = "EditField1664";
			this.EditField1664.ShouldValidateValue = true;
			this.EditField1664.Size = new System.Drawing.Size(126, 18);
			this.EditField1664.Text = "";
			this.EditField1664Old.Location = new System.Drawing.Point(511, num);
			this.EditField1664Old.Name = "EditField1664Old";
			this.EditField1664Old.ReadOnly = true;
			this.EditField1664Old.ShouldValidateValue = true;
			this.EditField1664Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1664Old.Text = "";
			num += 22;
			this.Label1665.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1665.Location = new System.Drawing.Point(3, num);
			this.Label1665.Name = "Label1665";
			this.Label1665.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1665.Size = new System.Drawing.Size(326, 18);
			this.Label1665.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1665.Text = "Label1665";
			this.Label1665.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1665.Location = new System.Drawing.Point(335, num);
			this.EditField1665.Name = "EditField1665";
			this.EditField1665.ShouldValidateValue = true;
			this.EditField1665.Size = new System.Drawing.Size(126, 18);
			this.EditField1665.Text = "";
			this.EditField1665Old.Location = new System.Drawing.Point(511, num);
			this.EditField1665Old.Name = "EditField1665Old";
			this.EditField1665Old.ReadOnly = true;
			this.EditField1665Old.ShouldValidateValue = true;
			this.EditField1665Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1665Old.Text = "";
			num += 22;
			this.Label1666.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1666.Location = new System.Drawing.Point(3, num);
			this.Label1666.Name = "Label1666";
			this.Label1666.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1666.Size = new System.Drawing.Size(326, 18);
			this.Label1666.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1666.Text = "Label1666";
			this.Label1666.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1666.Location = new System.Drawing.Point(335, num);
			this.EditField1666.Name = "EditField1666";
			this.EditField1666.ShouldValidateValue = true;
			this.EditField1666.Size = new System.Drawing.Size(126, 18);
			this.EditField1666.Text = "";
			this.EditField1666Old.Location = new System.Drawing.Point(511, num);
			this.EditField1666Old.Name = "EditField1666Old";
			this.EditField1666Old.ReadOnly = true;
			this.EditField1666Old.ShouldValidateValue = true;
			this.EditField1666Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1666Old.Text = "";
			num += 22;
			this.EditField1656_2.AreaRectangle = new System.Drawing.Rectangle(0, 0, 121, 18);
			this.EditField1656_2.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_2.Location = new System.Drawing.Point(335, num);
			this.EditField1656_2.Name = "EditField1656_2";
			this.EditField1656_2.ReadOnly = false;
			this.EditField1656_2.Size = new System.Drawing.Size(170, 18);
			this.EditField1656_2.Text = "EditField1656_2";
			this.EditField1656_2Old.AreaRectangle = new System.Drawing.Rectangle(0, 0, 18, 18);
			this.EditField1656_2Old.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_2Old.Location = new System.Drawing.Point(511, num);
			this.EditField1656_2Old.Name = "EditField1656_2Old";
			this.EditField1656_2Old.ReadOnly = true;
			this.EditField1656_2Old.Size = new System.Drawing.Size(18, 18);
			num += 22;
			this.Label1668.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1668.Location = new System.Drawing.Point(3, num);
			this.Label1668.Name = "Label1668";
			this.Label1668.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1668.Size = new System.Drawing.Size(326, 18);
			this.Label1668.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1668.Text = "Label1668";
			this.Label1668.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1668.Location = new System.Drawing.Point(335, num);
			this.EditField1668.Name = "EditField1668";
			this.EditField1668.ShouldValidateValue = true;
			this.EditField1668.Size = new System.Drawing.Size(126, 18);
			this.EditField1668.Text = "";
			this.EditField1668Old.Location = new System.Drawing.Point(511, num);
			this.EditField1668Old.Name = "EditField1668Old";
			this.EditField1668Old.ReadOnly = true;
			this.EditField1668Old.ShouldValidateValue = true;
			this.EditField1668Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1668Old.Text = "";
			num += 22;
			this.Label1669.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1669.Location = new System.Drawing.Point(3, num);
			this.Label1669.Name = "Label1669";
			this.Label1669.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1669.Size = new System.Drawing.Size(326, 18);
			this.Label1669.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1669.Text = "Label1669";
			this.Label1669.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1669.Location = new System.Drawing.Point(335, num);
			this.EditField1669.Name = "EditField1669";
			this.EditField1669.ShouldValidateValue = true;
			this.EditField1669.Size = new System.Drawing.Size(126, 18);
			this.EditField1669.Text = "";
			this.EditField1669Old.Location = new System.Drawing.Point(511, num);
			this.EditField1669Old.Name = "EditField1669Old";
			this.EditField1669Old.ReadOnly = true;
			this.EditField1669Old.ShouldValidateValue = true;
			this.EditField1669Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1669Old.Text = "";
			num += 22;
			this.Label1670.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1670.Location = new System.Drawing.Point(3, num);
			this.Label1670.Name = "Label1670";
			this.Label1670.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1670.Size = new System.Drawing.Size(326, 18);
			this.Label1670.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1670.Text = "Label1670";
			this.Label1670.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1670.Location = new System.Drawing.Point(335, num);
			this.EditField1670.Name = "EditField1670";
			this.EditField1670.ShouldValidateValue = true;
			this.EditField1670.Size = new System.Drawing.Size(126, 18);
			this.EditField1670.Text = "";
			this.EditField1670Old.Location = new System.Drawing.Point(511, num);
			this.EditField1670Old.Name = "EditField1670Old";
			this.EditField1670Old.ReadOnly = true;
			this.EditField1670Old.ShouldValidateValue = true;
			this.EditField1670Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1670Old.Text = "";
			num += 22;
			this.Label1671.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1671.Location = new System.Drawing.Point(3, num);
			this.Label1671.Name = "Label1671";
			this.Label1671.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1671.Size = new System.Drawing.Size(326, 18);
			this.Label1671.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1671.Text = "Label1671";
			this.Label1671.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1671.Location = new System.Drawing.Point(335, num);
			this.EditField1671.Name = "EditField1671";
			this.EditField1671.ShouldValidateValue = true;
			this.EditField1671.Size = new System.Drawing.Size(126, 18);
			this.EditField1671.Text = "";
			this.EditField1671Old.Location = new System.Drawing.Point(511, num);
			this.EditField1671Old.Name = "EditField1671Old";
			this.EditField1671Old.ReadOnly = true;
			this.EditField1671Old.ShouldValidateValue = true;
			this.EditField1671Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1671Old.Text = "";
			num += 22;
			this.EditField1656_3.AreaRectangle = new System.Drawing.Rectangle(0, 0, 121, 18);
			this.EditField1656_3.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_3.Location = new System.Drawing.Point(335, num);
			this.EditField1656_3.Name = "EditField1656_3";
			this.EditField1656_3.ReadOnly = false;
			this.EditField1656_3.Size = new System.Drawing.Size(170, 18);
			this.EditField1656_3.Text = "EditField1656_3";
			this.EditField1656_3Old.AreaRectangle = new System.Drawing.Rectangle(0, 0, 18, 18);
			this.EditField1656_3Old.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.EditField1656_3Old.Location = new System.Drawing.Point(511, num);
			this.EditField1656_3Old.Name = "EditField1656_3Old";
			this.EditField1656_3Old.ReadOnly = true;
			this.EditField1656_3Old.Size = new System.Drawing.Size(18, 18);
			num += 22;
			this.Label1673.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1673.Location = new System.Drawing.Point(3, num);
			this.Label1673.Name = "Label1673";
			this.Label1673.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1673.Size = new System.Drawing.Size(326, 18);
			this.Label1673.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1673.Text = "Label1673";
			this.Label1673.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1673.Location = new System.Drawing.Point(335, num);
			this.EditField1673.Name = "EditField1673";
			this.EditField1673.ShouldValidateValue = true;
			this.EditField1673.Size = new System.Drawing.Size(126, 18);
			this.EditField1673.Text = "";
			this.EditField1673Old.Location = new System.Drawing.Point(511, num);
			this.EditField1673Old.Name = "EditField1673Old";
			this.EditField1673Old.ReadOnly = true;
			this.EditField1673Old.ShouldValidateValue = true;
			this.EditField1673Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1673Old.Text = "";
			num += 22;
			this.Label1674.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1674.Location = new System.Drawing.Point(3, num);
			this.Label1674.Name = "Label1674";
			this.Label1674.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1674.Size = new System.Drawing.Size(326, 18);
			this.Label1674.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1674.Text = "Label1674";
			this.Label1674.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1674.Location = new System.Drawing.Point(335, num);
			this.EditField1674.Name = "EditField1674";
			this.EditField1674.ShouldValidateValue = true;
			this.EditField1674.Size = new System.Drawing.Size(126, 18);
			this.EditField1674.Text = "";
			this.EditField1674Old.Location = new System.Drawing.Point(511, num);
			this.EditField1674Old.Name = "EditField1674Old";
			this.EditField1674Old.ReadOnly = true;
			this.EditField1674Old.ShouldValidateValue = true;
			this.EditField1674Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1674Old.Text = "";
			num += 22;
			this.Label1675.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1675.Location = new System.Drawing.Point(3, num);
			this.Label1675.Name = "Label1675";
			this.Label1675.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1675.Size = new System.Drawing.Size(326, 18);
			this.Label1675.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1675.Text = "Label1675";
			this.Label1675.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1675.Location = new System.Drawing.Point(335, num);
			this.EditField1675.Name = "EditField1675";
			this.EditField1675.ShouldValidateValue = true;
			this.EditField1675.Size = new System.Drawing.Size(126, 18);
			this.EditField1675.Text = "";
			this.EditField1675Old.Location = new System.Drawing.Point(511, num);
			this.EditField1675Old.Name = "EditField1675Old";
			this.EditField1675Old.ReadOnly = true;
			this.EditField1675Old.ShouldValidateValue = true;
			this.EditField1675Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1675Old.Text = "";
			num += 22;
			this.Label1676.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
			this.Label1676.Location = new System.Drawing.Point(3, num);
			this.Label1676.Name = "Label1676";
			this.Label1676.SchemaType = Siemens.Automation.UI.Controls.SchemaType.LabelText;
			this.Label1676.Size = new System.Drawing.Size(326, 18);
			this.Label1676.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
			this.Label1676.Text = "Label1676";
			this.Label1676.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EditField1676.Location = new System.Drawing.Point(335, num);
			this.EditField1676.Name = "EditField1676";
			this.EditField1676.ShouldValidateValue = true;
			this.EditField1676.Size = new System.Drawing.Size(126, 18);
			this.EditField1676.Text = "";
			this.EditField1676Old.Location = new System.Drawing.Point(511, num);
			this.EditField1676Old.Name = "EditField1676Old";
			this.EditField1676Old.ReadOnly = true;
			this.EditField1676Old.ShouldValidateValue = true;
			this.EditField1676Old.Size = new System.Drawing.Size(126, 18);
			this.EditField1676Old.Text = "";
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.buttonReset1);
			base.Controls.Add(this.panelAdvanced);
			base.Controls.Add(this.advancedCheckExcuteCtl);
			base.Controls.Add(this.LabelOldValue);
			base.Controls.Add(this.LabelNewValue);
			base.Controls.Add(this.EditField29022Old);
			base.Controls.Add(this.EditField29110Old);
			base.Controls.Add(this.EditField2533Old);
			base.Controls.Add(this.EditField29111Old);
			base.Controls.Add(this.EditField29110);
			base.Controls.Add(this.EditField2533);
			base.Controls.Add(this.EditField29111);
			base.Controls.Add(this.Label29110);
			base.Controls.Add(this.Label29111);
			base.Controls.Add(this.Label2533);
			base.Controls.Add(this.EditField29121_0Old);
			base.Controls.Add(this.EditField29120_0Old);
			base.Controls.Add(this.buttonReset);
			base.Controls.Add(this.EditField29022);
			base.Controls.Add(this.Label29022);
			base.Controls.Add(this.EditField29121_0);
			base.Controls.Add(this.Label29121_0);
			base.Controls.Add(this.EditField29120_0);
			base.Controls.Add(this.Label29120_0);
			base.Controls.Add(this.EditField1441Old);
			base.Controls.Add(this.EditField1441);
			base.Controls.Add(this.Label1441);
			base.Controls.Add(this.buttonExecute);
			base.Name = "AutotuningExecutionCtl";
			base.Size = new System.Drawing.Size(834, 716);
			this.panelAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.EditField1658).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1659).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1658Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1659Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29110).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29110Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField2533).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField2533Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29111).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29111Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1676Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1675Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1673Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1671Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1670Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1669Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1668Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1666Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1665Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1664Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1663Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1441Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1420Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1419Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1418Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1417Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1676).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1675).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1674).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1673).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1671).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1670).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1669).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1668).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1666).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1665).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1664).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1663).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1441).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1420).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1419).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1418).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1417).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField1674Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29022Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29121_0Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29120_0Old).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29022).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29121_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EditField29120_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
