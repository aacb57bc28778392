/*
 * Shows a small compare icon next to a bound edit control and keeps it in step with how the bound
 * property's value compares with the matching offline symbol value. The constructor runs a first
 * comparison and subscribes valuechanged to property changes on both adapters and to layout. Each
 * comparison sets CompareState, which swaps the icon and calls the caller's EventHandler. Clicking
 * the icon, or pressing Enter or Down while it has focus, opens a popup OfflineValueCtlMDD built
 * lazily for the edit control's type and places it on screen near the icon. The popup's Exit hands
 * the highlight and focus back to this icon, and this control disposes the popup.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison
{
    /// <summary>
    /// Summary description for ComparisonCtl.
    /// </summary>
    internal class ComparisonCtlMDD : Siemens.Automation.UI.Controls.UserControl
    {
        // Grafical Inits
        private static readonly Image s_ComparestateNone = new Icon(Siemens.Automation.Basics.Icons.ICO_PE_CompareOnNotCompared, 16, 16).ToBitmap();
        private static readonly Image s_ComparestateIdentical = new Icon(Siemens.Automation.Basics.Icons.ICO_PE_CompareOffEqual, 16, 16).ToBitmap();
        private static readonly Image s_ComparestateDifferent = new Icon(Siemens.Automation.Basics.Icons.ICO_PE_CompareOnUnEqual, 16, 16).ToBitmap();
        /// <summary>
        /// Declared before the three drop-down variants below because static fields initialize in
        /// textual order and AddDropDownImage draws this image; moving it below them would leave it
        /// null when they are built.
        /// </summary>
        private static readonly Image s_DropDownIcon = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Properties.Resources.Icon_DropDown.ToBitmap();
        /// <summary>
        /// Editable variants are the compare icon with the drop-down arrow beside it, 28x16 like
        /// panel1, used whenever the control is not read-only.
        /// </summary>
        private static readonly Image s_ComparestateNoneDropDown = AddDropDownImage(s_ComparestateNone);
        private static readonly Image s_ComparestateIdenticalDropDown = AddDropDownImage(s_ComparestateIdentical);
        private static readonly Image s_ComparestateDifferentDropDown = AddDropDownImage(s_ComparestateDifferent);

        /// <summary>
        /// Binding of the edit control this icon belongs to, set once in the constructor; it
        /// supplies the target value, the bit index, the edit control and the parent control.
        /// </summary>
        private Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.PropertyBindingMDD m_PropertyBinding = null;
        private CompareState m_CompareState = CompareState.none;

        /// <summary>
        /// Die Base Symbolische Adresse in diesem Fall "Symbole.Offline"
        /// </summary>
        private IPropertyAdapter m_OfflineSymbol = null;

        /// <summary>
        /// Caller's callback, run after every CompareState assignment, including the reset to none
        /// at the start of each comparison.
        /// </summary>
        private EventHandler m_EventHandler = null;

        /// <summary>
        /// Falls sich bei der ComboBox der Wert along der Symbolischen Adresse verändert,
        /// so wird es hier eingetragen.
        /// </summary>
        private EventHandler m_OfflineValueEventHandler = null;

        /// <summary>
        /// falls die Combobox geschloßen wird oder ein Fokus verliert,
        /// gelanden wir hier.
        /// </summary>
        private EventHandler m_DropDownClosedEventHandler = null;

        /// <summary>
        /// Created on the first read of OfflineValueControl, reused afterwards and disposed in
        /// Dispose.
        /// </summary>
        private OfflineValueCtlMDD m_OfflineValueControl = null;

        /// <summary>
        /// True selects the plain icon and false the drop-down icon; because it starts true, the
        /// icon shows no arrow until ReadOnly is set to false.
        /// </summary>
        private bool m_readonly = true;

        internal OfflineValueCtlMDD OfflineValueControl
        {
            get
            {
                // ValueControl may return null, in which case the field stays null and the next
                // read tries again.
                if (this.m_OfflineValueControl == null)
                {
                    this.m_OfflineValueControl = ValueControl();

                    // DropDownClosed is wired only here, on first creation, and only when the
                    // popup's edit control is a ComboBox; a handler assigned after the first read
                    // is never attached.
                    if (this.DropDownClosed != null && this.m_OfflineValueControl != null)
                    {
                        if (this.m_OfflineValueControl.PropertyBinding.EditControl is Siemens.Automation.UI.Controls.ComboBox)
                        {
                            ((Siemens.Automation.UI.Controls.ComboBox)this.m_OfflineValueControl.PropertyBinding.EditControl).DropDownClosed += new EventHandler(this.DropDownClosed);
                        }
                    }
                }

                return this.m_OfflineValueControl;
            }
        }

        internal bool ReadOnly
        {
            set
            {
                this.Enabled = !value;
                m_readonly = value;
                // The icon is chosen only in the CompareState setter, so reassigning the unchanged
                // state redraws it for the new mode; this also fires EventHandler.
                this.CompareState = m_CompareState;
            }

            get
            {
                return m_readonly;
            }
        }

        /// <summary>
        /// Sehr haessliche Sache. Hier wird auf Key-Events reagiert.
        /// Diese aufzufangen ist nicht so optimal.
        /// </summary>
        /// <param name="msg">msg.</param>
        /// <param name="keyData">keyData.</param>
        /// <returns>boolean</returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Handles the Windows key-down, system-key-down and key-up messages; the key is read
            // from WParam rather than keyData, so modifier keys are not considered.
            if (msg.Msg == 0x100 || msg.Msg == 0x104 || msg.Msg == 0x101)
            {
                Keys key = (Keys)msg.WParam;
                switch (key)
                {
                    // Enter or Down behave like a click on the icon, and the key is reported as
                    // handled so it goes no further.
                    case Keys.Enter:
                    case Keys.Down:
                        {
                            ComparisonCtl_MouseClick(this, null);
                            return true;
                        }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// panel1 uses ImageLayout.None, so the image is drawn unscaled from its top-left corner.
        /// </summary>
        private void setIcon(Image i)
        {
            this.panel1.BackgroundImage = i;
        }

        internal EventHandler EventHandler
        {
            set
            {
                m_EventHandler = value;
            }

            get
            {
                return m_EventHandler;
            }
        }

        internal EventHandler OfflineValueChanged
        {
            set
            {
                m_OfflineValueEventHandler = value;
            }

            get
            {
                return m_OfflineValueEventHandler;
            }
        }

        internal EventHandler DropDownClosed
        {
            set
            {
                m_DropDownClosedEventHandler = value;
            }

            get
            {
                return m_DropDownClosedEventHandler;
            }
        }

        internal CompareState CompareState
        {
            get
            {
                return m_CompareState;
            }

            set
            {
                m_CompareState = value;

                // With m_readonly true the plain 16x16 icon is shown, otherwise the 28x16
                // drop-down variant; a value outside the three cases leaves the icon unchanged but
                // still fires the handler.
                switch (value)
                {
                    case CompareState.different:
                        {
                            this.setIcon(m_readonly ? s_ComparestateDifferent : s_ComparestateDifferentDropDown);
                            break;
                        }

                    case CompareState.identical:
                        {
                            this.setIcon(m_readonly ? s_ComparestateIdentical : s_ComparestateIdenticalDropDown);
                            break;
                        }

                    case CompareState.none:
                        {
                            this.setIcon(m_readonly ? s_ComparestateNone : s_ComparestateNoneDropDown);
                            break;
                        }
                }

                // hier wird das SelectControl ausgeloest. um z.B. den OK - Button zu machen.
                if (m_EventHandler != null)
                {
                    m_EventHandler(this, new EventArgs());
                }
            }
        }

        internal IPropertyAdapter OfflineSymbol
        {
            get
            {
                // Looked up once from the parent control's offline symbols by the bound property
                // name with DOType.DOSERVO and cached; if OfflineSymbols is null the result stays
                // null and the lookup repeats on the next read.
                if (this.m_OfflineSymbol == null)
                {
                    ISymbols symbol = this.m_PropertyBinding.ParentControl.OfflineSymbols;
                    if (symbol != null)
                    {
                        this.m_OfflineSymbol = symbol.GetPropAdapt(this.m_PropertyBinding.PropAdapt.PropertyName, DOType.DOSERVO);
                    }
                }

                return this.m_OfflineSymbol;
            }
        }

        public ComparisonCtlMDD(PropertyBindingMDD propertyBindingMDD)
        {
            // Must be assigned first because OfflineSymbol and valuechanged read it.
            m_PropertyBinding = propertyBindingMDD;
            this.InitializeComponent();

            // The first comparison runs after InitializeComponent so that panel1 exists for
            // setIcon; m_EventHandler cannot have been set yet, so no callback fires here.
            valuechanged(null, new PropertyAdapterUpdateEventArgs());

            this.Layout += new LayoutEventHandler(this.panel1_Layout);
            // Both adapters feed valuechanged, so a change on either side recomputes the state;
            // this line requires OfflineSymbol to resolve to an adapter.
            this.OfflineSymbol.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.valuechanged);
            this.m_PropertyBinding.PropAdapt.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.valuechanged);

            this.MouseClick += new MouseEventHandler(this.ComparisonCtl_MouseClick);
            // Gaining and losing focus reuse the hover and leave handlers, so keyboard focus is
            // highlighted like the mouse.
            this.GotFocus += new EventHandler(this.ComparisonCtl_MouseHover);
            this.LostFocus += new EventHandler(this.ComparisonCtl_MouseLeave);
        }

        /// <summary>
        /// Hier wird der Combobox-Wert geändert oder er verändert sich selbst.
        /// </summary>
        protected virtual void valuechanged(object sender, PropertyAdapterUpdateEventArgs eventArgs)
        {
            object source = OfflineSymbol.PropertyValue;
            object target = this.m_PropertyBinding.PropAdapt.PropertyValue;

            // Resetting to none first means every call fires EventHandler at least once, and twice
            // when a final state is then set.
            this.CompareState = CompareState.none;

            // When both values are null, or only the bound value is null, the state stays none;
            // only a missing offline value next to a present bound value counts as different.
            if (source == null && target == null)
            {
                return;
            }

            if (source != null && target == null)
            {
                return;
            }

            if (source == null && target != null)
            {
                this.CompareState = CompareState.different;
                return;
            }

            object newsource = OfflineSymbol.PropertyValue;
            object newtarget = this.m_PropertyBinding.PropAdapt.PropertyValue;
            // With a bit index other than -1 only that bit of each value is compared, so other
            // bits in the same word never make the state different.
            if (m_PropertyBinding.BitIndex != -1)
            {
                newsource = SymbolDescription.getBit(OfflineSymbol.PropertyValue, this.m_PropertyBinding.BitIndex);
                newtarget = SymbolDescription.getBit(this.m_PropertyBinding.PropAdapt.PropertyValue, m_PropertyBinding.BitIndex);
            }

            // Utilities.EqualValue compares the two values with the offline adapter as context;
            // when it reports equal the state is identical, otherwise the code falls through to
            // different.
            if (Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.EqualValue(newsource, newtarget, this.OfflineSymbol))
            {
                this.CompareState = CompareState.identical;
                return;
            }

            if (Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.EqualValue(newsource, newtarget, this.OfflineSymbol))
            {
                this.CompareState = CompareState.identical;
                return;
            }

            this.CompareState = CompareState.different;
        }

        private static Image AddDropDownImage(Image compareIcon)
        {
            // The canvas is 28x16: the 16x16 compare icon sits at x 0 to 15, x 16 stays empty, and
            // the drop-down image is scaled into the 11x16 area from x 17 to 27.
            Bitmap b = new Bitmap(28, 16);

            // Get a graphics object from the new image.
            Graphics g = Graphics.FromImage(b);

            g.DrawImage(compareIcon, new Point(0, 0));
            g.DrawImage(s_DropDownIcon, 17, 0, 11, 16);

            return b;
        }

        #region Designer area

        internal void SetTabIndex(int i)
        {
            // Being a tab stop lets the control take keyboard focus, which ProcessCmdKey needs in
            // order to see Enter and Down.
            this.TabStop = true;
            this.TabIndex = i;
        }

        /// <summary>
        /// Hier wird das Comparecontrol upgedated.
        /// </summary>
        internal OfflineValueCtlMDD ValueControl()
        {
            OfflineValueCtlMDD control = null;

            // The exact runtime type is matched, so subclasses of TextBox or ComboBox and every
            // other control get null, and clicking then shows no popup.
            if (m_PropertyBinding.EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
            {
                control = new OfflineValueCtlTextboxMDD(m_PropertyBinding, this.OfflineSymbol);
            }
            else if (m_PropertyBinding.EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
            {
                // The ComboBox popup binds its own combo box to the offline symbol, so that combo
                // shows the offline value.
                control = new OfflineValueCtlComboBoxMDD(m_PropertyBinding, this.OfflineSymbol);
            }

            return control;
        }

        private void ComparisonCtl_MouseClick(object sender, MouseEventArgs e)
        {
            Point coord = new Point();
            OfflineValueCtlMDD control = this.OfflineValueControl;
            if (this.OfflineValueChanged != null && control != null)
            {
                // On every click that reaches here, the caller's OfflineValueChanged handler is
                // added to the popup binding's symbol.
                control.PropertyBinding.Symbol.ValueChangedEvent += this.OfflineValueChanged;
            }

            if (control != null)
            {
                control.ShowAcknowledgeArea = false;
                Size maxsize = new Size(0, 0);

                // Without multiple compare a click toggles the popup: a visible popup is hidden
                // and focus returns to the edit control. With multiple compare, a visible popup
                // only moves focus back to this icon, as the else branch does.
                if (!m_PropertyBinding.ParentControl.MultipeCompare && control.Visible)
                {
                    control.Hide();
                    m_PropertyBinding.EditControl.Select();
                    return;
                }

                if (!control.Visible)
                {
                    // fieldSize is how far to the right of the icon's left edge a TextBox popup
                    // starts: 10 pixels short of the icon width, or the full width with multiple
                    // compare.
                    int fieldSize = base.Size.Width - 10;
                    if (m_PropertyBinding.ParentControl.MultipeCompare)
                    {
                        fieldSize = base.Size.Width;
                    }

                    // The popup is a separate form, so it needs screen coordinates; base.Location
                    // is relative to the parent, hence the parent's PointToScreen.
                    Point location = base.Parent.PointToScreen(base.Location);
                    if (m_PropertyBinding.EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
                    {
                        // Example: an icon at screen (100, 200) with size 30x18 and no multiple
                        // compare gives fieldSize 20 and coord (120, 218), which becomes 219 after
                        // the one-pixel shift below.
                        coord = new Point(location.X + fieldSize, location.Y + base.Size.Height);
                        control.PropertyBinding.EditControl.Size = new Size(m_PropertyBinding.EditControl.Size.Width, m_PropertyBinding.EditControl.Size.Height);
                        maxsize = new Size(control.PropertyBinding.EditControl.Location.X + control.PropertyBinding.EditControl.Size.Width + 3, control.Size.Height);
                    }
                    else if (m_PropertyBinding.EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
                    {
                        // The popup's combo takes the bound combo's width, and the popup width is
                        // the combo's right edge plus 3. X then aligns the popup's right edge with
                        // the icon's right edge. With the combo at X 88 and a bound width of 120,
                        // the width is 211, and an icon at screen X 100 of width 30 gives X -81.
                        control.PropertyBinding.EditControl.Size = new Size(m_PropertyBinding.EditControl.Size.Width, control.PropertyBinding.EditControl.Size.Height);
                        maxsize = new Size(control.PropertyBinding.EditControl.Location.X + control.PropertyBinding.EditControl.Size.Width + 3, control.Size.Height);
                        control.PropertyBinding.EditControl.Size = new Size(maxsize.Width - control.PropertyBinding.EditControl.Location.X - 3, control.PropertyBinding.EditControl.Size.Height);
                        coord = new Point(location.X + base.Size.Width - maxsize.Width, location.Y + m_PropertyBinding.EditControl.Size.Height);
                    }
                    else if (m_PropertyBinding.EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.CheckBox))
                    {
                        ((Siemens.Automation.UI.Controls.CheckBox)control.PropertyBinding.EditControl).Text = "";
                        // A CheckBox popup shows only an 18x18 box with its text cleared,
                        // right-aligned to the icon the same way.
                        control.PropertyBinding.EditControl.Size = new Size(18, 18);
                        maxsize = new Size(control.PropertyBinding.EditControl.Location.X + control.PropertyBinding.EditControl.Size.Width + 1, control.Size.Height);
                        coord = new Point(location.X + base.Size.Width - maxsize.Width, location.Y + m_PropertyBinding.EditControl.Size.Height);
                    }

                    coord.Y += 1;
                    control.Location = coord;
                    // The icon keeps this highlight while the popup is open, because the leave
                    // handler resets colors only when the popup is hidden; the popup's Exit resets
                    // them.
                    this.setColor();
                    // maxsize is applied as both cap and size before Show and as size again after
                    // it, so the popup ends at the computed size.
                    control.MaximumSize = maxsize;
                    control.Size = maxsize;

                    control.Show(this);
                    control.Size = maxsize;
                    // Focus moves into the popup's edit control so that its keys reach the popup's
                    // ProcessCmdKey.
                    control.PropertyBinding.EditControl.Focus();
                    control.BringToFront();
                }
                else
                {
                    this.Focus();
                }
            }
        }

        private void panel1_Layout(object sender, LayoutEventArgs e)
        {
            // Every layout pass reruns the comparison with null arguments, so valuechanged must
            // not rely on its parameters, and EventHandler fires on each layout.
            valuechanged(null, null);
        }

        private void ComparisonCtl_MouseLeave(object sender, EventArgs e)
        {
            // Colors stay highlighted while the popup is visible.
            if (this.m_OfflineValueControl == null || !this.m_OfflineValueControl.Visible)
            {
                this.resetColor();
            }
        }

        internal void resetColor()
        {
            this.BackColor = Color.Transparent;
            this.panel1.BackColor = Color.Transparent;
        }

        internal void setColor()
        {
            // The open-popup highlight uses the plain border color, while hover uses the hover
            // border color; panel1 gets the toolbar hover color in both cases.
            var theme = ThemeManager.Instance.GetTheme();
            this.panel1.BackColor = theme.Color.ToolBarButtonHov;
            this.BackColor = theme.Color.TextfieldBorder;
        }

        private void ComparisonCtl_MouseHover(object sender, EventArgs e)
        {
            var theme = ThemeManager.Instance.GetTheme();
            this.panel1.BackColor = theme.Color.ToolBarButtonHov;
            this.BackColor = theme.Color.TextfieldBorderHover;
        }

        #endregion Designer area

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The popup is a separate form that is not among Controls, so it is disposed here
                // explicitly.
                if (this.m_OfflineValueControl != null)
                    this.m_OfflineValueControl.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Carries the compare icon as its background image at (1,1) inside the bordered 30x18
        /// control, and forwards clicks, hover, enter and leave to the same handlers as the control
        /// itself.
        /// </summary>
        private Siemens.Automation.UI.Controls.Panel panel1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComparisonCtlMDD));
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
            this.panel1.MouseClick += new MouseEventHandler(this.ComparisonCtl_MouseClick);
            this.panel1.Enter += new System.EventHandler(this.ComparisonCtl_MouseHover);
            this.panel1.MouseHover += new System.EventHandler(this.ComparisonCtl_MouseHover);
            this.panel1.MouseLeave += new System.EventHandler(this.ComparisonCtl_MouseLeave);
            this.panel1.Leave += new System.EventHandler(this.ComparisonCtl_MouseLeave);
            // 
            // ComparisonCtl
            // 
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
            this.Margin = new System.Windows.Forms.Padding(1);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Name = "ComparisonCtl";
            this.Size = new System.Drawing.Size(30, 18);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackColor = Color.Transparent;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }
}
