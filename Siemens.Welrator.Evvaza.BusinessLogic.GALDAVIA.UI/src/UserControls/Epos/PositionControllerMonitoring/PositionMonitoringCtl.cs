using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using EventArgs = System.EventArgs;
using Label = Siemens.Automation.UI.Controls.Label;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.Epos.PositionControllerMonitoring
{
    /// <summary>
    /// UserControl for the position controller monitoring tag.
    /// </summary>
    internal partial class PositionMonitoringCtl
        : UserControlBase, ICustomControlInitialize
    {
        #region Private Fields

        /// <summary>
        /// Symbol for the value 2544.
        /// </summary>
        private Symbol m_P2544Symbol;

        /// <summary>
        /// Symbol for the value 2545.
        /// </summary>
        private Symbol m_P2545Symbol;

        #endregion
        
        /// <summary>
        /// Gets the ID of the Help-Topic.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        internal override int HelpId => 160013;

#pragma warning disable SAP012
        /// <summary>
        /// Default constructor only there for testing.
        /// </summary>
        internal PositionMonitoringCtl()
        {
            // Only the designer controls are created here, with no DPI scaling and no base setup.
            InitializeComponent();
        }
#pragma warning restore SAP012

        #region Methods

        /// <summary>
        /// Initializes a new instance of the PositionMonitoringCtl class.
        /// </summary>
        /// <param name="factory">Factory to create the control.</param>
        internal PositionMonitoringCtl(IUserControlFactory factory)
            : base(factory)
        {
            // Suspended before DPI scaling and control creation, so the layout is computed once
            // when ResumeLayout runs.
            this.SuspendLayout();
            // Resize the control depending on screen resolution and dpi settings
            DpiWrapper.ApplyDpiScaling(this);

            // required to initialize the controls which were inserted with mouse clicks
            // in the generated InitializeComponent() method in this file
            InitializeComponent();

            // Runs after InitializeComponent, so the base setup sees the designer-created
            // controls.
            BaseInit();
            this.ResumeLayout();
        }

        /// <summary>
        /// Initializes the control with its property container and binds the parameters to the controls.
        /// </summary>
        /// <param name="propertyContainer">Container that holds the properties to display.</param>
        /// <param name="parameters">Creating parameters.</param>
        public void Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Layout stays suspended until the matching ResumeLayout at the end, so the binding
            // and text changes cause one layout pass only.
            this.SuspendLayout(); // avoids problems if initialized multiple times (not supposed to happen)

            // if the parameters are null all default constructors were called: do nothing (not needed in derived classes)
            if (parameters != null)
            {
                // The base state must be set up before any symbol is looked up or bound.
                baseInitialize(propertyContainer, parameters);

                // Initialize symbols
                m_P2544Symbol = Symbols.getSymbol(2, 2544);
                m_P2545Symbol = Symbols.getSymbol(2, 2545);

                // Running index into PropertyBindings, so the bindings stay in the order they are
                // created.
                int i = 0;
                // The array is sized exactly for the two parameter bindings below; each binding
                // pairs a symbol with its caption label and edit field.
                PropertyBindings = new PropertyBinding[2];

                PropertyBindings[i] = PropertyBinding.CreatePropertyBinding(
                                                this,
                                                m_P2544Symbol,
                                                LabelP2544,
                                                EditFieldP2544);

                // The pre-increment moves i to 1, so this binding fills the second of the two
                // slots; raising the number of bindings needs a larger array first.
                PropertyBindings[++i] = PropertyBinding.CreatePropertyBinding(
                                                this,
                                                m_P2545Symbol,
                                                LabelP2545,
                                                EditFieldP2545);


                // Replaces the designer texts, which are only the control names, with localized
                // strings.
                LabelCaptionPositionMonitoring.Text = new MultiLanguageString(V90PNResources.Text_Label_CaptionPositionMonitoring).ToString();
                LabelP2544.Text = new MultiLanguageString(V90PNResources.Text_LabelP2544).ToString();
                LabelP2545.Text = new MultiLanguageString(V90PNResources.Text_LabelP2545).ToString();
                LabelLegend_1.Text = new MultiLanguageString(V90PNResources.Text_LabelLegend_1).ToString();
                LabelLegend_2.Text = new MultiLanguageString(V90PNResources.Text_LabelLegend_2).ToString();

                // Runs after all texts are set, so the vertical layout uses the final localized
                // captions.
                AdaptVertical();
            }

            // call StateChanged to update the whole state of the control (so it is not empty until the state changes)
            StateChanged(null, null);

            // Always reached, also when parameters is null, so each SuspendLayout in this method
            // is matched.
            this.ResumeLayout();
        }

        #endregion
    }
}
