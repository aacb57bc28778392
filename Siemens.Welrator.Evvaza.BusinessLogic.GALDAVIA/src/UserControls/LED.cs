/*
 * Shows an on, off or undetermined indicator as an icon on a button control. Setting Mode picks
 * which shared bitmap means on and which means off, and always uses the disabled bitmap for
 * undetermined. Setting State then copies the chosen bitmap into the button's image and icon
 * properties. Set Mode before State: State only reads the per-instance icon fields, which stay
 * null until Mode has been set, and a later Mode change does not redraw until State is set again.
 */
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
    /// <summary>
    /// Represents a LED with green, yellow and red states. For example it is used to visualize fault and alarm states.
    /// </summary>
    internal class LED : Siemens.Automation.UI.Controls.Button
    {
        /// <summary>
        /// Converted from icon resources once for the type and shared by every LED instance.
        /// </summary>
        private static readonly System.Drawing.Bitmap s_ImageDisabled = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources.ICO_PE_LEDdisabled.ToBitmap();
        private static readonly System.Drawing.Bitmap s_ImageGrey = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources.ICO_PE_LEDGrey.ToBitmap();
        private static readonly System.Drawing.Bitmap s_ImageGreen = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources.ICO_PE_LEDGreen.ToBitmap();
        private static readonly System.Drawing.Bitmap s_ImageRed = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources.ICO_PE_LEDRed.ToBitmap();
        private static readonly System.Drawing.Bitmap s_ImageYellow = Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources.V90Resources.ICO_PE_LEDYellow.ToBitmap();

        /// <summary>
        /// Filled by UpdateLedMode and read by UpdateLedState; null until Mode is first set.
        /// </summary>
        private System.Drawing.Bitmap m_IconOff;
        private System.Drawing.Bitmap m_IconOn;
        private System.Drawing.Bitmap m_IconUndeterminated;

        /// <summary>
        /// The state of the LED
        /// </summary>
        internal enum LEDState
        {
            off,
            on,
            undeterminated
        }


        /// <summary>
        /// Write-only, so the current state is not stored; each set immediately reapplies the icons
        /// for the current mode.
        /// </summary>
        internal LEDState State
        {
            set
            {
                this.UpdateLedState(value);
            }
        }


        /// <summary>
        /// State of the LED
        /// </summary>
        /// <param name="value">The LED State</param>
        private void UpdateLedState(LEDState value)
        {
            // Each case assigns the same bitmap to Image, IconDisabled and IconNormal, so the LED
            // looks the same whether the button is enabled or disabled.
            switch (value)
            {
                case LEDState.off:
                    {
                        this.Image = m_IconOff;
                        this.IconDisabled = m_IconOff;
                        this.IconNormal = m_IconOff;
                        this.ShowIcon = Automation.UI.Controls.ShowIcon.ShowNormal;
                        this.Invalidate();
                    }
                    return;

                case LEDState.on:
                    {
                        this.Image = m_IconOn;
                        this.IconDisabled = m_IconOn;
                        this.IconNormal = m_IconOn;
                        this.ShowIcon = Automation.UI.Controls.ShowIcon.ShowNormal;
                    }
                    return;

                case LEDState.undeterminated:
                    this.Image = m_IconUndeterminated;
                    this.IconDisabled = m_IconUndeterminated;
                    this.IconNormal = m_IconUndeterminated;
                    this.ShowIcon = Automation.UI.Controls.ShowIcon.ShowNormal;
                    this.Invalidate();
                    return;

                // Only reachable with a value cast from outside the enum; it clears Image but
                // leaves both icon properties as they were.
                default:
                    this.Image = null;
                    return;
            }
        }

        /// <summary>
        /// The LED mode
        /// </summary>
        internal enum LEDMode
        {
            none,
            greenhigh,
            greenlow,
            redhigh,
            redlow,
            yellowhigh,
            yellowlow,
        };

        /// <summary>
        /// The LED mode
        /// </summary>
        internal LEDMode Mode
        {
            set
            {
                this.UpdateLedMode(value);
            }
        }

        /// <summary>
        /// The LED Mode
        /// </summary>
        /// <param name="value">The mode</param>
        private void UpdateLedMode(LEDMode value)
        {
            // Set before the switch, so every mode, none included, shows the disabled bitmap for
            // the undetermined state.
            m_IconUndeterminated = s_ImageDisabled;
            // High modes show the colour when on and grey when off, while low modes swap the two.
            // For example, with redlow, State on shows grey and State off shows red.
            switch (value)
            {
                case LEDMode.greenhigh:
                    m_IconOff = s_ImageGrey;
                    m_IconOn = s_ImageGreen;
                    break;
                case LEDMode.greenlow:
                    m_IconOn = s_ImageGrey;
                    m_IconOff = s_ImageGreen;
                    break;
                case LEDMode.redhigh:
                    m_IconOff = s_ImageGrey;
                    m_IconOn = s_ImageRed;
                    break;
                case LEDMode.redlow:
                    m_IconOn = s_ImageGrey;
                    m_IconOff = s_ImageRed;
                    break;
                case LEDMode.yellowhigh:
                    m_IconOff = s_ImageGrey;
                    m_IconOn = s_ImageYellow;
                    break;
                case LEDMode.yellowlow:
                    m_IconOn = s_ImageGrey;
                    m_IconOff = s_ImageYellow;
                    break;
                // Covers none: m_IconOn and m_IconOff keep their earlier bitmaps, which are null
                // if no colour mode was ever set.
                default:
                    this.Image = null;
                    break;
            }
        }

        internal LED()
        {
            // Fixed 16 by 16 pixel size with no DPI scaling applied here.
            this.Size = new System.Drawing.Size(16, 16);
            this.Enabled = true;
        }
    }
}
