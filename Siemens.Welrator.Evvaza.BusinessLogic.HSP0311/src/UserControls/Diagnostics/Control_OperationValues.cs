using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics
{
    /// <summary>
    /// This user control class is used to show operation values.
    /// </summary>
    internal partial class Control_OperationValues : MddPropertyBindingManager<DiagnosticVars>, ICustomControlInitialize
    {
        #region Initialization

        /// <summary>
        /// Gets the help id for drives diagnostics.
        /// </summary>
        internal override int HelpId
        {
            get
            {
                return 160006;
            }
        }

        /// <summary>
        /// Creates a new instance of the Control_OperationValues class.
        /// </summary>
        internal Control_OperationValues(UserControlFactory factory)
            : base(factory)
        {
            // Both constructors build the child controls before BaseInit runs, so the base setup
            // sees every edit and label already in place.
            this.InitializeComponent();
            this.BaseInit();
        }

        /// <summary>
        /// Creates a new instance of the Control_OperationValues class.
        /// </summary>
        internal Control_OperationValues()
        {
            this.InitializeComponent();
            this.BaseInit();
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="propertyContainer">
        /// The property container with data source configurations (dataadapters)
        /// </param>
        /// <param name="parameters">
        /// The properties to be displayed with the use of their names as parameters:
        /// string key like "Control", object value like any Control.
        /// </param>
        #region Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.ICustomControlInitialize Members

        void ICustomControlInitialize.Initialize(IPropertyContainer propertyContainer, NameObjectCollection parameters)
        {
            // Method is called more than once (VAuto XT)
            if (parameters != null)
            {
                // Binding happens only when parameters are supplied; a call with null parameters
                // skips straight to the GUI refresh and adds no bindings.
                this.baseInitialize(propertyContainer, parameters);

                // The setpoint torque and torque limit rows are bound only when the configuration
                // object has the torque limit element; otherwise their edits are hidden.
                if (Utilities.IsElementAvailable(ConfigObject, ServoElement.TM_SERVO_ELEMENT__TORQUE_LIMIT))
                {
                    AddMddProperty(DiagnosticVars.eId_p79_Setpoint_Torque,    "Id_p79_Setpoint_Torque",   this.title_p0079, this.edit_p0079, true);
                    AddMddProperty(DiagnosticVars.eId_p1538_Torque_Limit,     "Id_p1538_Torque_Limit",    this.title_p1538, this.edit_p1538, true);
                }
                else
                {
                    // Only the edit boxes are hidden here; their title labels keep their own
                    // visibility.
                    this.edit_p0079.Visible = false;
                    this.edit_p1538.Visible = false;
                }
                AddMddProperty(DiagnosticVars.eId_p80_Actual_Torque,  "Id_p80_Actual_Torque", this.title_p0080, this.edit_p0080, true);
                AddMddProperty(DiagnosticVars.eId_p26_Intermediate_Circuit_Voltage_double, "Id_p26_Intermediate_Circuit_Voltage_double", this.title_p0026, this.edit_p0026, true);
                AddMddProperty(DiagnosticVars.eId_p27_Actual_Current_Value_double,  "Id_p27_Actual_Current_Value_double", this.title_p0027, this.edit_p0027, true);
                AddMddProperty(DiagnosticVars.eId_p1045_SpeedSetpointBeforeRampGenerator, "Id_p1045_SpeedSetpointBeforeRampGenerator", this.title_p1045, this.edit_p1045, true);
                // The actual speed value is bound to the p0063 edit and title, and the output
                // voltage below to the p0025 edit and title, so control names and bound values
                // differ.
                AddMddProperty(DiagnosticVars.eId_p61_ActualSpeedValue, "Id_p61_ActualSpeedValue", this.title_p0063, this.edit_p0063, true);
                AddMddProperty(DiagnosticVars.eId_p72_OutputVoltage_double, "Id_p72_OutputVoltage_double", this.title_p0025, this.edit_p0025, true);
                // Layout must be adapted after all bindings are added, because hidden or unbound
                // rows change the vertical positions.
                AdaptVertical();// resizes and sets ystarts
            }
            // Runs on every call, including one with null parameters, so the GUI is refreshed even
            // when nothing was bound.
            StateChanged(null, null);  // Force StateChanged event to update the GUI
            this.ResumeLayout();
        }
        #endregion

        #endregion
    }
}
