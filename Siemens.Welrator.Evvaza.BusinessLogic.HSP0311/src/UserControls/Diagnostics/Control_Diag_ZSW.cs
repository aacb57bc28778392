/*
 * Shows the individual bits of a status word and a control word as labelled LEDs in two group
 * boxes, with a link icon beside two of the status bits. Both constructors build and position
 * every control. The interface Initialize then reads the servo feature flags, sets LED colours,
 * binds each LED and label pair to an indexed property path in a fixed order, and wires the link
 * icons. The holding-brake flag decides whether status bit 12 is bound, so it must be loaded
 * before the binding array is sized. Initialize always ends by refreshing state and resuming
 * layout.
 */
using Siemens.Automation.UI.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
   internal class Control_Diag_ZSW : UserControlBase, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize
   {

      #region Private Definitions
      /// <summary>
      /// Starts false and is only ever set to true, by LoadSupportedFeatureIDs; it fixes both the
      /// binding array length and whether bit 12 is bound.
      /// </summary>
      bool Feat_Holdingbrake_PI;   //the feature to state whether holding brake bits visible or not
      #endregion

      LED led_p0967_0;
      LED led_p0967_1;
      LED led_p0967_2;
      LED led_p0967_3;
      LED led_p0967_4;
      LED led_p0967_5;
      LED led_p0967_6;
      LED led_p0967_7;
      LED led_p0967_8;
      LED led_p0967_9;
      LED led_p0967_10;
      LED led_p0967_12;
      Label title_p0967_0;
      Label title_p0967_1;
      Label title_p0967_2;
      Label title_p0967_3;
      Label title_p0967_4;
      Label title_p0967_5;
      Label title_p0967_6;
      Label title_p0967_7;
      Label title_p0967_8;
      Label title_p0967_9;
      Label title_p0967_10;
      Label title_p0967_12;

      LED led_p0968_0;
      LED led_p0968_1;
      LED led_p0968_2;
      LED led_p0968_3;
      LED led_p0968_4;
      LED led_p0968_5;
      LED led_p0968_6;
      LED led_p0968_7;
      LED led_p0968_8;
      Label title_p0968_0;
      Label title_p0968_1;
      Label title_p0968_2;
      Label title_p0968_3;
      Label title_p0968_4;
      Label title_p0968_5;
      Label title_p0968_6;
      Label title_p0968_7;
      Label title_p0968_8;

      GroupBox box_zsw;
      GroupBox box_stw;

      StatusIconControl link1;
      StatusIconControl link2;

      internal override int HelpId { get { return 160006; } }
      //------------------------------------------
      //
      #region supported features
      //
      /// <summary>
      /// Loads the supported feature IDs.
      /// </summary>
      private void LoadSupportedFeatureIDs()
      {
         //Load the FeatureID w.r.t current S&P Mode.
         if (Utilities.IsFeatureSupported(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS))
         {
            // Only one bit of the flag word is tested, for example flags 0x00020001 masked with
            // 0x00020000 give 0x00020000, which is above zero and turns the feature on.
            long iFlags = Utilities.GetFeatureValue(ConfigObject, FeatureType.FEATURE_ID_TM_SERVO_FLAGS);
            //holding brake priority takeover feature  (S_HOLDINGBRAKE_PI_SUPPORT == 0x00020000)
            if ((iFlags & 0x00020000L) > 0)
            {
               Feat_Holdingbrake_PI = true;
            }
         }
      }
      #endregion

      //------------------------------------------
      //
      #region Constructor and IContainerPropertyCollector Implementation

      /// <summary>
      /// Initializes a new instance of the Control_Diag_ZSW class.
      /// </summary>
      /// <param name="factory">UserControlFactory to determine the content</param>
      internal Control_Diag_ZSW( UserControlFactory factory ) : base( factory )
      {
         InitializeComponent();
         BaseInit();
      }
      /// <summary>
      /// Creates an empty user control for visualization in visual studio's design mode. 
      /// </summary>      
      internal Control_Diag_ZSW()
      {
         // Builds the same controls without a factory; no bindings exist until Initialize runs
         // with parameters.
         InitializeComponent();
         BaseInit();
      }

      /// <summary>
      /// MetaDataBinding and alignment of UI elements
      /// </summary>
      /// <param name="propertyContainer"></param>
      /// <param name="parameters"></param>
      void Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize.Initialize(Siemens.Automation.Basics.DataBinding.IPropertyContainer propertyContainer, Siemens.Automation.Basics.NameObjectCollection parameters)
      {
         // With null parameters no flags are read and no bindings are made; only the state refresh
         // and ResumeLayout below still run.
         if (parameters != null)
         {
            // initialize properties
            base.baseInitialize(propertyContainer, parameters);

            // Has to come before the array allocation below, because the flag it sets picks the
            // array length.
            LoadSupportedFeatureIDs();

            //
            // adjust led type, colors:
            //
            led_p0967_3.Type = LED_Types.Yellow;

            led_p0967_4.Type = LED_Types.Green;
            // Bits 4 and 5 use inverse logic, while the green LEDs for bits 6 and 7 keep the
            // default.
            led_p0967_4.InverseLogic = true;
            led_p0967_5.Type = LED_Types.Green;
            led_p0967_5.InverseLogic = true;
            led_p0967_6.Type = LED_Types.Green;

            led_p0967_7.Type = LED_Types.Green;

            box_zsw.Text = new MultiLanguageString( "Text_Stateword", typeof( GaNResources ) ).ToString();
            box_stw.Text = new MultiLanguageString( "Text_Controlword", typeof( GaNResources ) ).ToString();
            if (Feat_Holdingbrake_PI)
            {
                // The length must equal the number of bindings written: status bits 0 to 10 give
                // 11, control bits give 9, so 20, plus one for bit 12. Adding or removing a
                // binding means changing both sizes here.
                PropertyBindingsMDD = new PropertyBindingMDD[ 21 ];
            }
            else
            {
                PropertyBindingsMDD = new PropertyBindingMDD[ 20 ];
            }
            // Shared index across both groups; it ends at 20 or 21, matching the allocated length.
            int i = 0; 
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[0]" ), title_p0967_0, led_p0967_0, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[1]" ), title_p0967_1, led_p0967_1, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[2]" ), title_p0967_2, led_p0967_2, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[3]" ), title_p0967_3, led_p0967_3, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[4]" ), title_p0967_4, led_p0967_4, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[5]" ), title_p0967_5, led_p0967_5, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[6]" ), title_p0967_6, led_p0967_6, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[7]" ), title_p0967_7, led_p0967_7, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[8]" ), title_p0967_8, led_p0967_8, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[9]" ), title_p0967_9, led_p0967_9, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[10]" ), title_p0967_10, led_p0967_10, true, -1, -1 );
            //holding brake priority takeover feature  (S_HOLDINGBRAKE_PI_SUPPORT == 0x00020000)
            if (Feat_Holdingbrake_PI)
            {
                PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_967_ZSW1_Bits[12]" ), title_p0967_12, led_p0967_12, true, -1, -1 );
            }
            else
            {
                // Without the feature, bit 12 gets no binding and its LED is hidden, so the
                // control-word bindings start at index 11 instead of 12.
                led_p0967_12.Visible = false;
            }
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[0]" ), title_p0968_0, led_p0968_0, true, -1, -1 );
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[1]" ), title_p0968_1, led_p0968_1, true, -1, -1 ); 
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[2]" ), title_p0968_2, led_p0968_2, true, -1, -1 ); 
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[3]" ), title_p0968_3, led_p0968_3, true, -1, -1 ); 
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[4]" ), title_p0968_4, led_p0968_4, true, -1, -1 ); 
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[5]" ), title_p0968_5, led_p0968_5, true, -1, -1 ); 
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[6]" ), title_p0968_6, led_p0968_6, true, -1, -1 ); 
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[7]" ), title_p0968_7, led_p0968_7, true, -1, -1 ); 
            // The ninth control-word LED is bound to bit 10, so bits 8 and 9 are not shown.
            PropertyBindingsMDD[ i++ ] = PropertyBindingMDD.CreatePropertyBinding( true, this, getPropertyAdapter( "Id_968_STW1_Bits[10]" ), title_p0968_8, led_p0968_8, true, -1, -1 );

            // Both icons share one handler and therefore lead to the same target.
            link1.Click += onLinkClicked;
            link2.Click += onLinkClicked;

            // Places each icon 5 units to the right of the bit 3 and bit 7 labels, after those
            // labels were laid out in InitializeComponent.
            AnchorControl( link1, title_p0967_3, ContentAlignment.MiddleRight, 5 );
            AnchorControl( link2, title_p0967_7, ContentAlignment.MiddleRight, 5 );

            AdaptVertical();
         }
         // Runs even when parameters were null, so the LEDs get an initial state in every case.
         StateChanged( null, null );
         ResumeLayout();
      }
      #endregion


      protected override void StateChanged( object sender, Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online.StateEventArg e )
      {
         // Stops a late state event from reaching the base after the control is disposed.
         if( IsDisposed )
            return;
         base.StateChanged( sender, e );
      }

      private void onLinkClicked( object sender, EventArgs eventArgs )
      {
      	 //navigate to editor item.
		 NavigateToEditorItem("DiagnosticEditor", "DiagCategoryDiagnostics.AlarmsMenu");
      }

      /// <summary>
      /// Adds nothing beyond the base disposal.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         base.Dispose( disposing );
      }

      /// <summary>
      /// Each column counter starts at 10 and is raised by 22 before use, so the first LED of a
      /// column sits at y 32. The eighth status LED lands at 10 + 8×22 = 186. The second column at
      /// x 350 restarts at 32, putting bit 12 at 98. The nine control LEDs end at 208, inside the
      /// 250-high box placed at y 275. Each label is anchored to the right of its LED: width 250
      /// for most status bits, 430 for bit 8, and 300 for the control bits. The second-column
      /// status labels are left-aligned.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Control_Diag_ZSW ) );
         box_zsw = new GroupBox();
         box_stw = new GroupBox();
         led_p0967_0 = new LED();
         led_p0967_1 = new LED();
         led_p0967_2 = new LED();
         led_p0967_3 = new LED();
         led_p0967_4 = new LED();
         led_p0967_5 = new LED();
         led_p0967_6 = new LED();
         led_p0967_7 = new LED();
         led_p0967_8 = new LED();
         led_p0967_9 = new LED();
         led_p0967_10 = new LED();
         led_p0967_12 = new LED();
         title_p0967_0 = new Label();
         title_p0967_1 = new Label();
         title_p0967_2 = new Label();
         title_p0967_3 = new Label();
         title_p0967_4 = new Label();
         title_p0967_5 = new Label();
         title_p0967_6 = new Label();
         title_p0967_7 = new Label();
         title_p0967_8 = new Label();
         title_p0967_9 = new Label();
         title_p0967_10 = new Label();
         title_p0967_12 = new Label();
         led_p0968_0 = new LED();
         led_p0968_1 = new LED();
         led_p0968_2 = new LED();
         led_p0968_3 = new LED();
         led_p0968_4 = new LED();
         led_p0968_5 = new LED();
         led_p0968_6 = new LED();
         led_p0968_7 = new LED();
         led_p0968_8 = new LED();
         title_p0968_0 = new Label();
         title_p0968_1 = new Label();
         title_p0968_2 = new Label();
         title_p0968_3 = new Label();
         title_p0968_4 = new Label();
         title_p0968_5 = new Label();
         title_p0968_6 = new Label();
         title_p0968_7 = new Label();
         title_p0968_8 = new Label();
         link1 = new StatusIconControl();
         link2 = new StatusIconControl();
         this.box_zsw.SuspendLayout();
         this.box_stw.SuspendLayout();
         this.SuspendLayout();
         // 
         // box_zsw
         // 
         this.box_zsw.BackColor = Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
         this.box_zsw.Controls.Add(this.link2);
         this.box_zsw.Controls.Add(this.link1);
         this.box_zsw.Controls.Add(this.led_p0967_0);
         this.box_zsw.Controls.Add(this.led_p0967_1);
         this.box_zsw.Controls.Add(this.led_p0967_2);
         this.box_zsw.Controls.Add(this.led_p0967_3);
         this.box_zsw.Controls.Add(this.led_p0967_4);
         this.box_zsw.Controls.Add(this.led_p0967_5);
         this.box_zsw.Controls.Add(this.led_p0967_6);
         this.box_zsw.Controls.Add(this.led_p0967_7);
         this.box_zsw.Controls.Add(this.led_p0967_8);
         this.box_zsw.Controls.Add(this.title_p0967_0);
         this.box_zsw.Controls.Add(this.title_p0967_1);
         this.box_zsw.Controls.Add(this.title_p0967_2);
         this.box_zsw.Controls.Add(this.title_p0967_3);
         this.box_zsw.Controls.Add(this.title_p0967_4);
         this.box_zsw.Controls.Add(this.title_p0967_5);
         this.box_zsw.Controls.Add(this.title_p0967_6);
         this.box_zsw.Controls.Add(this.title_p0967_7);
         this.box_zsw.Controls.Add(this.title_p0967_8);
         this.box_zsw.Location = new System.Drawing.Point(10, 0);
         this.box_zsw.Size = new System.Drawing.Size(810, 250);
         this.box_zsw.Controls.Add(this.led_p0967_9);
         this.box_zsw.Controls.Add(this.led_p0967_10);
         this.box_zsw.Controls.Add(this.led_p0967_12);
         this.box_zsw.Controls.Add(this.title_p0967_9);
         this.box_zsw.Controls.Add(this.title_p0967_10);
         this.box_zsw.Controls.Add(this.title_p0967_12);
         int i = 10;
         //
         // led000
         //
         this.led_p0967_0.Location = new System.Drawing.Point(20, i += 22);
         //
         // led001
         //
         this.led_p0967_1.Location = new System.Drawing.Point(20, i += 22);
         //
         // led002
         //
         this.led_p0967_2.Location = new System.Drawing.Point(20, i += 22);
         //
         // led003
         //
         this.led_p0967_3.Location = new System.Drawing.Point(20, i += 22);
         //
         // led004
         //
         this.led_p0967_4.Location = new System.Drawing.Point(20, i += 22);
         //
         // led005
         //
         this.led_p0967_5.Location = new System.Drawing.Point(20, i += 22);
         //
         // led006
         //
         this.led_p0967_6.Location = new System.Drawing.Point(20, i += 22);
         //
         // led007
         //
         this.led_p0967_7.Location = new System.Drawing.Point(20, i += 22);

         i = 10; //second column
         //
         // led008
         //
         this.led_p0967_8.Location = new System.Drawing.Point(350, i += 22);
         //
         // led009
         //
         this.led_p0967_9.Location = new System.Drawing.Point(350, i += 22);
         //
         // led010
         //
         this.led_p0967_10.Location = new System.Drawing.Point(350, i += 22);
         //
         // led012
         //
         this.led_p0967_12.Location = new System.Drawing.Point(350, i += 22);

         // ------------------------------
         // 
         // box_stw
         // 
         this.box_stw.BackColor = Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GroupboxBackgroundSublevel;
         this.box_stw.Controls.Add(this.led_p0968_0);
         this.box_stw.Controls.Add(this.led_p0968_1);
         this.box_stw.Controls.Add(this.led_p0968_2);
         this.box_stw.Controls.Add(this.led_p0968_3);
         this.box_stw.Controls.Add(this.led_p0968_4);
         this.box_stw.Controls.Add(this.led_p0968_5);
         this.box_stw.Controls.Add(this.led_p0968_6);
         this.box_stw.Controls.Add(this.led_p0968_7);
         this.box_stw.Controls.Add(this.led_p0968_8);
         this.box_stw.Controls.Add(this.title_p0968_0);
         this.box_stw.Controls.Add(this.title_p0968_1);
         this.box_stw.Controls.Add(this.title_p0968_2);
         this.box_stw.Controls.Add(this.title_p0968_3);
         this.box_stw.Controls.Add(this.title_p0968_4);
         this.box_stw.Controls.Add(this.title_p0968_5);
         this.box_stw.Controls.Add(this.title_p0968_6);
         this.box_stw.Controls.Add(this.title_p0968_7);
         this.box_stw.Controls.Add(this.title_p0968_8);
         this.box_stw.Location = new System.Drawing.Point(10, 275);
         this.box_stw.Size = new System.Drawing.Size(350, 250);
         i = 10;
         //
         // led000
         //
         this.led_p0968_0.Location = new System.Drawing.Point(20, i += 22);
         //
         // led001
         //
         this.led_p0968_1.Location = new System.Drawing.Point(20, i += 22);
         //
         // led002
         //
         this.led_p0968_2.Location = new System.Drawing.Point(20, i += 22);
         //
         // led003
         //
         this.led_p0968_3.Location = new System.Drawing.Point(20, i += 22);
         //
         // led004
         //
         this.led_p0968_4.Location = new System.Drawing.Point(20, i += 22);
         //
         // led005
         //
         this.led_p0968_5.Location = new System.Drawing.Point(20, i += 22);
         //
         // led006
         //
         this.led_p0968_6.Location = new System.Drawing.Point(20, i += 22);
         //
         // led007
         //
         this.led_p0968_7.Location = new System.Drawing.Point(20, i += 22);
         //
         // led008
         //
         this.led_p0968_8.Location = new System.Drawing.Point(20, i += 22);

         // ------------------------------
         link1.Image = new System.Drawing.Icon( Icons.ICO_PE_Goto, 16, 16 ).ToBitmap();
         link2.Image = new System.Drawing.Icon( Icons.ICO_PE_Goto, 16, 16 ).ToBitmap();

         //
         // title_p0967_0..8
         //
         // There was an issue in the InitializeAnchorLabel() method, which resulted in the labels being too thin so that the border is not displayed.
         // Therefore the width is now specified manually to be larger than the bitmap length of the text, which is why it should work correctly for
         // all languages.
         InitializeAnchorLabel( title_p0967_0, led_p0967_0, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_1, led_p0967_1, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_2, led_p0967_2, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_3, led_p0967_3, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_4, led_p0967_4, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_5, led_p0967_5, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_6, led_p0967_6, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_7, led_p0967_7, ContentAlignment.MiddleRight, 250, 16, 2);
         InitializeAnchorLabel( title_p0967_8, led_p0967_8, ContentAlignment.MiddleRight, 430, 16, 2);   // special width (long text with two lines in JP)
         this.title_p0967_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

         InitializeAnchorLabel( title_p0967_9, led_p0967_9, ContentAlignment.MiddleRight, 250, 16, 2);   // adjust width to support 2 lines
         this.title_p0967_9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         InitializeAnchorLabel( title_p0967_10, led_p0967_10, ContentAlignment.MiddleRight, 250, 16, 2);
         this.title_p0967_10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         InitializeAnchorLabel( title_p0967_12, led_p0967_12, ContentAlignment.MiddleRight, 250, 16, 2);
         this.title_p0967_12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

         InitializeAnchorLabel( title_p0968_0, led_p0968_0, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_1, led_p0968_1, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_2, led_p0968_2, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_3, led_p0968_3, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_4, led_p0968_4, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_5, led_p0968_5, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_6, led_p0968_6, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_7, led_p0968_7, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans
         InitializeAnchorLabel( title_p0968_8, led_p0968_8, ContentAlignment.MiddleRight, 300, 16, 2);   // increadet width because of ZSW1 AirLocTrans

         // ------------------------------

         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.Controls.Add( this.box_zsw );
         this.Controls.Add( this.box_stw );
         this.Size = new System.Drawing.Size( 812, 300 );
         this.box_zsw.ResumeLayout( false );
         this.box_zsw.PerformLayout();
         this.box_stw.ResumeLayout( false );
         this.box_stw.PerformLayout();
         this.ResumeLayout( false );
         this.PerformLayout();

      }
   }
}
