using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
    /// <summary>
    /// This user control class is used to show the drive temperatures.
    /// </summary>
    internal partial class Control_Diag_Temperatures : UserControlBase, ICustomControlInitialize
    {
        #region Initialization

        /// <summary>
        /// Creates a new instance of the Control_Diag_Temperatures class.
        /// </summary>
        internal Control_Diag_Temperatures(UserControlFactory factory)
            : base(factory)
        {
            this.InitializeComponent();
            this.BaseInit();
        }

        /// <summary>
        /// Creates a new instance of the Control_Diag_Temperatures class.
        /// </summary>
        internal Control_Diag_Temperatures()
        {
            this.InitializeComponent();
            BaseInit();
        }

        #region Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize Members

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="propertyContainer">
        /// The property container 
        /// with data source configurations (dataadapters)
        /// </param>
        /// <param name="parameters">
        /// The properties to be displayed with
        /// the use of their names as parameters:
        /// string key like "Control",
        /// object value like any Control.
        /// </param>
        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Method is called more than once (VAuto XT)
            if (parameters != null)
            {
                this.baseInitialize(propertyContainer, parameters);
                // The array size must match the number of bindings assigned below; adding a row
                // without enlarging it throws IndexOutOfRangeException.
                this.PropertyBindingsMDD = new PropertyBindingMDD[4];
                int i = 0;
                // Titles and edits for index 0 and 1 sit on the first row, 4 and 5 on the second,
                // matching the designer layout.
                this.PropertyBindingsMDD[i++] = PropertyBindingMDD.CreatePropertyBinding(   true, this, this.getPropertyAdapter("Id_p37_MicroController_Act_Temp"),    this.title_p0037_0, this.edit_p0037_0, -1);
                this.PropertyBindingsMDD[i++] = PropertyBindingMDD.CreatePropertyBinding(   true, this, this.getPropertyAdapter("Id_p37_MicroController_Max_Temp"),    this.title_p0037_1, this.edit_p0037_1, -1);
                this.PropertyBindingsMDD[i++] = PropertyBindingMDD.CreatePropertyBinding(   true, this, this.getPropertyAdapter("Id_p37_PowerOutputStage_Act_Temp"),  this.title_p0037_4, this.edit_p0037_4, -1);
                this.PropertyBindingsMDD[i++] = PropertyBindingMDD.CreatePropertyBinding(   true, this, this.getPropertyAdapter("Id_p37_PowerOutputStage_Max_Temp"),  this.title_p0037_5, this.edit_p0037_5, -1);
                // Positions are recomputed only after the binding array is complete.
                AdaptVertical(); // resizes and sets ystarts
            }
            // The refresh runs whether or not bindings were created, so null parameters still
            // update the GUI.
            StateChanged(null, null);  // Force StateChanged event to update the GUI
            this.ResumeLayout();
        }
        #endregion

        #endregion

    }
}
