/*
 * Builds a fixed stop settings dialog for a drive. The window class sets its own size and
 * captions, then docks one panel that fills it. The panel shows a static diagram with three
 * position labels and connector lines, next to two edit fields. Its full constructor builds the
 * layout, fetches symbols for parameters 2634 and 2635, and binds each symbol to its label and
 * edit field. When an edit field reports a new value while the panel is online, its handler writes
 * the matching symbol. The OK button is hidden, and the dialog closes through the reject button,
 * which is relabelled Close.
 */
using System;
using System.Drawing;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using ContainerControl = System.Windows.Forms.ContainerControl;
using DockStyle = System.Windows.Forms.DockStyle;
using FormStartPosition = System.Windows.Forms.FormStartPosition;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using ImageLayout = System.Windows.Forms.ImageLayout;
using SizeGripStyle = System.Windows.Forms.SizeGripStyle;
using Label = Siemens.Automation.UI.Controls.Label;
using PictureBox = Siemens.Automation.UI.Controls.PictureBox;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.TraversingBlocks.ProgramTraversingBlocks
{
	/// <summary>
	/// Dialog that hosts a FixedStopConfigCtl filling the window, with the OK button hidden so the
	/// Close button is the only way out.
	/// </summary>
	internal class FixedStopConfigDialogWindow : DialogWindow
	{
		/// <summary>
		/// Applies only DPI scaling and adds no content, so the dialog shows nothing.
		/// </summary>
		public FixedStopConfigDialogWindow()
		{
			this.SuspendLayout();
			DpiAwarenessHelper.ApplyAutoScaleMode((ContainerControl)this);
			DpiAwarenessHelper.ApplyAutoScaleDimension((ContainerControl)this);
			base.ResumeLayout();
		}

		/// <summary>
		/// Layout stays suspended while InitializeComponent adds and docks the panel, so both are
		/// laid out once at ResumeLayout. The reject handler is attached only after
		/// InitializeComponent has configured the button.
		/// </summary>
		public FixedStopConfigDialogWindow(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			this.SuspendLayout();
			DpiAwarenessHelper.ApplyAutoScaleMode((ContainerControl)this);
			DpiAwarenessHelper.ApplyAutoScaleDimension((ContainerControl)this);
			this.InitializeComponent(propertyContainer, parameters);
			// Closing is the whole action of the reject button, which this dialog relabels
			// "Close". No edits are rolled back, because online changes are already written.
			base.RejectButton.Click += new EventHandler(this.FixedStopRejectButton_Click);
			base.ResumeLayout();
		}

		public void FixedStopRejectButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Size and MaximumSize are both 780 by 550 and the size grip is hidden, so the user cannot
		/// enlarge the window past its initial size.
		/// </summary>
		private void InitializeComponent(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			this.Text = new MultiLanguageString(V90PNResources.TextLabel_FixedStopConfiguration).ToString();
			this.Size = new Size(780, 550);
			this.ShowAcknowledgeArea = true;
			this.OkButton.Visible = false;
			this.RejectButton.Text = new MultiLanguageString(V90PNResources.Text_Close).ToString();
			this.ShowCloseButton = true;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.MaximumSize = new Size(780, 550);
			this.StartPosition = FormStartPosition.CenterScreen;
			FixedStopConfigCtl fixedStopConfigCtl = new FixedStopConfigCtl(propertyContainer, parameters);
			fixedStopConfigCtl.Dock = DockStyle.Fill;
			base.Controls.Add(fixedStopConfigCtl);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Sets the Close caption again after base.OnLoad has run, repeating the text set in
			// InitializeComponent.
			this.RejectButton.Text = new MultiLanguageString(V90PNResources.Text_Close).ToString();
		}
	}

	/// <summary>
	/// Panel for the fixed stop settings. It shows a diagram with the set, programmed end and
	/// actual positions, and two edit fields bound to parameters 2634 and 2635.
	/// </summary>
	internal class FixedStopConfigCtl : UserControlBase
	{
		/// <summary>
		/// Builds only the layout. Without a property container no symbols or bindings exist, so
		/// the value handlers must not fire a write.
		/// </summary>
		internal FixedStopConfigCtl(IUserControlFactory factory) : base(factory)
		{
			this.SuspendLayout();
			this.InitializeComponent();
			base.BaseInit();
			this.ResumeLayout();
		}

		/// <summary>
		/// Order matters here. InitializeComponent creates the labels and edit fields that
		/// Initialize later binds. If Initialize ran first, the bindings would receive null
		/// controls.
		/// </summary>
		public FixedStopConfigCtl(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			this.SuspendLayout();
			this.InitializeComponent();
			base.BaseInit();
			this.Initialize(propertyContainer, parameters);
			this.ResumeLayout();
		}

		internal override int HelpId
		{
			get
			{
				// Help topic id that this panel passes to the help system.
				return 160017;
			}
		}

		private void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
		{
			this.SuspendLayout();
			// Runs before base.Symbols is read in the next steps.
			base.baseInitialize(propertyContainer, parameters);
			// Both symbols must be fetched before the bindings below, because each binding takes
			// its symbol.
			this.m_P2634Symbol = base.Symbols.getSymbol(2, 2634);
			this.m_P2635Symbol = base.Symbols.getSymbol(2, 2635);
			// Array size matches the two bindings. Add a slot when binding another parameter.
			base.PropertyBindings = new PropertyBinding[2];
			base.PropertyBindings[0] = PropertyBinding.CreatePropertyBinding(true, this, this.m_P2634Symbol, this.Label_P2634, this.EditField_P2634, true, -1, -1);
			base.PropertyBindings[1] = PropertyBinding.CreatePropertyBinding(true, this, this.m_P2635Symbol, this.Label_P2635, this.EditField_P2635, true, -1, -1);
			// These captions replace the placeholder text that InitializeComponent copied from
			// each label's Name, so the labels show the resource strings instead.
			this.Label_P2634.Text = new MultiLanguageString(V90PNResources.TextLabel_P2634).ToString();
			this.Label_P2635.Text = new MultiLanguageString(V90PNResources.TextLabel_P2635).ToString();
			this.Label_SetPosition.Text = new MultiLanguageString(V90PNResources.TextLabel_Label_SetPosition).ToString();
			this.Label_ProgrammedEndPosition.Text = new MultiLanguageString(V90PNResources.TextLabel_Label_ProgrammedEndPosition).ToString();
			this.Label_ActualPositionAtFixedStop.Text = new MultiLanguageString(V90PNResources.TextLabel_Label_ActualPosAtFixedStop).ToString();
			this.ResumeLayout();
			// Runs after ResumeLayout so vertical adaptation works on the finished layout.
			this.AdaptVertical();
			// Called with no sender or args to apply the initial state once, as if a state change
			// had occurred.
			this.StateChanged(null, null);
		}

		/// <summary>
		/// Detaches the two ValueChanged handlers that InitializeComponent attached, and only on
		/// explicit disposal. The null checks skip any field that was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.EditField_P2634 != null)
				{
					this.EditField_P2634.ValueChanged -= new EventHandler(this.EditField_P2634_ValueChanged);
				}
				if (this.EditField_P2635 != null)
				{
					this.EditField_P2635.ValueChanged -= new EventHandler(this.EditField_P2635_ValueChanged);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places every control at fixed pixel positions: the left labels at x 22 or 35, the
		/// diagram at (226,120) sized 239 by 239, and the parameter labels and edit fields at x
		/// 480. Each LineControl draws from StartPoint to EndPoint inside its own bounds. For
		/// example, the set position horizontal line is placed at (210,80) and runs from (5,5) to
		/// (153,5), so it spans panel x 215 to 363.
		/// </summary>
		private void InitializeComponent()
		{
			this.Label_SetPosition = new Label();
			this.Label_ProgrammedEndPosition = new Label();
			this.Label_ActualPositionAtFixedStop = new Label();
			this.Label_P2634 = new Label();
			this.Label_P2635 = new Label();
			this.EditField_P2634 = new TextBox();
			this.EditField_P2635 = new TextBox();
			this.SetPosition_Horizontal_Line = new LineControl();
			this.SetPosition_Vertical_Line = new LineControl();
			this.ProgrammedEndPositon_Horizontal_Line = new LineControl();
			this.ProgrammedEndPositon_Vertical_Line = new LineControl();
			this.ActualPosAtFxStop_Horizontal_Line = new LineControl();
			this.ActualPosAtFxStop_Vertical_Line = new LineControl();
			this.Picture_FixedStopDiag = new PictureBox();
			this.Label_SetPosition.LabelLines = LabelLine.Two;
			this.Label_SetPosition.Location = new Point(35, 75);
			this.Label_SetPosition.Name = "Set Position";
			this.Label_SetPosition.SchemaType = SchemaType.Default;
			this.Label_SetPosition.Size = new Size(180, 18);
			this.Label_SetPosition.Style = LabelStyle.Default;
			this.Label_SetPosition.Text = this.Label_SetPosition.Name;
			this.Label_SetPosition.TextAlign = ContentAlignment.MiddleRight;
			this.Label_SetPosition.Enabled = true;
			this.Label_ProgrammedEndPosition.LabelLines = LabelLine.Two;
			this.Label_ProgrammedEndPosition.Location = new Point(22, 375);
			this.Label_ProgrammedEndPosition.Name = "Programmed end Position";
			this.Label_ProgrammedEndPosition.SchemaType = SchemaType.Default;
			this.Label_ProgrammedEndPosition.Size = new Size(200, 18);
			this.Label_ProgrammedEndPosition.Style = LabelStyle.Default;
			this.Label_ProgrammedEndPosition.Text = this.Label_ProgrammedEndPosition.Name;
			this.Label_ProgrammedEndPosition.TextAlign = ContentAlignment.MiddleRight;
			this.Label_ProgrammedEndPosition.Enabled = true;
			this.Label_ActualPositionAtFixedStop.LabelLines = LabelLine.Two;
			this.Label_ActualPositionAtFixedStop.Location = new Point(22, 410);
			this.Label_ActualPositionAtFixedStop.Name = "Actual postion at fixed stop";
			this.Label_ActualPositionAtFixedStop.SchemaType = SchemaType.Default;
			this.Label_ActualPositionAtFixedStop.Size = new Size(200, 18);
			this.Label_ActualPositionAtFixedStop.Style = LabelStyle.Default;
			this.Label_ActualPositionAtFixedStop.Text = this.Label_ActualPositionAtFixedStop.Name;
			this.Label_ActualPositionAtFixedStop.TextAlign = ContentAlignment.MiddleRight;
			this.Label_ActualPositionAtFixedStop.Enabled = true;
			this.Label_P2634.LabelLines = LabelLine.Two;
			this.Label_P2634.Location = new Point(480, 120);
			this.Label_P2634.Name = "Following error for the fixed stop\ndetection";
			this.Label_P2634.SchemaType = SchemaType.Default;
			this.Label_P2634.Size = new Size(315, 36);
			this.Label_P2634.Style = LabelStyle.Default;
			this.Label_P2634.Text = this.Label_P2634.Name;
			this.Label_P2634.TextAlign = ContentAlignment.MiddleLeft;
			this.Label_P2634.Enabled = true;
			this.EditField_P2634.Location = new Point(480, 161);
			this.EditField_P2634.Name = "EditField_P2634";
			this.EditField_P2634.ShouldValidateValue = true;
			this.EditField_P2634.Size = new Size(180, 18);
			this.EditField_P2634.Text = "";
			this.EditField_P2634.TextAlign = HorizontalAlignment.Right;
			this.EditField_P2634.ShowUnitText = true;
			this.EditField_P2634.ValueChanged += new EventHandler(this.EditField_P2634_ValueChanged);
			this.Label_P2635.LabelLines = LabelLine.Two;
			this.Label_P2635.Location = new Point(480, 299);
			this.Label_P2635.Name = "Position tolerance after fixed stop\ndetection";
			this.Label_P2635.SchemaType = SchemaType.Default;
			this.Label_P2635.Size = new Size(250, 36);
			this.Label_P2635.Style = LabelStyle.Default;
			this.Label_P2635.Text = this.Label_P2635.Name;
			this.Label_P2635.TextAlign = ContentAlignment.MiddleLeft;
			this.Label_P2635.Enabled = true;
			this.EditField_P2635.Location = new Point(480, 340);
			this.EditField_P2635.Name = "EditField_P2635";
			this.EditField_P2635.ShouldValidateValue = true;
			this.EditField_P2635.Size = new Size(180, 18);
			this.EditField_P2635.Text = "";
			this.EditField_P2635.TextAlign = HorizontalAlignment.Right;
			this.EditField_P2635.ShowUnitText = true;
			this.EditField_P2635.ValueChanged += new EventHandler(this.EditField_P2635_ValueChanged);
			this.Picture_FixedStopDiag.BackgroundImage = DpiWrapper.GetScaledImagesForHDPI(V90PNResources.ProgramTraverseBlocks);
			this.Picture_FixedStopDiag.BackgroundImageLayout = ImageLayout.Center;
			this.Picture_FixedStopDiag.Location = new Point(226, 120);
			this.Picture_FixedStopDiag.Name = "Picture_FixedStopDiag";
			this.Picture_FixedStopDiag.Size = new Size(239, 239);
			this.Picture_FixedStopDiag.TabIndex = 8;
			this.Picture_FixedStopDiag.TabStop = false;
			this.SetPosition_Horizontal_Line.EndLineCap = LineCap.Round;
			this.SetPosition_Horizontal_Line.EndPoint = new Point(153, 5);
			this.SetPosition_Horizontal_Line.LineStyle = LineStyle.Solid;
			this.SetPosition_Horizontal_Line.Location = new Point(210, 80);
			this.SetPosition_Horizontal_Line.Name = "SetPosition_Horizontal_Line";
			this.SetPosition_Horizontal_Line.Size = new Size(385, 10);
			this.SetPosition_Horizontal_Line.StartLineCap = LineCap.Round;
			this.SetPosition_Horizontal_Line.StartPoint = new Point(5, 5);
			this.SetPosition_Horizontal_Line.TabIndex = 6;
			this.SetPosition_Horizontal_Line.Text = "SetPosition_Horizontal_Line";
			this.ProgrammedEndPositon_Horizontal_Line.EndLineCap = LineCap.Round;
			this.ProgrammedEndPositon_Horizontal_Line.EndPoint = new Point(93, 5);
			this.ProgrammedEndPositon_Horizontal_Line.LineStyle = LineStyle.Solid;
			this.ProgrammedEndPositon_Horizontal_Line.Location = new Point(210, 380);
			this.ProgrammedEndPositon_Horizontal_Line.Name = "ProgrammedEndPositon_Horizontal_Line";
			this.ProgrammedEndPositon_Horizontal_Line.Size = new Size(390, 10);
			this.ProgrammedEndPositon_Horizontal_Line.StartLineCap = LineCap.Round;
			this.ProgrammedEndPositon_Horizontal_Line.StartPoint = new Point(5, 5);
			this.ProgrammedEndPositon_Horizontal_Line.TabIndex = 6;
			this.ProgrammedEndPositon_Horizontal_Line.Text = "ProgrammedEndPositon_Horizontal_Line";
			this.ActualPosAtFxStop_Horizontal_Line.EndLineCap = LineCap.Round;
			this.ActualPosAtFxStop_Horizontal_Line.EndPoint = new Point(177, 5);
			this.ActualPosAtFxStop_Horizontal_Line.LineStyle = LineStyle.Solid;
			this.ActualPosAtFxStop_Horizontal_Line.Location = new Point(210, 415);
			this.ActualPosAtFxStop_Horizontal_Line.Name = "ActualPosAtFxStop_Horizontal_Line";
			this.ActualPosAtFxStop_Horizontal_Line.Size = new Size(390, 10);
			this.ActualPosAtFxStop_Horizontal_Line.StartLineCap = LineCap.Round;
			this.ActualPosAtFxStop_Horizontal_Line.StartPoint = new Point(5, 5);
			this.ActualPosAtFxStop_Horizontal_Line.TabIndex = 6;
			this.ActualPosAtFxStop_Horizontal_Line.Text = "ActualPosAtFxStop_Horizontal_Line";
			this.SetPosition_Vertical_Line.EndLineCap = LineCap.Round;
			this.SetPosition_Vertical_Line.EndPoint = new Point(5, 50);
			this.SetPosition_Vertical_Line.LineStyle = LineStyle.Solid;
			this.SetPosition_Vertical_Line.Location = new Point(353, 40);
			this.SetPosition_Vertical_Line.Name = "Traversing_Block_Number_Circle_Line";
			this.SetPosition_Vertical_Line.Size = new Size(171, 10);
			this.SetPosition_Vertical_Line.StartLineCap = LineCap.Round;
			this.SetPosition_Vertical_Line.StartPoint = new Point(5, 85);
			this.ProgrammedEndPositon_Vertical_Line.EndLineCap = LineCap.Round;
			this.ProgrammedEndPositon_Vertical_Line.EndPoint = new Point(5, 49);
			this.ProgrammedEndPositon_Vertical_Line.LineStyle = LineStyle.Solid;
			this.ProgrammedEndPositon_Vertical_Line.Location = new Point(293, 315);
			this.ProgrammedEndPositon_Vertical_Line.Name = "Traversing_Block_Number_Circle_Line";
			this.ProgrammedEndPositon_Vertical_Line.Size = new Size(171, 10);
			this.ProgrammedEndPositon_Vertical_Line.StartLineCap = LineCap.Round;
			this.ProgrammedEndPositon_Vertical_Line.StartPoint = new Point(5, 70);
			this.ActualPosAtFxStop_Vertical_Line.EndLineCap = LineCap.Round;
			this.ActualPosAtFxStop_Vertical_Line.EndPoint = new Point(5, 20);
			this.ActualPosAtFxStop_Vertical_Line.LineStyle = LineStyle.Solid;
			this.ActualPosAtFxStop_Vertical_Line.Location = new Point(377, 335);
			this.ActualPosAtFxStop_Vertical_Line.Name = "Traversing_Block_Number_Circle_Line";
			this.ActualPosAtFxStop_Vertical_Line.Size = new Size(171, 10);
			this.ActualPosAtFxStop_Vertical_Line.StartLineCap = LineCap.Round;
			this.ActualPosAtFxStop_Vertical_Line.StartPoint = new Point(5, 85);
			base.Controls.Add(this.Label_SetPosition);
			base.Controls.Add(this.Label_ProgrammedEndPosition);
			base.Controls.Add(this.Label_ActualPositionAtFixedStop);
			base.Controls.Add(this.Label_P2634);
			base.Controls.Add(this.Label_P2635);
			base.Controls.Add(this.EditField_P2634);
			base.Controls.Add(this.EditField_P2635);
			base.Controls.Add(this.Picture_FixedStopDiag);
			base.Controls.Add(this.SetPosition_Horizontal_Line);
			base.Controls.Add(this.ProgrammedEndPositon_Horizontal_Line);
			base.Controls.Add(this.ActualPosAtFxStop_Horizontal_Line);
			base.Controls.Add(this.SetPosition_Vertical_Line);
			base.Controls.Add(this.ProgrammedEndPositon_Vertical_Line);
			base.Controls.Add(this.ActualPosAtFxStop_Vertical_Line);
		}

		/// <summary>
		/// This handler and its P2634 counterpart differ only in the symbol they write. Another
		/// bound parameter would need its own handler, a hookup here in InitializeComponent and an
		/// unhook in Dispose.
		/// </summary>
		private void EditField_P2635_ValueChanged(object sender, EventArgs e)
		{
			// Offline, this handler writes nothing to the drive.
			if (base.IsOnline)
			{
				base.SymbolWriter.WriteSync(this.m_P2635Symbol);
			}
		}

		private void EditField_P2634_ValueChanged(object sender, EventArgs e)
		{
			// Offline, this handler writes nothing to the drive.
			if (base.IsOnline)
			{
				base.SymbolWriter.WriteSync(this.m_P2634Symbol);
			}
		}

		/// <summary>
		/// Assigned in Initialize and read by the value handler. It stays null when the panel is
		/// built through the factory constructor, which never calls Initialize.
		/// </summary>
		private Symbol m_P2634Symbol;

		private Symbol m_P2635Symbol;

		private Label Label_SetPosition;

		private Label Label_ProgrammedEndPosition;

		private Label Label_ActualPositionAtFixedStop;

		private Label Label_P2634;

		private Label Label_P2635;

		/// <summary>
		/// Its ValueChanged handler is attached in InitializeComponent and removed in Dispose, as
		/// is the handler for EditField_P2635.
		/// </summary>
		private TextBox EditField_P2634;

		private TextBox EditField_P2635;

		private LineControl SetPosition_Horizontal_Line;

		private LineControl SetPosition_Vertical_Line;

		private LineControl ProgrammedEndPositon_Horizontal_Line;

		private LineControl ProgrammedEndPositon_Vertical_Line;

		private LineControl ActualPosAtFxStop_Horizontal_Line;

		private LineControl ActualPosAtFxStop_Vertical_Line;

		private PictureBox Picture_FixedStopDiag;
	}
}
