// Stand-in for the host framework: the enums of the host's UI controls (one member per spelling the parts use).

namespace Siemens.Automation.UI.Controls
{
    public enum MessageBoxButtons { OK, Ok = OK, OKOnly = OK, OKCancel, YesNo, YesNoCancel }
    public enum MessageBoxIcon { None, Information, Question, Warning, Exclamation = Warning, Error, Tip }
    public enum MessageBoxDialogResult { None, OK, Cancel, Yes, No }
    public enum LabelLine { None, One, Single = One, SingleLine = One, FirstLine = One, LinesOne = One, OneLineHoldHeight = One, Two, Line2 = Two, LinesTwo = Two, TwoLine = Two, TwoLines = Two, Double = Two, Dual = Two, LabelLines2 = Two, DoubleExtended = Two, Bottom = Two, Three, Multi, MultiLine = Multi, Multiple = Multi, MultipleLines = Multi, FixedHeightMultiLine = Multi }
    public enum LabelStyle { Default, Standard = Default, Normal = Default, NormalText = Default, Regular = Default, StandardLabelStyle = Default, SystemStandard = Default, Style0 = Default, None = Default, Label = Default, LabelFont = Default, LabelText = Default, Text = Default, Parameter = Default, Top = Default, TreeView = Default, WithoutFrame, BorderStyle, Bold, Small, RichText, SchemaCaption }
    public enum SchemaType { Default, None = Default, NotSpecified = Default, NotUsed = Default, NoSchema = Default, SchemaDefault = Default, Standard = Default, Normal = Default, Base = Default, BasicEx = Default, Style0 = Default, Preserve = Default, ProjectStandard = Default, Static = Default, Text = Default, LabelText = Default, Character = Default, Left = Default, Table = Default, V9 = Default, Schema4 = Default, NoBorder, Caption, Author, BuilderUi, Form, SuppressCheck, SetColorByDynamicPropertyEvent }
    public enum ShowIcon { Never, ShowNormal, ShowDefault = ShowNormal, Always = ShowNormal, ShowIcon = ShowNormal, True = ShowNormal, Bitmap = ShowNormal, Before = ShowNormal, Top = ShowNormal, IfAvailable, OnlyEnabled }
    public enum ComboBoxDropDownListWidth { Ctrl, WidthEqualControlWidth = Ctrl, Aligned = Ctrl, DefaultPlus2 = Ctrl, Percent150 = Ctrl, AutoWidth, Auto = AutoWidth, AutoSize = AutoWidth, AutoDropDownListWidth = AutoWidth, Content = AutoWidth, WindowContent = AutoWidth, ItemWidth = AutoWidth, FitDropDownScreenWidth = AutoWidth, DropDownListWidth = AutoWidth, SetDropDownListSize = AutoWidth }
    public enum InputMode { Simple, Int, Integer = Int, Decimal, Floating }
    public enum LED_Types { Standard, Green = Standard, Yellow, Rotating = Standard, Text = Standard, Type4 = Standard, ROUND_LED = Standard, Text_Transparent = Yellow }
    public enum ProgressBoxProgressType { Endless }
    public enum TreeViewNodeType { StaticNode, ReadOnly, Other }
}
