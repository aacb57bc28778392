/*
 * Shows a combo box bound to the symbol fetched with (2, 29240). Beside it sit a label, an LED and
 * a line tied to the bit read with index 2 from the symbol fetched with (2, 2092). Initialize
 * fetches both symbols, renames the combo box's three enum entries, creates the two bindings and
 * hooks both value-changed events, so later value changes re-run EnableControls. EnableControls
 * shows or hides the LED group for the current selection. It then calls
 * UpdateControlModePropertyAdapter, which writes two hide flags into property adapters and
 * refreshes the surrounding property view. Dispose detaches the handlers added in Initialize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using LED = Siemens.Automation.UI.Controls.LED;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.Referencing
{
    internal class ActiveReferencingCtl : UserControlBase, ICustomControlInitialize
    {
        #region data members

        /// <summary>
        /// Kept after Initialize so Dispose can detach the ValueChangedEvent handlers added to
        /// these symbols.
        /// </summary>
        private Symbol m_29240Symbol;
        private Symbol m_R2092Symbol;
        private Siemens.Automation.UI.Controls.ComboBox EditField29240;
        private Siemens.Automation.UI.Controls.Label Label29240;
        private Siemens.Automation.UI.Controls.Label Label_ExternalReferencecam;
        /// <summary>
        /// Its State follows the bit read with index 2 from the 2092 symbol, and only while online.
        /// </summary>
        private LED EditField_2092_2;
        private LineControl StLine2092;
        #endregion

        internal override int HelpId
        {
            get
            {
                return 160011;
            }
        }

        #region internal
        /// <summary>
        /// Konstruktor für den Designer. Er darf nicht verwendet werden.
        /// Wird diese Klasse mit Hilfe dieses Konstruktors erzeugt und weiterverarbeitet, sind alle Methoden dieser Klasse zu überprüfen.
        /// </summary>
        internal ActiveReferencingCtl()

        {
            // Designer-only path: no factory, no DPI scaling and no BaseInit call.
            InitializeComponent();
        }
        #endregion

        #region constructors

        internal ActiveReferencingCtl(IUserControlFactory factory)
            : base(factory)

        {
            // Layout stays suspended while DPI scaling is applied, the designer controls are
            // created and BaseInit runs, so the control is laid out once at ResumeLayout.
            this.SuspendLayout();
            DpiWrapper.ApplyDpiScaling(this);
            InitializeComponent();
            BaseInit();
            this.ResumeLayout();
        }
        #endregion
        #region ICustomControlInitialize Members
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            this.SuspendLayout();
            // Without parameters nothing is bound or subscribed, and only the base state refresh
            // below runs.
            if (parameters != null)
            {
                this.baseInitialize(propertyContainer, parameters);
                this.m_29240Symbol = this.Symbols.getSymbol(2, 29240);
                // The enum names are replaced before the binding below is created from the same
                // symbol.
                this.UpdateP29240ItemNames(this.m_29240Symbol);
                this.m_R2092Symbol = this.Symbols.getSymbol(2, 2092);
                int propertyBindingIndex = 0;
                // Exactly two bindings are made. The pre-increment moves the index from 0 to 1, so
                // slot 0 holds the combo box with its label and slot 1 the LED with the external
                // reference cam label.
                this.PropertyBindings = new PropertyBinding[2];
                this.PropertyBindings[propertyBindingIndex] = PropertyBinding.CreatePropertyBinding(this, this.m_29240Symbol, this.Label29240, this.EditField29240, true, -1);
                this.PropertyBindings[++propertyBindingIndex] = PropertyBinding.CreatePropertyBinding(true, this, this.m_R2092Symbol, this.Label_ExternalReferencecam, this.EditField_2092_2, true, -1, 2);
                // Each value change of the 29240 symbol re-runs the visibility logic, so the LED
                // group follows the selection.
                this.m_29240Symbol.ValueChangedEvent += new EventHandler(this.EditField29240_SelectedIndexChanged);
                this.m_R2092Symbol.ValueChangedEvent += new EventHandler(this.LedStatus_ValueChangedEvent);
                this.Label29240.Text = new MultiLanguageString("Text_Label_29240", typeof(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources)).ToString();

                // Individual text translation
                Label_ExternalReferencecam.Text = new MultiLanguageString(V90PNResources.Label_ExternalReferencecam).ToString();

                // EnableControls detaches the EnabledChanged handler itself, so the handler is
                // attached only after this first run.
                this.AdaptVertical();
                this.EnableControls();
                this.Label_ExternalReferencecam.EnabledChanged += new EventHandler(this.Label_ExternalReferencecam_EnabledChanged);
            }

            // Runs whether or not parameters were given, so the base class always refreshes its
            // state once.
            base.StateChanged((object)null, (StateEventArg)null);
            this.ResumeLayout();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Selection indices 0 and 2 hide and disable the cam label, LED and line, and every other
        /// index shows and enables them; for example, selecting index 1 makes all three visible.
        /// The EnabledChanged handler is detached first so that setting Enabled here does not call
        /// back into this method. Callers re-attach it afterwards.
        /// </summary>
        private void EnableControls()
        {
           
            if (EditField29240.SelectedIndex == 0 || EditField29240.SelectedIndex == 2)

            {
                
                this.Label_ExternalReferencecam.EnabledChanged -= new EventHandler(this.Label_ExternalReferencecam_EnabledChanged);
                Label_ExternalReferencecam.Visible = false;
                EditField_2092_2.Visible = false;

                this.Label_ExternalReferencecam.Enabled = false;
                EditField_2092_2.Enabled = false;

                this.StLine2092.Visible = false;

            }
             else
            {
                this.Label_ExternalReferencecam.EnabledChanged -= new EventHandler(this.Label_ExternalReferencecam_EnabledChanged);
                Label_ExternalReferencecam.Visible = true;
                // Both the label and the lamp are re-enabled here.
                EditField_2092_2.Visible = true;

                this.Label_ExternalReferencecam.Enabled = true;
                EditField_2092_2.Enabled = true;

                this.StLine2092.Visible = true;
            }

            

            
            // Runs after the visibility change, so the direction-control flags always follow the
            // current selection.
            this.UpdateControlModePropertyAdapter();
        }

        /// <summary>
        /// Writes entries 0, 1 and 2 by index, so the symbol's description must hold at least three
        /// enum entries.
        /// </summary>
        private void UpdateP29240ItemNames(Symbol pSymbol)
        {
            pSymbol.SymbolDescription.EnumDescriptions[1].Name = new MultiLanguageString(V90PNResources.M_29240_EnumDescriptions_1).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[2].Name = new MultiLanguageString(V90PNResources.M_29240_EnumDescriptions_2).ToString();
            pSymbol.SymbolDescription.EnumDescriptions[0].Name = new MultiLanguageString(V90PNResources.M_29240_EnumDescriptions_0).ToString();
        }

        /// <summary>
        /// Maps the selection to two hide flags. Index 0 clears both, index 1 hides only the
        /// approach-direction control and index 2 hides only the referencing-direction control; any
        /// other index writes nothing. Each case first checks the current flag values and writes,
        /// invalidates and refreshes the property view only when that check finds a change is due.
        /// </summary>
        private void UpdateControlModePropertyAdapter()
        {

            IPropertyAdapter propertyAdapter1 = this.getPropertyAdapter(V90PNResources.HideApproachDirectionControl);
            IPropertyAdapter propertyAdapter2 = this.getPropertyAdapter(V90PNResources.HideReferencingDirectionControl);
            // When neither adapter is registered there is nothing to drive, and layout is left
            // alone.
            if (propertyAdapter1 == null && propertyAdapter2 == null)
                return;
            this.SuspendLayout();
            switch (this.EditField29240.SelectedIndex)
            {
                case 0:
                    // Skips the update when both flags are already false.
                    if (!(bool)this.getPropertyAdapter(V90PNResources.HideApproachDirectionControl).PropertyValue && !(bool)this.getPropertyAdapter(V90PNResources.HideReferencingDirectionControl).PropertyValue)
                        break;
                    this.Invalidate();
                    this.getPropertyAdapter(V90PNResources.HideApproachDirectionControl).PropertyValue = (object)false;
                    this.getPropertyAdapter(V90PNResources.HideReferencingDirectionControl).PropertyValue = (object)false;
                    this.PropertyViewControlWrapper.UpdatePropertyView();
                    break;
                case 1:
                    // Only the approach flag is checked before both flags are written.
                    if ((bool)this.getPropertyAdapter(V90PNResources.HideApproachDirectionControl).PropertyValue)
                        break;
                    this.Invalidate();
                    this.getPropertyAdapter(V90PNResources.HideApproachDirectionControl).PropertyValue = (object)true;
                    this.getPropertyAdapter(V90PNResources.HideReferencingDirectionControl).PropertyValue = (object)false;
                    this.PropertyViewControlWrapper.UpdatePropertyView();
                    break;
                case 2:
                    // Only the referencing flag is checked before both flags are written.
                    if ((bool)this.getPropertyAdapter(V90PNResources.HideReferencingDirectionControl).PropertyValue)
                        break;
                    this.Invalidate();
                    this.getPropertyAdapter(V90PNResources.HideApproachDirectionControl).PropertyValue = (object)false;
                    this.getPropertyAdapter(V90PNResources.HideReferencingDirectionControl).PropertyValue = (object)true;
                    this.PropertyViewControlWrapper.UpdatePropertyView();
                    break;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Raised by the 29240 symbol's value change. It re-attaches the EnabledChanged handler
        /// that EnableControls detached.
        /// </summary>
        private void EditField29240_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableControls();
            this.Label_ExternalReferencecam.EnabledChanged += new EventHandler(this.Label_ExternalReferencecam_EnabledChanged);
        }

        private void LedStatus_ValueChangedEvent(object sender, EventArgs e)
        {
            // The bit is read in every state, but the LED and the visibility are updated only
            // while online.
            bool bit = SymbolDescription.getBit(Utility.GetCurrentValue(this.Symbols, this.SymbolReader, 2, 2092, this.IsOnline), 2);
            if (!this.IsOnline)
                return;
            this.EditField_2092_2.State = bit;

            this.EnableControls();
            

            // Re-attaches the handler that EnableControls detached.
            this.Label_ExternalReferencecam.EnabledChanged += new EventHandler(this.Label_ExternalReferencecam_EnabledChanged);
        }

        /// <summary>
        /// Re-runs the visibility logic whenever the cam label's Enabled state changes while this
        /// handler is attached.
        /// </summary>
        private void Label_ExternalReferencecam_EnabledChanged(object sender, EventArgs e)
        {
            this.EnableControls();
        }

        /// <summary>
        /// Detaching the handlers stops the symbols and the label from calling into the disposed
        /// control. The null checks cover a control whose Initialize never fetched the symbols.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_29240Symbol != null)
                    this.m_29240Symbol.ValueChangedEvent -= new EventHandler(this.EditField29240_SelectedIndexChanged);
                if (this.m_R2092Symbol != null)
                    this.m_R2092Symbol.ValueChangedEvent -= new EventHandler(this.LedStatus_ValueChangedEvent);
                if (this.Label_ExternalReferencecam != null)
                    this.Label_ExternalReferencecam.EnabledChanged -= new EventHandler(this.Label_ExternalReferencecam_EnabledChanged);
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.EditField29240 = new Siemens.Automation.UI.Controls.ComboBox();
            this.Label29240 = new Siemens.Automation.UI.Controls.Label();
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActiveReferencingCtl));
            this.Label_ExternalReferencecam = new Siemens.Automation.UI.Controls.Label();
            this.EditField_2092_2 = new LED();
            this.StLine2092 = new LineControl();
            this.SuspendLayout();
            // 
            // Label29240
            // 
            this.Label29240.LabelLines = (Siemens.Automation.UI.Controls.LabelLine)2;
            this.Label29240.Location = new System.Drawing.Point(37, 0);
            this.Label29240.Name = "Label29240";
            this.Label29240.SchemaType = (Siemens.Automation.UI.Controls.SchemaType)0;
            this.Label29240.Size = new System.Drawing.Size(350, 18);
            this.Label29240.Style = (Siemens.Automation.UI.Controls.LabelStyle)0;
            this.Label29240.Text = this.Label29240.Name;
            this.Label29240.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label29240.TabIndex = 0;
            // 
            // EditField29240
            // 
            this.EditField29240.Location = new System.Drawing.Point(390, 0);
            this.EditField29240.Name = "EditField29240";
            this.EditField29240.Size = new System.Drawing.Size(350, 18);
            this.EditField29240.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AutoDropDownListWidth;
            this.EditField29240.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EditField29240.DisplayContextMenu = true;
            this.EditField29240.FormattingEnabled = true;
            this.EditField29240.ImageList = (ImageList)null;
            this.EditField29240.ItemHeight = 9;
            this.EditField29240.MaxDropDownItems = 12;
            this.EditField29240.MouseHover = false;
            this.EditField29240.MultiLanguageText = (MultiLanguageString)null;
            this.EditField29240.PromptText = (MultiLanguageString)null;
            this.EditField29240.ShowPromptText = false;
            this.EditField29240.ShowUnitText = false;
            this.EditField29240.TabIndex = 1;
            this.EditField29240.UnitText = (MultiLanguageString)null;
            // 
            // Label_ExternalReferencecam
            // 
            this.Label_ExternalReferencecam.LabelLines = (Siemens.Automation.UI.Controls.LabelLine)2;
            this.Label_ExternalReferencecam.Location = new System.Drawing.Point(215, 48);
            this.Label_ExternalReferencecam.Name = "Label_ExternalReferencecam";
            this.Label_ExternalReferencecam.SchemaType = (Siemens.Automation.UI.Controls.SchemaType)0;
            this.Label_ExternalReferencecam.Size = new System.Drawing.Size(170, 18);
            this.Label_ExternalReferencecam.Style = (Siemens.Automation.UI.Controls.LabelStyle)0;
            this.Label_ExternalReferencecam.Text = this.Label_ExternalReferencecam.Name;
            this.Label_ExternalReferencecam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label_ExternalReferencecam.BringToFront();
            this.Label_ExternalReferencecam.Visible = false;
            // 
            // StLine2092
            // 
            this.StLine2092.EndLineCap = (LineCap)0;
            this.StLine2092.EndPoint = new Point(50, 5);
            this.StLine2092.LineStyle = (LineStyle)0;
            this.StLine2092.Location = new Point(382, 52);
            this.StLine2092.Name = "StLine2092";
            this.StLine2092.Size = new Size(390, 10);
            this.StLine2092.StartLineCap = (LineCap)0;
            this.StLine2092.StartPoint = new Point(5, 5);
            this.StLine2092.TabIndex = 6;
            this.StLine2092.Text = "StLine2092";
            // 
             //   EditField_2092_2
            // 
             this.EditField_2092_2.Enabled = false;
            this.EditField_2092_2.Location = new Point(410, 50);
            this.EditField_2092_2.Name = "EditField_2092_2";
            this.EditField_2092_2.Size = new Size(14, 14);
            // 
            // ActiveReferencingCtl
            // 
            this.Size = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.EditField29240);
            this.Controls.Add(this.Label29240);
            this.Controls.Add(Label_ExternalReferencecam);
            this.Controls.Add(EditField_2092_2);
            this.Controls.Add(StLine2092);
           

            this.ResumeLayout(false);

        }
        #endregion
    }
}
