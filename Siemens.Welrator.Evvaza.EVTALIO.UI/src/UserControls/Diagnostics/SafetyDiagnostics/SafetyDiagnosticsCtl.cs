/*
 * Shows safety diagnostic status as LED icons with text labels. On initialization it reads bit 0
 * of m_ParamR9601 to decide between two displays: a "safety not enabled" message, or three per-bit
 * LEDs for m_ParamR9773 plus one combined internal-event LED for m_ParamR9772. When the LEDs are
 * shown and the editor is online, a 10-second timer is also started. Each LED build stores the
 * parameter's value as a string in m_PreviousSafetyDiagValue. On each tick, current online values
 * are compared with those strings, and any difference clears the control and rebuilds both LED
 * groups. The timer runs only while the editor frame is visible.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.SafetyDiagnostics
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Resources;
  using Resources = Siemens.Welrator.Evvaza.EVTALIO.UI.Resources.Resources;
  using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;
  using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
  using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.Services;
  using Siemens.Automation.Basics.FormattedText.Model;
  using Siemens.Automation.FrameApplication;
  using Siemens.Automation.Basics;
  using Siemens.Automation.UI.Controls;
  using Siemens.Automation.UI.Dpi;
  using Label = Siemens.Automation.UI.Controls.Label;
  using PictureBox = Siemens.Automation.UI.Controls.PictureBox;


  /// <summary>
  /// Editor for Safety Diagnostics.
  /// </summary>
  class SafetyDiagnosticsCtl : UserControlBase
  {
    /// <summary>
    /// These symbol names are used both to fetch variants and as lookup keys in
    /// m_PreviousSafetyDiagValue. Change detection therefore depends on them equalling the
    /// variant.Name under which StoreParamValueForRefresh saves the value.
    /// </summary>
    const string m_ParamR9601 = "v_p009601";
    const string m_ParamR9772 = "v_r009772";
    const string m_ParamR9773 = "v_r009773";

    /// <summary>
    /// Stays null when offline or when safety is not enabled, which is why every use of it is
    /// null-guarded.
    /// </summary>
    private System.Windows.Forms.Timer m_SafetyDiagTimer;

    /// <summary>
    /// Added to Controls only when bit 0 of m_ParamR9601 is false.
    /// </summary>
    private Label m_SafetyNotEnabledLabel;
    /// <summary>
    /// Picture Control for LED icon
    /// </summary>

    private PictureBox m_LedIcon9773Bit0;
    /// <summary>
    /// Each PictureBox/Label pair is created once in InitializeComponent. Every rebuild
    /// repositions, restyles and re-adds the same instances.
    /// </summary>
    private PictureBox m_LedIcon9773Bit1;
    private PictureBox m_LedIcon9773Bit31;

    private PictureBox m_LedIcon9772InternalEvent;

    /// <summary>
    /// Static Text Control for LED label
    /// </summary>

    private Label m_LabelText9773Bit0;
    private Label m_LabelText9773Bit1;
    private Label m_LabelText9773Bit31;

    private Label m_LabelText9772InternalEvent;

    /// <summary>
    /// Maps a variant name to the string form of the value last drawn; the timer compares fresh
    /// reads against these strings.
    /// </summary>
    protected IDictionary<string, string> m_PreviousSafetyDiagValue = new Dictionary<string, string>();

    /// <summary>
    /// Initializes a new instance of the <see cref="SafetyDiagnosticsCtl"/> class.
    /// </summary>
    internal SafetyDiagnosticsCtl()
    {
      this.SuspendLayout();
      DpiAwarenessHelper.ApplyAutoScaleMode(this);
      DpiAwarenessHelper.ApplyAutoScaleDimension(this);

      InitializeComponent();
      this.ResumeLayout();
    }

    /// <summary>
    ///   Initializes the controls and enables/disables them depending
    ///   on the context (Online/Offline state, etc)
    /// </summary>
    protected override void InitializeControls()
    {
      // Clearing first means the CreateLEDControls calls below add fresh entries instead of
      // comparing against values from an earlier initialization.
      m_PreviousSafetyDiagValue.Clear();

      // To enable online actions only if the device supports the safety parameters
      IVariableVariant syncResult = ConfigFacade.DomainVariantFactory.GetVariable(m_ParamR9601) as IVariableVariant;
      ConfigFacade.SynchronizeVariant(syncResult);
      IBitEnumeratedVariant bitEnumeratedVariant = syncResult as IBitEnumeratedVariant;
      // If the variable is null or not bit-enumerated, neither the LEDs nor the message are added;
      // only the editor state below is set.
      if (bitEnumeratedVariant != null)
      {
          // Bit 0 true builds both LED groups and starts polling; false shows only the not-enabled
          // message.
          BitEnumeratedItem bitVariantStatus = (BitEnumeratedItem)bitEnumeratedVariant[0];
          if ((bool)bitVariantStatus.Value)
          {
              CreateLEDControls(m_ParamR9773);
              CreateLEDControls(m_ParamR9772);
              InitializeTimer();
          }
          else
          {
              this.Controls.Add(m_SafetyNotEnabledLabel);
          }
      }
      // The editor state is set from the online flag whichever branch ran above.
      ConfigFacade.ActiveEditor.EditorState = ConfigFacade.IsOnline ? EditorState.Online : EditorState.Offline;
    }

    /// <summary>
    /// Active editor VisibleChanged event handler is used to start and stop the timer
    /// </summary>
    protected override void ActiveEditor_VisibleChanged(object sender, EventArgs e)
    {
      IEditorFrame editor = (IEditorFrame)sender;
      if (editor.Visible)
      {
        // When no timer was created, visibility changes have no effect.
        m_SafetyDiagTimer?.Start();
      }
      if (!editor.Visible)
      {
         m_SafetyDiagTimer?.Stop();
      }
    }

    /// <summary>
    /// Creates and initializes the timer having the specific interval.
    /// </summary>
    private void InitializeTimer()
    {
      // The null check keeps a repeated InitializeControls from creating a second timer with a
      // second Tick handler. Offline, no polling happens at all.
      if (ConfigFacade.IsOnline && m_SafetyDiagTimer == null)
      {
        m_SafetyDiagTimer = new System.Windows.Forms.Timer();
        m_SafetyDiagTimer.Tick += new EventHandler(RefreshUiTimerCallback);
        m_SafetyDiagTimer.Interval = 10000; // in miliseconds
        // Setting Enabled starts ticking at once, before any visibility event arrives.
        m_SafetyDiagTimer.Enabled = true;
      }
    }

    /// <summary>
    /// Dispose off the timer
    /// </summary>
    private void DisposeTimer()
    {
      if (m_SafetyDiagTimer != null)
      {
        // Removing a new delegate instance works because delegates compare equal by target and
        // method.
        m_SafetyDiagTimer.Tick -= new EventHandler(RefreshUiTimerCallback);
        m_SafetyDiagTimer.Enabled = false;
        m_SafetyDiagTimer.Dispose();
        m_SafetyDiagTimer = null;
      }
    }

    /// <summary>
    /// Calls the Ui repaint operation by checking for change in status register.
    /// </summary>
    private void RefreshUiTimerCallback(object sender, EventArgs e)
    {
      // The || short-circuits: if m_ParamR9772 changed, m_ParamR9773 is not read on this tick.
      // That is harmless, since the refresh rebuilds both groups and re-stores both values.
      if (CheckIfValueChanged(m_ParamR9772) || CheckIfValueChanged(m_ParamR9773))
      {
        InitiateRefreshOperation();
      }
    }

    /// <summary>
    /// Checks whether the old and new value read from device is different or not
    /// </summary>
    /// <param name="param">Paramneter whose value needs to be compared</param>
    /// <returns>Whether the old and new value is different or not</returns>
    private bool CheckIfValueChanged(string param)
    {
      // The comparison is string-based, so a raw value that reads 5 matches a stored "5" and
      // triggers no refresh.
      object newStatusValue = ConfigFacade.AccessOnlineSymbolData.ReadSymbolValue(param);

      if (newStatusValue == null)
      {
        return false;
      }

      // A parameter with no stored entry, for example because its variant was null during the
      // build, is treated as unchanged and never triggers a refresh.
      if (!m_PreviousSafetyDiagValue.ContainsKey(param))
      {
        return false;
      }

      return m_PreviousSafetyDiagValue[param] != newStatusValue.ToString();
    }

    /// <summary>
    /// Initiates refresh of UI if the device state has changed
    /// </summary>
    private void InitiateRefreshOperation()
    {
      // This removes every child control, including the message label. The LED controls are the
      // same field instances and are re-added by the calls below.
      this.Controls.Clear();
      CreateLEDControls(m_ParamR9773);
      CreateLEDControls(m_ParamR9772);
    }

    /// <summary>
    /// Creates the necessary LED controls for the provided parameter
    /// </summary>
    private void CreateLEDControls(string parameter)
    {
      var syncResult = ConfigFacade.DomainVariantFactory.GetVariable(parameter) as IVariableVariant;
      ConfigFacade.SynchronizeVariant(syncResult);
      IBitEnumeratedVariant bitEnumeratedVariant = syncResult as IBitEnumeratedVariant;

      if (bitEnumeratedVariant != null)
      {
        // m_ParamR9772 gets one combined LED, with label and tooltip from resources. Any other
        // parameter gets per-bit LEDs whose tooltip is built from the variant's help text.
        if (parameter == m_ParamR9772)
        {
          var realCombinedBitInR9772forInternalEvent = new MultiLanguageString("TipInfo_InternalEvent", typeof(Resources));
          var realCombinedBitInR9772LabelForInternalEvent = new MultiLanguageString("Label_InternalEvent", typeof(Resources));
          var tipInfo = GetTipInfo(realCombinedBitInR9772forInternalEvent.ToString());
          CreateControlForInternalEvent(bitEnumeratedVariant, realCombinedBitInR9772LabelForInternalEvent.ToString(), tipInfo);
        }
        else
        {
          var tipInfo = GetTipInfo(bitEnumeratedVariant.Help);
          CreateControlForSIStatusBits(bitEnumeratedVariant, tipInfo);
        }
      }
      // The value is stored whenever the variant is non-null, even if it is not bit-enumerated.
      StoreParamValueForRefresh(syncResult);
    }

    private void StoreParamValueForRefresh(IVariableVariant variant)
    {
      if (variant == null)
      {
        return;
      }
      // The first build adds the entry; later builds overwrite it only when the string differs,
      // e.g. a stored "3" becomes "7".
      if (!m_PreviousSafetyDiagValue.ContainsKey(variant.Name))
      {
         m_PreviousSafetyDiagValue.Add(variant.Name, variant.Value.ToString());
      }
      else
      {
        if ((m_PreviousSafetyDiagValue[variant.Name] != null) && (m_PreviousSafetyDiagValue[variant.Name] != variant.Value.ToString()))
        {
          m_PreviousSafetyDiagValue[variant.Name] = variant.Value.ToString();
        }
      }
    }

    private void CreateControlForSIStatusBits(INestedVariant bitVariantR9773, TipInfo tipInfo)
    {
      // Layout: bit 1 at (10,10), bit 0 at (300,10), bit 31 at (10,45), and the internal event at
      // (10,80). Each icon sits 20 px right and 5 px up from its point, and each label 45 px
      // right.
      var locationForBit1 = new Point(10, 10);
      CreateSingleLEDControl(bitVariantR9773, 1, tipInfo, m_LedIcon9773Bit1, m_LabelText9773Bit1, locationForBit1);

      var locationForBit0 = new Point(300, 10);
      CreateSingleLEDControl(bitVariantR9773, 0, tipInfo, m_LedIcon9773Bit0, m_LabelText9773Bit0, locationForBit0);

      var locationForBit31 = new Point(10, 45);
      CreateSingleLEDControl(bitVariantR9773, 31, tipInfo, m_LedIcon9773Bit31, m_LabelText9773Bit31, locationForBit31);
    }

    private void CreateSingleLEDControl(INestedVariant bitVariant, int bitIndex, TipInfo tipInfo, PictureBox ledIcon, Label textLabel, Point location)
    {
      // The bit index selects the item directly, so the variant must expose at least 32 items for
      // bit 31.
      var enumItem = (BitEnumeratedItem)bitVariant[bitIndex];

      GetBitValueAndToolTipInfo(enumItem, tipInfo, out bool isBitHigh, out string bitDescription, out ToolTipInfo toolTipInfo);

      toolTipInfo.AutoConnect(ledIcon);

      // Colour rule: a set bit 0 or 1 is green, a set bit 31 is orange, and any clear bit is gray.
      // Bit 31 uses a resource label in both states instead of the item's own label.
      if (isBitHigh)
      {
        if (bitIndex == 31)
        {
          // Bit 31 has its own label and is shown in orange when set
          var labelForBit31 = new MultiLanguageString("Label_SI_status_r9773_31", typeof(Resources));
          bitDescription = labelForBit31.ToString();
          CreateSingleOrangeLEDControl(ledIcon, textLabel, bitIndex.ToString(), bitDescription, location);

          return;
        }
        CreateSingleGreenLEDControl(ledIcon, textLabel, bitIndex.ToString(), bitDescription, location);
      }
      else
      {
        if (bitIndex == 31)
        {
          // Bit 31 has its own label
          var labelForBit31 = new MultiLanguageString("Label_SI_status_r9773_31", typeof(Resources));
          bitDescription = labelForBit31.ToString();
        }

        CreateSingleGrayLEDControl(ledIcon, textLabel, bitIndex.ToString(), bitDescription, location);
      }
    }

    private void CreateControlForInternalEvent(INestedVariant bitVariantR9772, string bitDescription, TipInfo tipInfo)
    {
      // Bits 9, 10 and 15 are ORed into one LED. For example, 9 clear, 10 set and 15 clear gives
      // orange; all three clear gives gray.
      BitEnumeratedItem bitVariantStatus1 = (BitEnumeratedItem)bitVariantR9772[9];
      BitEnumeratedItem bitVariantStatus2 = (BitEnumeratedItem)bitVariantR9772[10];
      BitEnumeratedItem bitVariantStatus3 = (BitEnumeratedItem)bitVariantR9772[15];

      var isBitHigh = (bool)bitVariantStatus1.Value || (bool)bitVariantStatus2.Value || (bool)bitVariantStatus3.Value;
      var locationForInternalEvent = new Point(10, 80);
      // Tooltip for internal event
      var toolTipInfo = new ToolTipInfo(new MultiLanguageString(bitDescription), tipInfo);
      toolTipInfo.AutoConnect(m_LedIcon9772InternalEvent);

      if (isBitHigh)
      {
        CreateSingleOrangeLEDControl(m_LedIcon9772InternalEvent, m_LabelText9772InternalEvent, "", bitDescription, locationForInternalEvent);
      }
      else
      {
        CreateSingleGrayLEDControl(m_LedIcon9772InternalEvent, m_LabelText9772InternalEvent, "", bitDescription, locationForInternalEvent);
      }
    }

    private void GetBitValueAndToolTipInfo(BitEnumeratedItem enumItem, TipInfo tipInfo, out bool isBitHigh, out string bitDescription, out ToolTipInfo toolTipInfo)
    {
      isBitHigh = (bool)enumItem.Value;
      bitDescription = GetBitDescription(enumItem);

      // For example, a parameter number of r9773.1 and a label "Foo" give the text "r9773.1 Foo".
      string text = enumItem.ParameterNumber + " " + bitDescription;

      toolTipInfo = new ToolTipInfo(new MultiLanguageString(text), tipInfo);
    }

    private static TipInfo GetTipInfo(string helptext)
    {
      // The help text is escaped before it is inserted into the XML, so a '<' or '&' in it is
      // kept as text.
      var tooltip = XmlSerializableExtensions.CreateFromXml<CascadingToolTip>(string.Format(@"<?xml version=""1.0"" encoding=""utf-16""?><CascadingTooltip><body><p>{0}</p></body></CascadingTooltip>", System.Security.SecurityElement.Escape(helptext)));


      TipInfo tipInfo = TipInfoFactory.CreateTipInfo(tooltip);
      return tipInfo;
    }

    private static string GetBitDescription(BitEnumeratedItem enumItem)
    {
      var description = enumItem.Label;

      // The label is cut only at a '[' after the first character. A label with no '[' (-1) or one
      // starting with '[' (0) is kept whole. For example, "Foo [X]" becomes "Foo " with its
      // trailing space kept.
      int idx = description.IndexOf('[');
      if (idx > 0)
      {
        description = description.Substring(0, idx); // Remove [OB6x] from bit 4
      }
      return description;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The editor state is reset only when disposing and components exist. An offline editor
      // becomes OfflineWithClosedObjects rather than Offline.
      if (disposing && (components != null))
      {
        components.Dispose();

        if (ConfigFacade.ActiveEditor != null)
        {
          ConfigFacade.ActiveEditor.EditorState = ConfigFacade.IsOnline ? EditorState.Online : EditorState.OfflineWithClosedObjects;
        }
      }
      base.Dispose(disposing);
      // The timer is released after base.Dispose, whether or not disposing is true.
      DisposeTimer();
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SafetyDiagnosticsCtl));
      this.m_SafetyNotEnabledLabel = new Label();
      this.m_LedIcon9773Bit1 = new PictureBox();
      this.m_LabelText9773Bit1 = new Label();
      this.m_LedIcon9773Bit0 = new PictureBox();
      this.m_LabelText9773Bit0 = new Label();
      this.m_LedIcon9773Bit31 = new PictureBox();
      this.m_LabelText9773Bit31 = new Label();
      this.m_LedIcon9772InternalEvent = new PictureBox();
      this.m_LabelText9772InternalEvent = new Label();
      this.SuspendLayout();
      // 
      // SafetyNotEnabledLabel
      // 
      this.m_SafetyNotEnabledLabel.LabelLines = LabelLine.Double;
      this.m_SafetyNotEnabledLabel.Location = new Point(20, 30);
      this.m_SafetyNotEnabledLabel.Name = "SafetyNotEnabledLabel";
      this.m_SafetyNotEnabledLabel.SchemaType = SchemaType.Text;
      this.m_SafetyNotEnabledLabel.Style = LabelStyle.Normal;
      this.m_SafetyNotEnabledLabel.TabIndex = 2;
      this.m_SafetyNotEnabledLabel.Text = new MultiLanguageString("Text_SafetyNotEnabledMsg", typeof(Resources)).ToString();
      this.m_SafetyNotEnabledLabel.Size = new Size(300, 20);
      // 
      // SafetyDiagnosticsCtl
      // 
      this.Name = "SafetyDiagnosticsCtl";
      this.ResumeLayout(true);
    }

    /// <summary>
    /// The green, gray and orange builders differ only in the icon image. For the internal event,
    /// bitLabel is "", giving the names "BitLedIcon" and "BitTextLabel".
    /// </summary>
    private void CreateSingleGreenLEDControl(PictureBox ledIcon, Label textLabel, string bitLabel, string descriptionOfBit, Point baseLocation)
    {
      ledIcon.Location = new Point(baseLocation.X + 20, baseLocation.Y - 5);
      ledIcon.Name = "Bit" + bitLabel + "LedIcon";
      ledIcon.Size = new Size(20, 20);
      ledIcon.Image = DpiWrapper.GetScaledImagesForHDPI(IconResources.Icon_Led_green);

      textLabel.Location = new Point(baseLocation.X + 45, baseLocation.Y);
      textLabel.Name = "Bit" + bitLabel + "TextLabel";
      textLabel.Size = new Size(200, 20);
      textLabel.Text = descriptionOfBit;

      this.Controls.Add(ledIcon);
      this.Controls.Add(textLabel);
    }

    private void CreateSingleGrayLEDControl(PictureBox ledIcon, Label textLabel, string bitLabel, string descriptionOfBit, Point baseLocation)
    {
      ledIcon.Location = new Point(baseLocation.X + 20, baseLocation.Y - 5);
      ledIcon.Name = "Bit" + bitLabel + "LedIcon";
      ledIcon.Size = new Size(20, 20);
      ledIcon.Image = DpiWrapper.GetScaledImagesForHDPI(IconResources.Icon_Led_gray);

      textLabel.Location = new Point(baseLocation.X + 45, baseLocation.Y);
      textLabel.Name = "Bit" + bitLabel + "TextLabel";
      textLabel.Size = new Size(200, 20);
      textLabel.Text = descriptionOfBit;

      this.Controls.Add(ledIcon);
      this.Controls.Add(textLabel);
    }

    private void CreateSingleOrangeLEDControl(PictureBox ledIcon, Label textLabel, string bitLabel, string descriptionOfBit, Point baseLocation)
    {
      ledIcon.Location = new Point(baseLocation.X + 20, baseLocation.Y - 5);
      ledIcon.Name = "Bit" + bitLabel + "LedIcon";
      ledIcon.Size = new Size(20, 20);
      ledIcon.Image = DpiWrapper.GetScaledImagesForHDPI(IconResources.Icon_Led_orange);

      textLabel.Location = new Point(baseLocation.X + 45, baseLocation.Y);
      textLabel.Name = "Bit" + bitLabel + "TextLabel";
      textLabel.Size = new Size(200, 20);
      textLabel.Text = descriptionOfBit;

      this.Controls.Add(ledIcon);
      this.Controls.Add(textLabel);
    }
  }
}
