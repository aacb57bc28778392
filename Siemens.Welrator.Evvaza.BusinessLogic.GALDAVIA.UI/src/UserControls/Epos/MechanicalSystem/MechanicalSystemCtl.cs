/*
 * Shows a mechanical-system page that binds three symbols to labelled edit fields and displays a
 * read-only maximum derived from two of them. A constructor applies DPI scaling and builds the
 * fixed layout. Initialize is called afterwards through ICustomControlInitialize; it looks up the
 * symbols, creates the bindings, sets localized texts and computes the maximum once. After that,
 * changes to the motor and load revolution symbols call back into the control, which recomputes
 * the maximum through a fresh MechanicalSystemHandler. Initialize and Dispose share the two symbol
 * fields, and Dispose uses them to remove the subscriptions.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.MechanicalSystem
{
   using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.Epos.MechanicalSystem;
   using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
   using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
   using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
   using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
   using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
   using System;
   using Automation.Basics.DataBinding;
   using Automation.Basics;
   using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
   using Automation.UI.Dpi;
   using Automation.UI.Controls;

   /// <summary>
   /// The constructors only build the controls, so no symbol is bound until Initialize runs.
   /// </summary>
   internal class MechanicalSystemCtl : UserControlBase, ICustomControlInitialize
   {
      internal override int HelpId => 160008;

      /// <summary>
      /// Used when a factory is passed to the base. Layout stays suspended from scaling through
      /// BaseInit, so the control lays out once at ResumeLayout.
      /// </summary>
      internal MechanicalSystemCtl(IUserControlFactory factory)
          : base(factory)
      {
         SuspendLayout();
         // Scaling is applied before InitializeComponent, while layout is suspended, so the
         // designer positions below are laid out under the scaled settings.
         Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
         InitializeComponent();
         BaseInit();
         ResumeLayout();
      }

      /// <summary>
      /// Parameterless constructor; it runs the same scaling and initialization steps as the
      /// factory constructor, without passing a factory to the base.
      /// </summary>
      internal MechanicalSystemCtl()
      {
         SuspendLayout();
         Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.ApplyDpiScaling(this);
         InitializeComponent();
         BaseInit();
         ResumeLayout();
      }

      #region Interface-Implementierung von ICustomControlInitialize

      /// <summary>
      /// As an explicit interface member this is reachable only through an ICustomControlInitialize
      /// reference. Each call with parameters creates new bindings and adds another subscription to
      /// each revolution symbol.
      /// </summary>
      void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
      {
         SuspendLayout();
         // With null parameters nothing is bound and the revolution fields stay null, so no
         // recalculation is ever wired up; only StateChanged and the layout calls run.
         if (parameters != null)
         {
            base.baseInitialize(propertyContainer, parameters);

            // Sized to the three edit fields bound below; symbol 29000 has no control and is
            // tracked separately through PropertyBindingWithoutControl.
            PropertyBindings = new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.PropertyBinding[3];

            // Kept in fields, unlike 29247, because the value-changed subscription and its removal
            // in Dispose both need these two symbols.
            m_MotorRevolution = Symbols.getSymbol(2, 29249);
            m_LoadRevolution = Symbols.getSymbol(2, 29248);

            // Each binding pairs a symbol with its label and edit field, and the array order
            // follows the rows of the layout from top to bottom.
            PropertyBindings[0] = PropertyBinding.CreatePropertyBinding(this, m_MotorRevolution, Label29249, EditField29249, null, true);
            PropertyBindings[1] = PropertyBinding.CreatePropertyBinding(this, m_LoadRevolution, Label29248, EditField29248, null, true);
            PropertyBindings[2] = PropertyBinding.CreatePropertyBinding(this, Symbols.getSymbol(2, 29247), Label29247, EditField29247, null, true);
            PropertyBindingWithoutControl.Add(Symbols.getSymbol(2, 29000));

            AdaptVertical();

            EditField29247.UnitText = (MultiLanguageString)new MultiLanguageString("Text_LengthUnit", typeof(V90PNResources)).ToString();
            // The maximum is computed once here from the current symbol values; afterwards only
            // the value-changed handlers on the motor and load revolution symbols refresh it.
            EditMaxLUPerLoadRev.Text = GetMaxLuPerLoadRevolution().ToString();
            // Uses the same length unit resource as 29247, so the maximum is shown in the same
            // unit as the value entered there.
            EditMaxLUPerLoadRev.UnitText = (MultiLanguageString)new MultiLanguageString("Text_LengthUnit", typeof(V90PNResources)).ToString();

            // The separator text is resolved once and appended to each of the four label captions.
            string DOUBLE_DOT = new MultiLanguageString("Text_DoubleDot", typeof(V90PNResources)).ToString();
            Label29249.Text = new MultiLanguageString("Text_Label29249", typeof(V90PNResources)).ToString() + DOUBLE_DOT;
            Label29248.Text = new MultiLanguageString("Text_Label29248", typeof(V90PNResources)).ToString() + DOUBLE_DOT;
            Label29247.Text = new MultiLanguageString("Text_Label29247", typeof(V90PNResources)).ToString() + DOUBLE_DOT;
            LabelMaxLUPerLoadRev.Text = new MultiLanguageString("Text_MaxLUPerLoadRev", typeof(V90PNResources)).ToString() + DOUBLE_DOT;

            // Only the motor and load revolution symbols are subscribed; a change to the length
            // units per load revolution (29247) does not recalculate the maximum.
            m_MotorRevolution.ValueChangedEvent += UpdateMaxLuPerLoadRevolutionValue;
            m_LoadRevolution.ValueChangedEvent += UpdateMaxLuPerLoadRevolutionValue;

         }

         // Runs on both paths, whether or not bindings were created.
         StateChanged(null, null);

         ResumeLayout();
      }

      #endregion

      #region Private Member

      #region Create Value

      /// <summary>
      /// A new handler is built on every call from the current Symbols and SymbolReader, so each
      /// result reflects the latest symbol values instead of a cached one.
      /// </summary>
      private long GetMaxLuPerLoadRevolution()
      {
         var handler = new MechanicalSystemHandler(new Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.SymbolProvider.SymbolValueHandler(Symbols, SymbolReader));
         // Callers show this long with the default ToString, which gives plain digits with no
         // group separators, in line with ThousandsSeparator being off on the display field.
         return handler.CalculateMaxLuPerLoadRevolution();
      }

      #endregion

      #region Symbol Value Changed Methode

      /// <summary>
      /// Update the MaxValue (Loadrevolution) during Value Changed.
      /// The value is always dependent on MotorRevolution and LoadRevolution.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void UpdateMaxLuPerLoadRevolutionValue(object sender, EventArgs e)
      {
         // Layout is suspended while the read-only maximum is rewritten and DPI scaling is
         // reapplied, so the control lays out once at ResumeLayout instead of after each step.
         SuspendLayout();
         // Runs for a change to either revolution symbol. The sender and event data are ignored
         // because the maximum is always rebuilt from both values.
         this.EditMaxLUPerLoadRev.Text = GetMaxLuPerLoadRevolution().ToString();
         DpiAwarenessHelper.ApplyAutoScaleDimension(this);
         DpiAwarenessHelper.ApplyAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.None);
         // Requests a repaint so the new text and scaling show without waiting for another paint
         // trigger.
         Invalidate();
         ResumeLayout();
      }

      #endregion

      #region Dispose

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // unbind event
            if (m_MotorRevolution != null)
            {
               // Each handler added in Initialize is removed here, so the symbols no longer call
               // into a disposed control. The null checks cover a control that was disposed
               // without Initialize being called with parameters.
               m_MotorRevolution.ValueChangedEvent -= UpdateMaxLuPerLoadRevolutionValue;
            }
            if (m_LoadRevolution != null)
            {
               m_LoadRevolution.ValueChangedEvent -= UpdateMaxLuPerLoadRevolutionValue;
            }
         }
         // The base dispose runs whether or not disposing is set; only the event removal above is
         // limited to the disposing path.
         base.Dispose(disposing);
      }

      #endregion

      #endregion


      #region Windows-Formularmanager generierter Code


      /// <summary>
      /// Rows are stacked with verticalAlignment: the picture sits at 0, the first row at 160, the
      /// next at 182 and the third at 204. No step follows 29247, so the maximum label and field
      /// share the 204 row and sit to its right at x 400 and 640. A new row needs its own 22-pixel
      /// step.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MechanicalSystemCtl));
         this.EditField29249 = new Siemens.Automation.UI.Controls.TextBox();
         this.EditField29248 = new Siemens.Automation.UI.Controls.TextBox();
         this.EditField29247 = new Siemens.Automation.UI.Controls.TextBox();
         this.EditMaxLUPerLoadRev = new Siemens.Automation.UI.Controls.TextBox();
         this.Label29249 = new Siemens.Automation.UI.Controls.Label();
         this.Label29248 = new Siemens.Automation.UI.Controls.Label();
         this.Label29247 = new Siemens.Automation.UI.Controls.Label();
         this.LabelMaxLUPerLoadRev = new Siemens.Automation.UI.Controls.Label();
         this.pictureBoxLUMotorGeber = new Siemens.Automation.UI.Controls.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.EditField29249)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.EditField29248)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.EditField29247)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.EditMaxLUPerLoadRev)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLUMotorGeber)).BeginInit();
         this.SuspendLayout();
         // 
         // pictureBoxLUMotorGeber
         // 
         int verticalAlignment = 0;
         this.pictureBoxLUMotorGeber.BackgroundImage = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources.V90PNResources.LUMotorGeber_transparent);
         this.pictureBoxLUMotorGeber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
         this.pictureBoxLUMotorGeber.Location = new System.Drawing.Point(100, verticalAlignment);
         this.pictureBoxLUMotorGeber.Name = "pictureBoxMechanicalSystem";
         this.pictureBoxLUMotorGeber.Size = new System.Drawing.Size(380, 120);
         verticalAlignment += 160;
         // 
         // Label29249
         // 
         this.Label29249.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
         this.Label29249.Location = new System.Drawing.Point(10, verticalAlignment);
         this.Label29249.Name = "Label29249";
         this.Label29249.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
         this.Label29249.Size = new System.Drawing.Size(230, 18);
         this.Label29249.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
         this.Label29249.Text = this.Label29249.Name;
         this.Label29249.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // EditField29249
         // 
         this.EditField29249.Location = new System.Drawing.Point(240, verticalAlignment);
         this.EditField29249.Name = "EditField29249";
         this.EditField29249.ShouldValidateValue = true;
         this.EditField29249.Size = new System.Drawing.Size(121, 18);
         this.EditField29249.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.EditField29249.Text = "";
         verticalAlignment += 22;
         // 
         // Label29248
         // 
         this.Label29248.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
         this.Label29248.Location = new System.Drawing.Point(10, verticalAlignment);
         this.Label29248.Name = "Label29248";
         this.Label29248.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
         this.Label29248.Size = new System.Drawing.Size(230, 18);
         this.Label29248.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
         this.Label29248.Text = this.Label29248.Name;
         this.Label29248.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // EditField29248
         // 
         this.EditField29248.Location = new System.Drawing.Point(240, verticalAlignment);
         this.EditField29248.Name = "EditField29248";
         this.EditField29248.ShouldValidateValue = true;
         this.EditField29248.Size = new System.Drawing.Size(121, 18);
         this.EditField29248.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.EditField29248.Text = "";
         verticalAlignment += 22;
         // 
         // Label29247
         // 
         this.Label29247.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
         this.Label29247.Location = new System.Drawing.Point(10, verticalAlignment);
         this.Label29247.Name = "Label29247";
         this.Label29247.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
         this.Label29247.Size = new System.Drawing.Size(230, 18);
         this.Label29247.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
         this.Label29247.Text = this.Label29247.Name;
         this.Label29247.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // EditField29247
         // 
         this.EditField29247.Location = new System.Drawing.Point(240, verticalAlignment);
         this.EditField29247.Name = "EditField29247";
         this.EditField29247.ShouldValidateValue = true;
         this.EditField29247.Size = new System.Drawing.Size(121, 18);
         this.EditField29247.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.EditField29247.ThousandsSeparator = false;
         this.EditField29247.ShowUnitText = true;
         this.EditField29247.Text = "";

         // 
         // LabelMaxLUPerLoadRev
         // 
         this.LabelMaxLUPerLoadRev.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
         this.LabelMaxLUPerLoadRev.Location = new System.Drawing.Point(400, verticalAlignment);
         this.LabelMaxLUPerLoadRev.Name = "LabelMaxLUPerLoadRev";
         this.LabelMaxLUPerLoadRev.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
         this.LabelMaxLUPerLoadRev.Size = new System.Drawing.Size(240, 18);
         this.LabelMaxLUPerLoadRev.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
         this.LabelMaxLUPerLoadRev.Text = this.LabelMaxLUPerLoadRev.Name;
         this.LabelMaxLUPerLoadRev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // EditMaxLUPerLoadRev
         // 
         this.EditMaxLUPerLoadRev.Location = new System.Drawing.Point(640, verticalAlignment);
         this.EditMaxLUPerLoadRev.Name = "EditMaxLUPerLoadRev";
         this.EditMaxLUPerLoadRev.ShouldValidateValue = true;
         this.EditMaxLUPerLoadRev.Size = new System.Drawing.Size(121, 18);
         this.EditMaxLUPerLoadRev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.EditMaxLUPerLoadRev.ThousandsSeparator = false;
         this.EditMaxLUPerLoadRev.ShowUnitText = true;
         this.EditMaxLUPerLoadRev.Text = "";
         this.EditMaxLUPerLoadRev.ReadOnly = true;
         // 
         // MechanicalSystemCtl
         // 
         this.Controls.Add(this.pictureBoxLUMotorGeber);
         this.Controls.Add(this.EditField29249);
         this.Controls.Add(this.EditField29248);
         this.Controls.Add(this.EditField29247);
         this.Controls.Add(this.Label29249);
         this.Controls.Add(this.Label29248);
         this.Controls.Add(this.Label29247);
         this.Controls.Add(this.LabelMaxLUPerLoadRev);
         this.Controls.Add(this.EditMaxLUPerLoadRev);
         this.Name = "MechanicalSystemCtl";
         this.Size = new System.Drawing.Size(1000, 250);
         ((System.ComponentModel.ISupportInitialize)(this.EditField29249)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.EditField29248)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.EditField29247)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.EditMaxLUPerLoadRev)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLUMotorGeber)).EndInit();
         this.ResumeLayout(false);

      }

      /// <summary>
      /// Set only by Initialize with non-null parameters and otherwise left null, which is why
      /// Dispose checks them before unsubscribing.
      /// </summary>
      private Symbol m_MotorRevolution;
      private Symbol m_LoadRevolution;



      private Siemens.Automation.UI.Controls.PictureBox pictureBoxLUMotorGeber;
      private Siemens.Automation.UI.Controls.TextBox EditField29249;
      private Siemens.Automation.UI.Controls.TextBox EditField29248;
      private Siemens.Automation.UI.Controls.TextBox EditField29247;
      /// <summary>
      /// Read-only and never bound to a symbol; only Initialize and the value-changed handler write
      /// its text.
      /// </summary>
      private Siemens.Automation.UI.Controls.TextBox EditMaxLUPerLoadRev;
      private Siemens.Automation.UI.Controls.Label Label29249;
      private Siemens.Automation.UI.Controls.Label Label29248;
      private Siemens.Automation.UI.Controls.Label Label29247;
      private Siemens.Automation.UI.Controls.Label LabelMaxLUPerLoadRev;
      #endregion
   }
}
