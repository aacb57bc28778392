/*
 * Shows which drive enable signals are missing by reading the bit-enumerated parameter named in
 * m_ParamR46 and drawing one row (bit number, orange LED, description) for each bit whose value is
 * true. InitializeControls replaces the group box, resets the row counter and calls
 * CreateDriveEnablesControl. That method walks the bits and hands each set one to the
 * CreateControl switch chain, which asks the GetLocation chain for the next row position; that
 * chain also grows the group box. A Windows Forms timer, created only when online, rereads the
 * parameter and rebuilds all rows when its text changes. Editor visibility starts and stops that
 * timer, and Dispose releases it.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.DriveEnableSignals
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.FormattedText.Model;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Evvaza.EVTALIO.BL;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
    using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;

    /// <summary>
    /// Control which is responsible for displaying drive enable signals (DES) user control
    /// </summary>
    internal class DriveEnablesCtl : UserControlBase
    {
        /// <summary>
        /// Fields
        /// </summary>
        private const string m_ParamR46 = "v_r000046";
        /// <summary>
        /// Number of rows placed in the group box during the current build. The GetLocation methods
        /// use it to pick the next row position and height, and each CreateControl case increments
        /// it after placing a row, so it must be reset to zero before every rebuild.
        /// </summary>
        private int m_MissingEnablesCount = 0;
        /// <summary>
        /// Text form of the parameter value captured at the last build; the timer callback compares
        /// the online value's ToString with it and rebuilds only when they differ.
        /// </summary>
        private string m_R46PreviousValue = string.Empty;
        /// <summary>
        /// Created in InitializeTimer, started and stopped by ActiveEditor_VisibleChanged and
        /// released in DisposeTimer; null means no timer exists yet or it was disposed, which is
        /// why every caller checks for null first.
        /// </summary>
        private System.Windows.Forms.Timer m_DriveEnablesPageTimer;
        /// <summary>
        /// The header picture, info message and heading fields are built once in
        /// InitializeComponent and are not touched by any rebuild.
        /// </summary>
        private Siemens.Automation.UI.Controls.PictureBox m_UserAttentionImage;
        private Siemens.Automation.UI.Controls.Label m_LabelInfoMsg;
        private Siemens.Automation.UI.Controls.Label m_LabelEnablesMissing;
        /// <summary>
        /// These three groups of per-bit fields (number label, LED icon, description label for
        /// indexes 0 to 31) receive new instances on every rebuild for set bits only; a field for a
        /// bit that is no longer set keeps the instance from an earlier build.
        /// </summary>
        private Siemens.Automation.UI.Controls.Label m_LabelBit0;
        private Siemens.Automation.UI.Controls.Label m_LabelBit1;
        private Siemens.Automation.UI.Controls.Label m_LabelBit2;
        private Siemens.Automation.UI.Controls.Label m_LabelBit3;
        private Siemens.Automation.UI.Controls.Label m_LabelBit4;
        private Siemens.Automation.UI.Controls.Label m_LabelBit5;
        private Siemens.Automation.UI.Controls.Label m_LabelBit6;
        private Siemens.Automation.UI.Controls.Label m_LabelBit7;
        private Siemens.Automation.UI.Controls.Label m_LabelBit8;
        private Siemens.Automation.UI.Controls.Label m_LabelBit9;
        private Siemens.Automation.UI.Controls.Label m_LabelBit10;
        private Siemens.Automation.UI.Controls.Label m_LabelBit11;
        private Siemens.Automation.UI.Controls.Label m_LabelBit12;
        private Siemens.Automation.UI.Controls.Label m_LabelBit13;
        private Siemens.Automation.UI.Controls.Label m_LabelBit14;
        private Siemens.Automation.UI.Controls.Label m_LabelBit15;
        private Siemens.Automation.UI.Controls.Label m_LabelBit16;
        private Siemens.Automation.UI.Controls.Label m_LabelBit17;
        private Siemens.Automation.UI.Controls.Label m_LabelBit18;
        private Siemens.Automation.UI.Controls.Label m_LabelBit19;
        private Siemens.Automation.UI.Controls.Label m_LabelBit20;
        private Siemens.Automation.UI.Controls.Label m_LabelBit21;
        private Siemens.Automation.UI.Controls.Label m_LabelBit22;
        private Siemens.Automation.UI.Controls.Label m_LabelBit23;
        private Siemens.Automation.UI.Controls.Label m_LabelBit24;
        private Siemens.Automation.UI.Controls.Label m_LabelBit25;
        private Siemens.Automation.UI.Controls.Label m_LabelBit26;
        private Siemens.Automation.UI.Controls.Label m_LabelBit27;
        private Siemens.Automation.UI.Controls.Label m_LabelBit28;
        private Siemens.Automation.UI.Controls.Label m_LabelBit29;
        private Siemens.Automation.UI.Controls.Label m_LabelBit30;
        private Siemens.Automation.UI.Controls.Label m_LabelBit31;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit0;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit1;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit2;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit3;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit4;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit5;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit6;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit7;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit8;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit9;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit10;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit11;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit12;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit13;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit14;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit15;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit16;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit17;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit18;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit19;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit20;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit21;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit22;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit23;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit24;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit25;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit26;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit27;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit28;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit29;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit30;
        private Siemens.Automation.UI.Controls.PictureBox m_LedIconBit31;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit0;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit1;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit2;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit3;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit4;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit5;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit6;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit7;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit8;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit9;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit10;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit11;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit12;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit13;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit14;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit15;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit16;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit17;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit18;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit19;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit20;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit21;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit22;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit23;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit24;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit25;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit26;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit27;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit28;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit29;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit30;
        private Siemens.Automation.UI.Controls.Label m_LabelTextBit31;
        /// <summary>
        /// Container for all bit rows; rows are added to it rather than to the user control, so
        /// clearing its Controls removes every row at once, and InitializeControls swaps in a new
        /// instance each time it runs.
        /// </summary>
        private Siemens.Automation.UI.Controls.GroupBox m_MissingEnablesGroupBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="DriveEnablesCtl"/> class.
        /// </summary>
        internal DriveEnablesCtl()
        {
            // Layout is suspended while the DPI scaling settings are applied and the fixed
            // controls are built, so ResumeLayout performs one layout pass over the finished
            // control tree.
            this.SuspendLayout();
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleDimension(this);
            Siemens.Automation.UI.Dpi.DpiAwarenessHelper.ApplyAutoScaleMode(this);
            // Builds only the fixed header controls; the bit rows are created later, when
            // InitializeControls calls CreateDriveEnablesControl.
            this.InitializeComponent();
            this.ResumeLayout();
        }

        /// <summary>
        /// Virtual function called when the user control enters the online mode.
        /// </summary>
        protected override void InitializeControls()
        {
            // Detaches the group box of the previous build so the fresh one created below replaces
            // it instead of stacking on top; the row counter is reset because every row position
            // is derived from it.
            this.Controls.Remove(this.m_MissingEnablesGroupBox);
            this.m_MissingEnablesCount = 0;
            // A new instance is needed because the old one was removed; its size is assigned later
            // by the first GetLocation call, so if no bit is set no size is assigned by this code
            // at all.
            this.m_MissingEnablesGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            // Places the group box just below the missing-enables heading, which
            // InitializeComponent puts at y 100 with a height of 15.
            this.m_MissingEnablesGroupBox.Location = new System.Drawing.Point(13, 125);
            // Besides building the rows, this stores the current parameter text in
            // m_R46PreviousValue, which the timer started next uses as its baseline for change
            // detection.
            this.CreateDriveEnablesControl();
            // Creates a timer only when online and none exists yet, so a repeated
            // InitializeControls reuses the running timer.
            this.InitializeTimer();
        }

        /// <summary>
        /// Reads the parameter through the domain variant factory, builds one tooltip from its help
        /// text and creates a row for every child bit whose value is true, in index order, then
        /// attaches the group box. If the variable is missing or is not bit-enumerated, no rows are
        /// built, the stored baseline value is not updated and the group box is not added to the
        /// control.
        /// </summary>
        private void CreateDriveEnablesControl()
        {
            // initialize bitenum control var for the r46 parameter
            IVariableVariant bitEnumR46Var = this.ConfigFacade.DomainVariantFactory.GetVariable(m_ParamR46) as IVariableVariant;
            // Synchronization is done before any value or child bit is read from this variant
            // below.
            this.ConfigFacade.SynchronizeVariant(bitEnumR46Var);
            // Both casts refer to the same object: the IVariableVariant view supplies Value, the
            // IBitEnumeratedVariant view supplies Help, Children and the indexer.
            IBitEnumeratedVariant bitEnumR46 = bitEnumR46Var as IBitEnumeratedVariant;

            // The as-casts yield null when the factory returns nothing or a variable that is not
            // bit-enumerated, and then the whole build is skipped. Inside, the value's text is
            // captured first as the timer's comparison baseline.
            if (bitEnumR46 != null)
            {
                // Current R46 value
                this.m_R46PreviousValue = bitEnumR46Var.Value.ToString();

                // constructing cascading tool tip for the user control using the help provided by udt (bitenum), escaped
                CascadingToolTip cascadingToolTip = string.Format(
                                                        "<?xml version=\"1.0\" encoding=\"utf-16\"?><CascadingTooltip><body><p>{0}</p></body></CascadingTooltip>",
                                                        System.Security.SecurityElement.Escape(bitEnumR46.Help)).CreateFromXml<CascadingToolTip>();

                // One TipInfo is built from the help text and shared by every row of this pass.
                // SecurityElement.Escape turns characters such as <, & and quotes into entities,
                // so any help text stays valid inside the XML parsed by CreateFromXml.
                TipInfo toolTipInfo = TipInfoFactory.CreateTipInfo(cascadingToolTip);

                // Create the controls depending on the bits that have value as '1'
                // Label 0..n = (n+1) controls and will create up to 32 controls
                int controlsCount = bitEnumR46.Children.Count;
                // The loop index is the bit number handed to CreateControl, so each label shows
                // the child's position, not a running count of set bits. Children past index 31
                // reach no case in the switch chain and produce no row.
                for (int i = 0; i < controlsCount; i++)
                {
                    // The direct casts throw if a child is not a BitEnumeratedItem or if its Value
                    // is not a boxed bool.
                    BitEnumeratedItem bitEnumItem = (BitEnumeratedItem)bitEnumR46[i];
                    if ((bool)bitEnumItem.Value)
                    {
                        // The full label is kept for the tooltip, while only the shortened
                        // description is displayed.
                        string bitEnumLabel = bitEnumItem.Label;

                        // bit description is the text until '['
                        string bitDescription = bitEnumLabel;
                        // Only a '[' after the first character shortens the label. For "Pulse
                        // enable [block]" the description becomes "Pulse enable " with the
                        // trailing space kept; with no '[' (IndexOf returns -1) or a '[' at index
                        // 0 the full label is shown.
                        int startOfBlockTypeInfo = bitEnumLabel.IndexOf('[');
                        if (startOfBlockTypeInfo > 0)
                        {
                            bitDescription = bitEnumLabel.Substring(0, startOfBlockTypeInfo);
                        }

                        // Create tooltip information for the entire line
                        ToolTipInfo controlTooltip = new ToolTipInfo(new MultiLanguageString(bitEnumLabel), toolTipInfo);
                        // The tooltip pairs the full, uncut label with the shared help tip, so
                        // text dropped from the visible description remains reachable on the LED
                        // icon.
                        this.CreateControl(i, controlTooltip, bitDescription);
                    }
                }

                // Added after all rows exist, so the group box size set by the last GetLocation
                // call already encloses every row.
                this.Controls.Add(this.m_MissingEnablesGroupBox);
            }
        }

        /// <summary>
        /// Creates, subscribes and enables the refresh timer in one step. The null check prevents a
        /// second timer and a second Tick subscription when InitializeControls runs again; offline,
        /// nothing is created and no periodic reads take place.
        /// </summary>
        private void InitializeTimer()
        {
            // Refresh the page periodically
            if (this.ConfigFacade.IsOnline && this.m_DriveEnablesPageTimer == null)
            {
                // A Windows Forms timer raises Tick on the UI thread, which lets the callback
                // remove and create controls directly.
                this.m_DriveEnablesPageTimer = new System.Windows.Forms.Timer();
                // The handler is attached once per timer instance; DisposeTimer removes it again
                // before disposing.
                this.m_DriveEnablesPageTimer.Tick += new System.EventHandler(this.RefreshUiTimerCallback);
                this.m_DriveEnablesPageTimer.Interval = 10000;  // Refreshing every 10 seconds
                // Setting Enabled starts the timer at once, before the editor visibility handler
                // has run.
                this.m_DriveEnablesPageTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Unsubscribes, stops and disposes the timer, then nulls the field so a later
        /// InitializeTimer can create a new one; with no timer it does nothing, so calling it twice
        /// is harmless.
        /// </summary>
        private void DisposeTimer()
        {
            if (this.m_DriveEnablesPageTimer != null)
            {
                // A new delegate instance still removes the earlier subscription, because
                // delegates compare equal when they wrap the same method on the same target.
                this.m_DriveEnablesPageTimer.Tick -= new System.EventHandler(this.RefreshUiTimerCallback);
                // Detaching the handler and disabling the timer before Dispose means no further
                // Tick reaches the callback during teardown.
                this.m_DriveEnablesPageTimer.Enabled = false;
                this.m_DriveEnablesPageTimer.Dispose();
                this.m_DriveEnablesPageTimer = null;
            }
        }

        /// <summary>
        /// Runs on every tick: reads the parameter online, ignores null reads and unchanged values,
        /// and otherwise rebuilds all rows from scratch.
        /// </summary>
        private void RefreshUiTimerCallback(object sender, System.EventArgs e)
        {
            // This online read only decides whether to rebuild. The rebuild itself takes its bit
            // values from the variant in CreateDriveEnablesControl and refreshes
            // m_R46PreviousValue from that variant's value, not from this object.
            object r46 = this.ConfigFacade.AccessOnlineSymbolData.ReadSymbolValue(m_ParamR46);
            if (r46 == null)
            {
                // A null read leaves the current rows and the stored baseline unchanged; the next
                // tick reads again.
                return;
            }

            // Go ahead only if there is a change in the parameter value
            if (r46.ToString() == this.m_R46PreviousValue)
            {
                // An unchanged text leaves the existing rows in place, so rows are recreated only
                // when the value's text changes.
                return;
            }

            // Clearing the group box removes every row; the count must return to zero so the
            // rebuilt rows start again at the top position (10, 20).
            this.m_MissingEnablesGroupBox.Controls.Clear();
            this.m_MissingEnablesCount = 0;
            // Rebuilding also stores the variant's current text, which becomes the baseline
            // compared on the next tick.
            this.CreateDriveEnablesControl();
            // Forces an immediate repaint of the group box so the new rows appear without waiting
            // for a later paint.
            this.m_MissingEnablesGroupBox.Refresh();
        }

        /// <summary>
        /// This function starts and stops the timer based on whether the editor is visible or not
        /// </summary>
        /// <param name="sender">Event generator</param>
        /// <param name="e">Event args</param>
        protected override void ActiveEditor_VisibleChanged(object sender, System.EventArgs e)
        {
            // The direct cast throws InvalidCastException if the event comes from something other
            // than an IEditorFrame.
            IEditorFrame editor = (IEditorFrame)sender;

            // Read the latest value from device(online) through cycle protection only after
            // editor becomes visible
            if (editor.Visible == true)
            {
                // The null-conditional call does nothing when no timer exists, as after an offline
                // initialization or after DisposeTimer. After Start, the first tick comes only
                // after a full interval has elapsed.
                this.m_DriveEnablesPageTimer?.Start();
            }

            // Disable events related changes
            if (editor.Visible == false)
            {
                // While hidden no online reads occur, so the rows keep showing the last built
                // state until the editor is visible again and a later tick sees a change.
                this.m_DriveEnablesPageTimer?.Stop();
            }
        }

        /// <summary>
        /// Creates the three controls of one row for bit indexes 0 to 10 and forwards higher
        /// indexes to CreateControlFromBit11, which forwards those above 21 to
        /// CreateControlFromBit22. Every case follows the same order: fetch the position for the
        /// current count, create new controls into the bit's fields, attach the tooltip to the LED
        /// icon, lay out and add them, then increment the count. Fetching the position before
        /// incrementing is what puts the first row at count 0.
        /// </summary>
        private void CreateControl(int itemIndex, ToolTipInfo toolTipInfo, string bitDescription)
        {
            switch (itemIndex)
            {
                // The bit index selects only which fields hold the row; the position comes from
                // the rows already placed. Since bits are visited in ascending order, bit 0, when
                // set, always lands in the first row at (10, 20).
                case 0: // Bit 00
                    {
                        // Due to the length of the description of missing bit enables, the display is hard coded
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit0 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit0 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit0 = new Siemens.Automation.UI.Controls.Label();
                        // Only the LED icon gets the tooltip; the number and description labels
                        // have none.
                        toolTipInfo.AutoConnect(this.m_LedIconBit0);

                        // The bit number is formatted with the invariant culture, so the label
                        // text and the generated control names use the same digits whatever the
                        // current culture is.
                        this.CreateSingleMissingControl(this.m_LabelBit0, m_LedIconBit0, m_LabelTextBit0, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        // Incremented after placement so the next set bit receives the next row
                        // down.
                        m_MissingEnablesCount++;
                    }

                    break;
                // Example: with only bits 1 and 3 set, bit 1 is placed at count 0 at (10, 20), and
                // bit 3 at count 1 at (10, 45).
                case 1: // Bit 01
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit1 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit1 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit1 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit1);

                        this.CreateSingleMissingControl(this.m_LabelBit1, m_LedIconBit1, m_LabelTextBit1, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 2: // Bit 02
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit2 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit2 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit2 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit2);

                        this.CreateSingleMissingControl(this.m_LabelBit2, m_LedIconBit2, m_LabelTextBit2, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 3: // Bit 03
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit3 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit3 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit3 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit3);

                        this.CreateSingleMissingControl(this.m_LabelBit3, m_LedIconBit3, m_LabelTextBit3, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 4: // Bit 04
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit4 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit4 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit4 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit4);

                        this.CreateSingleMissingControl(this.m_LabelBit4, m_LedIconBit4, m_LabelTextBit4, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 5: // Bit 05
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit5 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit5 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit5 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit5);

                        this.CreateSingleMissingControl(this.m_LabelBit5, m_LedIconBit5, m_LabelTextBit5, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 6: // Bit 06
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit6 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit6 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit6 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit6);

                        this.CreateSingleMissingControl(this.m_LabelBit6, m_LedIconBit6, m_LabelTextBit6, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 7: // Bit 07
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit7 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit7 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit7 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit7);

                        this.CreateSingleMissingControl(this.m_LabelBit7, m_LedIconBit7, m_LabelTextBit7, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 8: // Bit 08
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit8 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit8 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit8 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit8);

                        this.CreateSingleMissingControl(this.m_LabelBit8, m_LedIconBit8, m_LabelTextBit8, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 9: // Bit 09
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit9 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit9 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit9 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit9);

                        this.CreateSingleMissingControl(this.m_LabelBit9, m_LedIconBit9, m_LabelTextBit9, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 10: // Bit 10
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit10 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit10 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit10 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit10);

                        this.CreateSingleMissingControl(this.m_LabelBit10, m_LedIconBit10, m_LabelTextBit10, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                default:
                    // Indexes above 10 continue in CreateControlFromBit11; together the three
                    // methods act as one switch over 0 to 31.
                    this.CreateControlFromBit11(itemIndex, toolTipInfo, bitDescription);
                    break;
            }
        }

        /// <summary>
        /// Handles bit indexes 11 to 21 in the same pattern as CreateControl and forwards any other
        /// index to CreateControlFromBit22.
        /// </summary>
        private void CreateControlFromBit11(int itemIndex, ToolTipInfo toolTipInfo, string bitDescription)
        {
            switch (itemIndex)
            {
                // Bit index 11 does not imply row 11: with only bits 2 and 11 set, bit 11 is the
                // second row, placed by count 1 at (10, 45) with the group box 95 high.
                case 11: // Bit 11
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit11 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit11 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit11 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit11);

                        this.CreateSingleMissingControl(this.m_LabelBit11, m_LedIconBit11, m_LabelTextBit11, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 12: // Bit 12
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit12 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit12 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit12 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit12);

                        this.CreateSingleMissingControl(this.m_LabelBit12, m_LedIconBit12, m_LabelTextBit12, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 13: // Bit 13
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit13 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit13 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit13 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit13);

                        this.CreateSingleMissingControl(this.m_LabelBit13, m_LedIconBit13, m_LabelTextBit13, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 14: // Bit 14
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit14 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit14 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit14 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit14);

                        this.CreateSingleMissingControl(this.m_LabelBit14, m_LedIconBit14, m_LabelTextBit14, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 15: // Bit 15
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit15 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit15 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit15 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit15);

                        this.CreateSingleMissingControl(this.m_LabelBit15, m_LedIconBit15, m_LabelTextBit15, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 16: // Bit 16
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit16 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit16 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit16 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit16);

                        this.CreateSingleMissingControl(this.m_LabelBit16, m_LedIconBit16, m_LabelTextBit16, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 17: // Bit 17
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit17 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit17 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit17 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit17);

                        this.CreateSingleMissingControl(this.m_LabelBit17, m_LedIconBit17, m_LabelTextBit17, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 18: // Bit 18
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit18 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit18 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit18 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit18);

                        this.CreateSingleMissingControl(this.m_LabelBit18, m_LedIconBit18, m_LabelTextBit18, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 19: // Bit 19
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit19 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit19 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit19 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit19);

                        this.CreateSingleMissingControl(this.m_LabelBit19, m_LedIconBit19, m_LabelTextBit19, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 20: // Bit 20
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit20 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit20 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit20 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit20);

                        this.CreateSingleMissingControl(this.m_LabelBit20, m_LedIconBit20, m_LabelTextBit20, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 21: // Bit 21
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit21 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit21 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit21 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit21);

                        this.CreateSingleMissingControl(this.m_LabelBit21, m_LedIconBit21, m_LabelTextBit21, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                default:
                    // Indexes above 21 continue in CreateControlFromBit22.
                    this.CreateControlFromBit22(itemIndex, toolTipInfo, bitDescription);
                    break;
            }
        }

        /// <summary>
        /// Last stage of the chain, for indexes 22 to 31. There is no default, so an index of 32 or
        /// more creates no controls and leaves the count unchanged.
        /// </summary>
        private void CreateControlFromBit22(int itemIndex, ToolTipInfo toolTipInfo, string bitDescription)
        {
            switch (itemIndex)
            {
                // With all 32 bits set, bit 22 is the twenty-third row: count 22, position (10,
                // 570), group box 605 high.
                case 22: // Bit 22
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit22 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit22 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit22 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit22);

                        this.CreateSingleMissingControl(this.m_LabelBit22, m_LedIconBit22, m_LabelTextBit22, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 23: // Bit 23
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit23 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit23 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit23 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit23);

                        this.CreateSingleMissingControl(this.m_LabelBit23, m_LedIconBit23, m_LabelTextBit23, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 24: // Bit 24
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit24 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit24 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit24 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit24);

                        this.CreateSingleMissingControl(this.m_LabelBit24, m_LedIconBit24, m_LabelTextBit24, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 25: // Bit 25
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit25 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit25 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit25 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit25);

                        this.CreateSingleMissingControl(this.m_LabelBit25, m_LedIconBit25, m_LabelTextBit25, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 26: // Bit 26
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit26 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit26 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit26 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit26);

                        this.CreateSingleMissingControl(this.m_LabelBit26, m_LedIconBit26, m_LabelTextBit26, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 27: // Bit 27
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit27 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit27 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit27 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit27);

                        this.CreateSingleMissingControl(this.m_LabelBit27, m_LedIconBit27, m_LabelTextBit27, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 28: // Bit 28
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit28 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit28 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit28 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit28);

                        this.CreateSingleMissingControl(this.m_LabelBit28, m_LedIconBit28, m_LabelTextBit28, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 29: // Bit 29
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit29 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit29 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit29 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit29);

                        this.CreateSingleMissingControl(this.m_LabelBit29, m_LedIconBit29, m_LabelTextBit29, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                case 30: // Bit 30
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit30 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit30 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit30 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit30);

                        this.CreateSingleMissingControl(this.m_LabelBit30, m_LedIconBit30, m_LabelTextBit30, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
                // Bit 31 set alone gets count 0 and the top position; with every bit set it takes
                // the last defined row at (10, 795) with the group box 830 high.
                case 31: // Bit 31
                    {
                        Point baseLocation = this.GetLocationForMissingEnable();
                        this.m_LabelBit31 = new Siemens.Automation.UI.Controls.Label();
                        this.m_LedIconBit31 = new Siemens.Automation.UI.Controls.PictureBox();
                        this.m_LabelTextBit31 = new Siemens.Automation.UI.Controls.Label();
                        toolTipInfo.AutoConnect(this.m_LedIconBit31);

                        this.CreateSingleMissingControl(this.m_LabelBit31, m_LedIconBit31, m_LabelTextBit31, itemIndex.ToString(CultureInfo.InvariantCulture), bitDescription, baseLocation);
                        m_MissingEnablesCount++;
                    }

                    break;
            }
        }

        /// <summary>
        /// Returns the top-left point of the next row from m_MissingEnablesCount and, as a side
        /// effect, sets the group box size to enclose that row. Rows step by 25 pixels, Y = 20 + 25
        /// × count, with X fixed at 10. Counts 0 to 10 are handled here, 11 to 21 in
        /// GetLocationFromBit11 and 22 to 31 in GetLocationFromBit22.
        /// </summary>
        private Point GetLocationForMissingEnable()
        {
            Point temp; // Variable for using temporarily the value of the base coordinates

            switch (m_MissingEnablesCount)
            {
                // Example: the third row (count 2) starts at (10, 70); CreateSingleMissingControl
                // then puts its LED at (30, 65) and its text at (55, 70), and the group box
                // becomes 370 by 115.
                case 0:
                    temp = new Point(10, 20);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 60);
                    break;
                case 1:
                    temp = new Point(10, 45);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 95);
                    break;
                case 2:
                    temp = new Point(10, 70);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 115);
                    break;
                case 3:
                    temp = new Point(10, 95);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 135);
                    break;
                case 4:
                    temp = new Point(10, 120);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 155);
                    break;
                case 5:
                    temp = new Point(10, 145);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 175);
                    break;
                case 6:
                    temp = new Point(10, 170);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 195);
                    break;
                case 7:
                    temp = new Point(10, 195);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 215);
                    break;
                case 8:
                    temp = new Point(10, 220);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 255);
                    break;
                case 9:
                    temp = new Point(10, 245);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 290);
                    break;
                case 10:
                    temp = new Point(10, 270);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 310);
                    break;
                // Counts of 11 or more are resolved by GetLocationFromBit11.
                default:
                    temp = this.GetLocationFromBit11();
                    break;
            }

            return temp;
        }

        /// <summary>
        /// Handles counts 11 to 21. The value switched on is the number of rows already placed,
        /// whatever bits they came from. In each of these cases the height is the row's Y plus 35;
        /// for example count 11 gives Y 295 and height 330.
        /// </summary>
        private Point GetLocationFromBit11()
        {
            Point temp; // Variable for using temporarily the value of the base coordinates

            switch (m_MissingEnablesCount)
            {
                case 11: // Bit 11
                    temp = new Point(10, 295);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 330);
                    break;
                case 12: // Bit 12
                    temp = new Point(10, 320);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 355);
                    break;
                case 13: // Bit 13
                    temp = new Point(10, 345);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 380);
                    break;
                case 14: // Bit 14
                    temp = new Point(10, 370);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 405);
                    break;
                case 15: // Bit 15
                    temp = new Point(10, 395);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 430);
                    break;
                case 16: // Bit 16
                    temp = new Point(10, 420);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 455);
                    break;
                case 17: // Bit 17
                    temp = new Point(10, 445);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 480);
                    break;
                case 18: // Bit 18
                    temp = new Point(10, 470);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 505);
                    break;
                case 19: // Bit 19
                    temp = new Point(10, 495);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 530);
                    break;
                case 20: // Bit 20
                    temp = new Point(10, 520);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 555);
                    break;
                case 21: // Bit 21
                    temp = new Point(10, 545);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 580);
                    break;
                default:
                    // Counts of 22 or more are resolved by GetLocationFromBit22.
                    temp = this.GetLocationFromBit22();
                    break;
            }

            return temp;
        }

        /// <summary>
        /// Handles counts 22 to 31 with the same Y + 35 height rule, ending with Y 795 and height
        /// 830 for the thirty-second row.
        /// </summary>
        private Point GetLocationFromBit22()
        {
            Point temp; // Variable for using temporarily the value of the base coordinates
            // The explicit empty point gives temp a value when no case matches, since the switch
            // has no default; a count of 32 or more would return (0, 0) and leave the size
            // unchanged. The row chain places at most 32 rows, so the last call it makes sees
            // count 31.
            temp = new Point();

            switch (m_MissingEnablesCount)
            {
                case 22: // Bit 22
                    temp = new Point(10, 570);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 605);
                    break;
                case 23: // Bit 23
                    temp = new Point(10, 595);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 630);
                    break;
                case 24: // Bit 24
                    temp = new Point(10, 620);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 655);
                    break;
                case 25: // Bit 25
                    temp = new Point(10, 645);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 680);
                    break;
                case 26: // Bit 26
                    temp = new Point(10, 670);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 705);
                    break;
                case 27: // Bit 27
                    temp = new Point(10, 695);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 730);
                    break;
                case 28: // Bit 28
                    temp = new Point(10, 720);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 755);
                    break;
                case 29: // Bit 29
                    temp = new Point(10, 745);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 780);
                    break;
                case 30: // Bit 30
                    temp = new Point(10, 770);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 805);
                    break;
                case 31: // Bit 31
                    temp = new Point(10, 795);
                    this.m_MissingEnablesGroupBox.Size = new Size(370, 830);
                    break;
            }

            return temp;
        }

        /// <summary>
        /// This function initializes all the controls range from bit00 to bit31
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms.AlarmsCtl));
            this.SuspendLayout();

            // Instantiate fixed labels
            this.m_UserAttentionImage = new Siemens.Automation.UI.Controls.PictureBox();
            this.m_LabelInfoMsg = new Siemens.Automation.UI.Controls.Label();
            this.m_LabelEnablesMissing = new Siemens.Automation.UI.Controls.Label();

            // -------------------
            // userAttentionImage
            // -------------------
            this.m_UserAttentionImage.Location = new System.Drawing.Point(8, 13);
            this.m_UserAttentionImage.Name = "userAttentionImage";
            this.m_UserAttentionImage.Size = new System.Drawing.Size(35, 35);
            this.m_UserAttentionImage.TabIndex = 1;
            this.m_UserAttentionImage.Image = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.IconResources.Icon_user_attention;

            // -------------------
            // infoMessageLabel
            // -------------------
            this.m_LabelInfoMsg.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.m_LabelInfoMsg.Location = new System.Drawing.Point(61, 13);
            this.m_LabelInfoMsg.Name = "infoMessageLabel";
            this.m_LabelInfoMsg.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BuilderUi;
            this.m_LabelInfoMsg.Size = new System.Drawing.Size(800, 80);
            this.m_LabelInfoMsg.Style = Siemens.Automation.UI.Controls.LabelStyle.Bold;
            this.m_LabelInfoMsg.TabIndex = 2;
            this.m_LabelInfoMsg.Text = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.Resources.Text_LabelInfoMsg;

            // ---------------------
            // missingEnablesLabel
            // ---------------------
            this.m_LabelEnablesMissing.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Two;
            this.m_LabelEnablesMissing.Location = new System.Drawing.Point(8, 100);
            this.m_LabelEnablesMissing.Name = "missingEnablesLabel";
            this.m_LabelEnablesMissing.SchemaType = Siemens.Automation.UI.Controls.SchemaType.BuilderUi;
            this.m_LabelEnablesMissing.Size = new System.Drawing.Size(250, 15);
            this.m_LabelEnablesMissing.Style = Siemens.Automation.UI.Controls.LabelStyle.Bold;
            this.m_LabelEnablesMissing.TabIndex = 3;
            this.m_LabelEnablesMissing.Text = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.Resources.Text_LabelMissingEnables;

            this.Controls.Add(this.m_UserAttentionImage);
            this.Controls.Add(this.m_LabelInfoMsg);
            this.Controls.Add(this.m_LabelEnablesMissing);
            this.Controls.Add(this.m_MissingEnablesGroupBox);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lays out one row relative to baseLocation and adds its three controls to the group box:
        /// the 20×20 number label at the base point, the LED icon 20 to the right and 5 higher, and
        /// the 300-wide description 45 to the right. Example: base (10, 45) puts the LED at (30,
        /// 40) and the text at (55, 45).
        /// </summary>
        private void CreateSingleMissingControl(
            Siemens.Automation.UI.Controls.Label labelBit,
            Siemens.Automation.UI.Controls.PictureBox ledIcon,
            Siemens.Automation.UI.Controls.Label textLabel,
            string bitLabel,
            string descriptionOfBit,
            Point baseLocation)
        {
            // -------------------
            // Bit Label
            // -------------------
            labelBit.Location = baseLocation;
            // The names embed the bit number, for bit 7 giving "bit7", "Bit7LedIcon" and
            // "Bit7TextLabel"; the number label's prefix is lowercase, the other two are
            // capitalized.
            labelBit.Name = "bit" + bitLabel;
            labelBit.Size = new System.Drawing.Size(20, 20);
            labelBit.Text = bitLabel;

            // -------------------
            // Bit Label Led Icon
            // -------------------
            ledIcon.Location = new System.Drawing.Point(baseLocation.X + 20, baseLocation.Y - 5);
            ledIcon.Name = "Bit" + bitLabel + "LedIcon";
            ledIcon.Size = new System.Drawing.Size(20, 20);
            // Every row shows the same orange LED image, passed through
            // DpiWrapper.GetScaledImagesForHDPI before use, since only bits whose value is true
            // get a row.
            ledIcon.Image = DpiWrapper.GetScaledImagesForHDPI(Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.IconResources.Icon_Led_orange);

            // ------------------
            // Data Label
            // ------------------
            textLabel.Location = new System.Drawing.Point(baseLocation.X + 45, baseLocation.Y);
            textLabel.Name = "Bit" + bitLabel + "TextLabel";
            textLabel.Size = new System.Drawing.Size(300, 20);
            textLabel.Text = descriptionOfBit;

            // Adding to the group box makes the row coordinates relative to it, and the group
            // box's own top-left sits at (13, 125) in this control.
            this.m_MissingEnablesGroupBox.Controls.Add(labelBit);
            this.m_MissingEnablesGroupBox.Controls.Add(ledIcon);
            this.m_MissingEnablesGroupBox.Controls.Add(textLabel);
        }

        /// <summary>
        /// Overrides the default dispose method
        /// </summary>
        /// <param name="disposing">True if Dispose
        /// is called by user code</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only what was registered with it; the refresh timer is never placed
            // there and is released separately below.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // Call the base
            base.Dispose(disposing);

            // DisposeTimer runs whether disposing is true or false, and since it nulls the field,
            // a repeated Dispose finds no timer and does nothing.
            this.DisposeTimer();
        }
    }
}
