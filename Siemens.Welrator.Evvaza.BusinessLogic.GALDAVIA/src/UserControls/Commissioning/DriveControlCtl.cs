using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls.Commissioning
{
    /// <summary>
    /// The drive control page (id CyvetraV90DriveControlUserCTL): the control panel's taking over
    /// of the master control, switching the drive on and off and jogging it, as on
    /// <see cref="GetControlCtl"/>.
    /// </summary>
    internal class DriveControlCtl : GetControlCtl
    {
        internal DriveControlCtl(IUserControlFactory factory)
            : base(factory)
        {
        }

        /// <summary>The control panel shows its mode, On and Off: shown after Initialize, it starts in Jog.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Mode = OperatingMode.Jog;
        }
    }
}
