// Stand-in for the host framework: a button showing an icon, optionally switching between two states.
using System;
using System.Drawing;

namespace Siemens.Automation.UI.Controls
{
    public class IconicButton : Button
    {
        public Bitmap IconDefault { get; set; }
        public bool SwitchMode { get; set; }
        public bool SwitchState { get; set; }

        /// <summary>Sets the icons of the states at once.</summary>
        public void Images(Bitmap normal, Bitmap over, Bitmap down, Bitmap disabled, Bitmap defaultIcon)
        {
            IconOver = over;
            IconDown = down;
            IconDisabled = disabled;
            IconDefault = defaultIcon;
            IconNormal = normal;
        }

        protected override void OnClick(EventArgs e)
        {
            if (SwitchMode)
                SwitchState = !SwitchState;
            base.OnClick(e);
        }
    }
}
