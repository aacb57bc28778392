/*
 * Shows a small icon button beside a parameter's edit control that compares the online symbol's
 * value with the matching offline symbol. The icon reflects none, identical or different, with a
 * drop-down arrow drawn next to it. Value changes on either symbol and every layout pass rerun the
 * comparison, and each CompareState assignment raises EventHandler for listeners such as
 * ComparisonSummaryState. A click, or Return or Down, toggles a popup OfflineValueCtl. The popup
 * is created lazily to match the edit control's type and is placed in screen coordinates beside
 * this button. Focus and hover events switch background colors taken from the current theme.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison
{
	internal class ComparisonCtl : Siemens.Automation.UI.Controls.UserControl
	{
		private Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding m_PropertyBinding;
		private CompareState m_CompareState;
		private Symbol m_OfflineSymbol;
		private System.EventHandler m_EventHandler;
		private System.EventHandler m_OfflineValueEventHandler;
		private System.EventHandler m_DropDownClosedEventHandler;
		private OfflineValueCtl m_OfflineValueControl;
		private System.ComponentModel.IContainer components;
		private Siemens.Automation.UI.Controls.Panel panel1;
		/// <summary>
		/// The icons are built once per type, scaled to 16 pixels at the current DPI.
		/// </summary>
		private static readonly Image s_ComparestateNone = DpiAwarenessHelper.GetIconFromImageResource(new Icon(Icons.ICO_PE_CompareOnNotCompared, DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
		private static readonly Image s_ComparestateIdentical = DpiAwarenessHelper.GetIconFromImageResource(new Icon(Icons.ICO_PE_CompareOffEqual, DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
		private static readonly Image s_ComparestateDifferent = DpiAwarenessHelper.GetIconFromImageResource(new Icon(Icons.ICO_PE_CompareOnUnEqual, DpiAwarenessHelper.GetScaledValue(16), DpiAwarenessHelper.GetScaledValue(16))).ToBitmap();
		private static readonly Image s_DropDownIcon = (Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources.Icon_DropDown).ToBitmap();
		/// <summary>
		/// s_DropDownIcon is declared above these fields, so static initialization in textual order
		/// has it ready when AddDropDownImage draws it.
		/// </summary>
		private static readonly Image s_ComparestateNoneDropDown = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison.ComparisonCtl.AddDropDownImage(s_ComparestateNone);
		private static readonly Image s_ComparestateIdenticalDropDown = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison.ComparisonCtl.AddDropDownImage(s_ComparestateIdentical);
		private static readonly Image s_ComparestateDifferentDropDown = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison.ComparisonCtl.AddDropDownImage(s_ComparestateDifferent);
		/// <summary>
		/// Created on first use. DropDownClosed is hooked only at creation and only when the editor
		/// is a ComboBox, so setting DropDownClosed later does not reach an existing popup.
		/// </summary>
		internal OfflineValueCtl OfflineValueControl
		{ 
			get
			{
				if(this.m_OfflineValueControl == null)
				{
					this.m_OfflineValueControl = ValueControl();
					if(DropDownClosed != null && this.m_OfflineValueControl != null)
					{
						Siemens.Automation.UI.Controls.ComboBox cb = this.m_OfflineValueControl.PropertyBinding.EditControl as Siemens.Automation.UI.Controls.ComboBox;
						if(cb != null)
						{
							cb.DropDownClosed += DropDownClosed;
						}
						
					}
				}
				return this.m_OfflineValueControl; 
			}
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// 257 and 260 are WM_KEYUP and WM_SYSKEYDOWN; returning true consumes Return or Down
			// so they are not processed further.
			if(msg.Msg == 256 ||
			   msg.Msg == 260 ||
			   msg.Msg == 257 )	//WM_KEYDOWN	256	&h100	&h0100
			{
				//wParam	int	The virtual-key code of the key.
				System.Windows.Forms.Keys key = (Keys)msg.WParam.ToInt64();

				//[Down] key and [Return] key open/close dropdown
				if(key == Keys.Return ||
					key == Keys.Down
					)
				{
					// The click handler never reads its event arguments, so null is passed.
					ComparisonCtl_MouseClick(this, null);
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void setIcon(Image i)
		{
			this.panel1.BackgroundImage = i;
		}

		internal EventHandler EventHandler { get { return m_EventHandler; } set { m_EventHandler = value; } }
		internal EventHandler OfflineValueChanged {  get { return this.m_OfflineValueEventHandler; } set { this.m_OfflineValueEventHandler = value; } }
		internal EventHandler DropDownClosed { get { return this.m_DropDownClosedEventHandler; } set { this.m_DropDownClosedEventHandler = value; } }
		/// <summary>
		/// The setter raises EventHandler even when the value is unchanged; since valuechanged
		/// first sets none, each comparison notifies listeners twice.
		/// </summary>
		internal CompareState CompareState
		{
			get { return m_CompareState; }
			set 
			{ 
				m_CompareState=value;
				switch (value) 
				{
				case CompareState.different:
					setIcon(s_ComparestateDifferentDropDown);
					break;
				case CompareState.identical:
					setIcon(s_ComparestateIdenticalDropDown);
					break;
				case CompareState.none:
					setIcon(s_ComparestateNoneDropDown);
					break;
				default:
					break;
				}
				if(m_EventHandler != null)
				{
					m_EventHandler.Invoke(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Resolved lazily from the parent control's offline symbols, using the same DO id and
		/// parameter number as the bound online symbol.
		/// </summary>
		private Symbol OfflineSymbol
		{
			get
			{
				if(m_OfflineSymbol == null)
				{
					ISymbols IOSym = m_PropertyBinding.ParentControl.OfflineSymbols;
					m_OfflineSymbol = IOSym.getSymbol(m_PropertyBinding.Symbol.DOId, m_PropertyBinding.Symbol.ParameterNumber);
				}
				return m_OfflineSymbol; 
			}
		}

		/// <summary>
		/// DPI scaling is applied before InitializeComponent, and the first comparison runs before
		/// any handlers are attached so the icon is set from the start.
		/// </summary>
		public ComparisonCtl(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding propertyBinding)
		{
			// call logic to support HDPI
			this.SuspendLayout();
			Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);

			m_PropertyBinding = propertyBinding;
			InitializeComponent();

			valuechanged(null, new System.EventArgs());

			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel1_Layout);
			OfflineSymbol.ValueChangedEvent += new System.EventHandler(this.valuechanged);
			m_PropertyBinding.Symbol.ValueChangedEvent += new System.EventHandler(this.valuechanged);
			
			this.MouseClick += new MouseEventHandler (this.ComparisonCtl_MouseClick);
			this.GotFocus += new EventHandler(ComparisonCtl_MouseHover);
			this.LostFocus += new EventHandler(ComparisonCtl_MouseLeave);
			
			this.ResumeLayout();
		}

		/// <summary>
		/// Both values null, or only the online value null, gives none; only the offline value null
		/// gives different; otherwise the values are compared. For example, with BitField 3, an
		/// offline value of 0x0008 and an online value of 0 give true and false, so the state is
		/// different.
		/// </summary>
		private void valuechanged(object sender, EventArgs eventArgs)
		{
			object offlineValue = OfflineSymbol.CurrentValue;
			object onlineValue = m_PropertyBinding.Symbol.CurrentValue;
			this.CompareState = CompareState.none;

			if(offlineValue == null && onlineValue == null)
			{
				return;
			}
			else if(offlineValue != null && onlineValue == null )
			{
				return;
			}
			else if( offlineValue == null && onlineValue != null)
			{
				this.CompareState = CompareState.different;
				return;
			}
			





			object off = OfflineSymbol.CurrentValue;
			object on = m_PropertyBinding.Symbol.CurrentValue;
			if(m_PropertyBinding.BitField != -1)	// get state only for special bits of a switch words
			{
				off = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription.getBit(OfflineSymbol.CurrentValue, m_PropertyBinding.BitField);
				on = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx.SymbolDescription.getBit(m_PropertyBinding.Symbol.CurrentValue, m_PropertyBinding.BitField);
			}
			// Equality is judged with the offline symbol's description.
			if(Utilities.EqualValue(off, on, OfflineSymbol.SymbolDescription))
			{
				this.CompareState = CompareState.identical;
			}
			else
			{
				this.CompareState = CompareState.different;
			}
		}

		
		/// <summary>
		/// Composes a 28 by 16 scaled bitmap: the compare icon is drawn at the left edge and the
		/// arrow at x 17, 11 wide and 16 high. At 100 percent scaling the arrow fills the strip
		/// from 17 to 28.
		/// </summary>
		private static Image AddDropDownImage(Image compareIcon)
		{
			//make the bitmapped drop down clickable
			Bitmap bmp = DpiAwarenessHelper.GetBitmapFromImageResource(new Bitmap(DpiAwarenessHelper.GetScaledValue(28), DpiAwarenessHelper.GetScaledValue(16)));
			Graphics g = Graphics.FromImage(bmp);
			g.DrawImage(compareIcon, new Point(0, 0));
			g.DrawImage(s_DropDownIcon, DpiAwarenessHelper.GetScaledValue(17), 0, DpiAwarenessHelper.GetScaledValue(11), DpiAwarenessHelper.GetScaledValue(16));
			return bmp;
		}

		internal void SetTabIndex(int i)
		{
			base.TabStop = true;
			this.TabIndex = i;
		}
		/// <summary>
		/// Matches the exact editor type, so a subclass of these controls or any other editor gives
		/// null, and then a click does nothing.
		/// </summary>
		internal OfflineValueCtl ValueControl()
		{
			OfflineValueCtl c = null;
			if(m_PropertyBinding.EditControl.GetType( ) == typeof(Siemens.Automation.UI.Controls.TextBox))
			{
				c = new OfflineValueCtlTextbox(m_PropertyBinding, OfflineSymbol);
			}
			if(m_PropertyBinding.EditControl.GetType( ) == typeof(Siemens.Automation.UI.Controls.ComboBox))
			{
				c = new OfflineValueCtlComboBox(m_PropertyBinding, OfflineSymbol);
			}
			if(m_PropertyBinding.EditControl.GetType( ) == typeof(Siemens.Automation.UI.Controls.CheckBox))
			{
				c = new OfflineValueCtlCheckBox(m_PropertyBinding, OfflineSymbol);
			}
			return c;
		}

		/// <summary>
		/// In single-compare mode a visible popup is hidden and focus returns to the edit control.
		/// A hidden popup is sized and placed by editor type and shown owned by this control. A
		/// visible popup in multiple-compare mode only moves focus here.
		/// </summary>
		private void ComparisonCtl_MouseClick (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//compute position of new form
			Point FormBottomLeft = new Point();
			OfflineValueCtl control = OfflineValueControl;
			// An earlier subscription is removed first, so the handler runs once per value
			// change.
			if(this.OfflineValueChanged != null && control != null)
			{
				control.PropertyBinding.Symbol.ValueChangedEvent -= this.OfflineValueChanged;
				control.PropertyBinding.Symbol.ValueChangedEvent += this.OfflineValueChanged;
			}
			if (control != null)
			{
				//HSP-5211: Hide WriteButton of Checkbox for onService: datadock does not engage
				control.ShowAcknowledgeArea = false;
				Size OfflineControlSize = new Size(0, 0);
				
				if(!m_PropertyBinding.ParentControl.MultipeCompare && control.Visible)
				{
					control.Hide();
					this.m_PropertyBinding.EditControl.Select();
					return;
				}
				else if(!control.Visible)
				{
					// The left edge of a TextBox popup sits 10 pixels inside the right edge of
					// this control, except in multiple-compare mode.
					int designElementWidth = this.Size.Width-10;
					if(m_PropertyBinding.ParentControl.MultipeCompare)
					{
						designElementWidth = this.Size.Width;
					}

					// Screen coordinates are needed because the popup is shown as its own window
					// owned by this control.
					Point ps = this.Parent.PointToScreen(this.Location);
					if(m_PropertyBinding.EditControl.GetType( ) == typeof(Siemens.Automation.UI.Controls.TextBox))
					{
						// TextBox: the popup starts at that left edge just below this control,
						// copies the bound editor's size, and is editor X plus width plus 3 wide.
						FormBottomLeft = new System.Drawing.Point(ps.X+designElementWidth, ps.Y+this.Size.Height);
						control.PropertyBinding.EditControl.Size = new System.Drawing.Size(m_PropertyBinding.EditControl.Size.Width, m_PropertyBinding.EditControl.Size.Height);
						OfflineControlSize = new System.Drawing.Size(control.PropertyBinding.EditControl.Location.X + control.PropertyBinding.EditControl.Size.Width+3 , control.Size.Height);
					}
					if(m_PropertyBinding.EditControl.GetType( ) == typeof(Siemens.Automation.UI.Controls.ComboBox))
					{
						// ComboBox: the popup is right-aligned with this control. For example,
						// with the screen point at (100, 200), this width 30, editor X 5 and width
						// 120, the popup is 128 wide with its left edge at 2.
						control.PropertyBinding.EditControl.Size = new System.Drawing.Size(m_PropertyBinding.EditControl.Size.Width, control.PropertyBinding.EditControl.Size.Height);
						OfflineControlSize = new System.Drawing.Size(control.PropertyBinding.EditControl.Location.X + control.PropertyBinding.EditControl.Size.Width + 3, control.Size.Height);
						control.PropertyBinding.EditControl.Size = new Size(OfflineControlSize.Width - control.PropertyBinding.EditControl.Location.X - 3, control.PropertyBinding.EditControl.Size.Height);
						FormBottomLeft = new System.Drawing.Point(ps.X+this.Size.Width-OfflineControlSize.Width, ps.Y+m_PropertyBinding.EditControl.Size.Height);
					}
					if(m_PropertyBinding.EditControl.GetType( ) == typeof(Siemens.Automation.UI.Controls.CheckBox))
					{
						((Siemens.Automation.UI.Controls.CheckBox)control.PropertyBinding.EditControl).Text="";
						// CheckBox: the text is cleared and the box is fixed at 18 by 18; the
						// popup is editor X plus 19 wide and right-aligned.
						control.PropertyBinding.EditControl.Size = new System.Drawing.Size(18, 18);
						OfflineControlSize = new System.Drawing.Size(control.PropertyBinding.EditControl.Location.X + control.PropertyBinding.EditControl.Size.Width + 1 , control.Size.Height);
						FormBottomLeft = new System.Drawing.Point(ps.X+this.Size.Width-OfflineControlSize.Width, ps.Y+m_PropertyBinding.EditControl.Size.Height);
					}
					//move +1 for border outside of comparison
					FormBottomLeft.Y += 1;

					control.Location = FormBottomLeft;
					setColor();

					// The size is set before Show and again after it, so an autosizing popup keeps
					// the computed size.
					control.MaximumSize = OfflineControlSize;
					control.Size = OfflineControlSize;
					control.Show(this);
					//recalc size in case of childform autosize
					control.Size = OfflineControlSize;
					control.PropertyBinding.EditControl.Focus();
					control.BringToFront();
				}
				else
				{
					this.Focus();
				}
			}
		}

		/// <summary>
		/// Every layout pass reruns the comparison and so resets the icon.
		/// </summary>
		private  void panel1_Layout(object sender, LayoutEventArgs e)
		{
			valuechanged(null, null);
		}

		private void ComparisonCtl_MouseLeave(object sender, EventArgs e)
		{
			// The highlight stays while the popup is open.
			if(this.m_OfflineValueControl == null || !this.m_OfflineValueControl.Visible)
			{
				resetColor();
			}
		}

		internal void resetColor()
		{
			this.BackColor = Color.Transparent;
			this.panel1.BackColor = Color.Transparent;
		}

		internal void setColor()
		{
			this.panel1.BackColor = ThemeManager.Instance.GetTheme().Color.ToolBarButtonHov;
			this.BackColor = ThemeManager.Instance.GetTheme().Color.TextfieldBorder;	// color of the thin border around the panel
		}

		private void ComparisonCtl_MouseHover(object sender, EventArgs e)
		{
			this.panel1.BackColor = ThemeManager.Instance.GetTheme().Color.ToolBarButtonHov;
			this.BackColor = ThemeManager.Instance.GetTheme().Color.TextfieldBorderHover;
		}

		/// <summary>
		/// The popup is created outside components, so it is disposed separately here.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}

				if(this.m_OfflineValueControl != null)
				{
					this.m_OfflineValueControl.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComparisonCtl));
			this.panel1 = new Siemens.Automation.UI.Controls.Panel();
			this.SuspendLayout();
			this.panel1.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel1.Dock = System.Windows.Forms.DockStyle.None;
			this.panel1.Location = new System.Drawing.Point(1, 1);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(28, 16);
			this.panel1.TabIndex = 0;
			this.panel1.TabStop = true;
			this.panel1.BackColor = Color.Transparent;
			this.panel1.TabStop = true;
			this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler (this.ComparisonCtl_MouseClick);
			this.panel1.Enter += new EventHandler(ComparisonCtl_MouseHover);
			this.panel1.MouseHover += new EventHandler(ComparisonCtl_MouseHover);
			this.panel1.MouseLeave += new EventHandler(ComparisonCtl_MouseLeave);
			this.panel1.Leave += new EventHandler(ComparisonCtl_MouseLeave);
			// 
			// ComparisonCtl
			// 
			SetStyle(ControlStyles.Selectable, true);	//enable tab

			this.TabStop = true;

			this.Margin = new System.Windows.Forms.Padding(1);
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.panel1);
			this.Name = "ComparisonCtl";
			this.Size = new System.Drawing.Size(30, 18);
			this.BorderStyle = BorderStyle.FixedSingle;
			this.BackColor = Color.Transparent;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
