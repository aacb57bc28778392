/*
 * Binds one property adapter to a title control and an edit control, and keeps the two sides in
 * step. Every CreatePropertyBinding overload forwards to Initialize. Initialize picks a derived
 * binding from the edit control's exact type, loads the property's metadata attributes through
 * GetDataFromMDD, wires the validation and visibility handlers in baseInitBegin, runs the derived
 * initialize, and subscribes to PropertyChanged in baseInitEnd. Values are read through
 * CurrentSymbolValue, which returns the whole adapter value, one bit, one array element or a
 * string. Edits are range-checked in EditID_Validating and written back in EditID_Validated. The
 * shared m_bchanging flag marks writes the binding starts itself, so SymbolValueChanged then
 * persists the value instead of reloading the control.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls
{
    /// <summary>
    /// Derived classes supply initialize, setValue and stateChanged. Instances come only from the
    /// static factories, which return null when no subclass matches the edit control.
    /// </summary>
    internal abstract class PropertyBindingMDD
    {
        #region Interface
        /// <summary>
        /// setState assigns undeterminated when there is no value to show, or when a read-only
        /// adapter is offline. It assigns readOnly when UIReadOnly holds, and enabled otherwise.
        /// </summary>
        public enum state
        {
            undeterminated,
            readOnly,
            enabled
        }

        /// <summary>
        /// The owning user control. It supplies the page-wide read-only flag, the shared TabIndexId
        /// counter, the StateObserver, the SymbolReader and the undo recording used here.
        /// </summary>
        protected UserControlBase m_Control;
        /// <summary>
        /// Initialize sets this to null, and nothing in this class assigns it afterwards.
        /// </summary>
        protected Acx.SymbolDescription m_SymbolDescription;
        /// <summary>
        /// Initialize sets this to null. The string and array paths of CurrentSymbolValue
        /// dereference Symbol, so it must be assigned before those paths run.
        /// </summary>
        protected SymbolProvider.Symbol m_Symbol;
        /// <summary>
        /// Initialize returns null before creating a binding when no adapter is given, so every
        /// constructed binding has one.
        /// </summary>
        protected IPropertyAdapter m_PropAdapt;
        protected Control m_TitleControl;
        protected Control m_EditControl;
        /// <summary>
        /// Created on demand by AddOnOffIconicButton and disposed and cleared by
        /// RemoveIconicButton. It may be null at any time.
        /// </summary>
        protected Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison.ComparisonCtlMDD m_CompareIconControl;
        /// <summary>
        /// Nothing in this class assigns this field. When it is set, AdaptHorizontal places it to
        /// the right of the compare icon, the status icon or the edit control, and the visibility
        /// handlers show or hide it with the edit control.
        /// </summary>
        protected Siemens.Automation.UI.Controls.LinkLabel m_ClearControl;
        /// <summary>
        /// Only read here. When present, it replaces the edit control as the anchor for placing the
        /// compare icon.
        /// </summary>
        private Siemens.Automation.UI.Controls.StatusIconControl m_SIControl;
        /// <summary>
        /// Stays 0 until the title text needs two lines. Then it becomes 12 (20 - 8), and the edit
        /// control has been moved down by that amount.
        /// </summary>
        protected int m_AdditionalOffset;
        /// <summary>
        /// Called once by Initialize, after baseInitBegin and before baseInitEnd, so the edit
        /// control and metadata are already set up.
        /// </summary>
        protected abstract void initialize();
        /// <summary>
        /// Pushes the current value into the edit control. It is called from SymbolValueChanged and
        /// after an external data source is bound.
        /// </summary>
        internal abstract void setValue();
        /// <summary>
        /// Called whenever the State setter sees a real change, after every UIReadOnly assignment,
        /// and at the end of construction.
        /// </summary>
        internal abstract void stateChanged();
        /// <summary>
        /// These metadata fields are zeroed by Initialize and then filled by GetDataFromMDD. A
        /// field whose attribute is missing keeps its previous value.
        /// </summary>
        protected ushort m_DigitsAfterDot;
        protected ushort m_DSNumber;
        protected ushort m_ByteOffset;
        protected ushort m_BitOffset;
        protected ushort m_BitLen;
        protected ushort m_Flags;
        /// <summary>
        /// Kept as text. GetErrorMessage parses it with the invariant culture only when a value is
        /// checked.
        /// </summary>
        protected string m_MaxVal;
        protected string m_MinVal;
        protected string m_Label;
        protected string m_ConstUnit;
        /// <summary>
        /// Compared case-sensitively by IsString, IsEnum, IsReal and ConvertTo, for example against
        /// "FLOAT" or "ASCII".
        /// </summary>
        protected string m_Type;
        protected string m_Help;
        protected bool m_IsBitField;
        /// <summary>
        /// Initialize sets this to false. The IsReal property works from m_Type and does not read
        /// this field.
        /// </summary>
        protected bool m_IsReal;
        /// <summary>
        /// Initialize sets this to NONE after GetDataFromMDD has run. A DISPLAY_FORMAT result is
        /// therefore kept only when UpdateDataFromMDD is called later.
        /// </summary>
        protected Acx.DisplayType m_DisplayType;
        protected bool m_UIReadOnly;
        protected state m_State;
        /// <summary>
        /// every derived could change this - but then must of course moniting the change of the state and acting somehow
        /// </summary>
        internal state State
        {
            get
            {
                return m_State;
            }
            set
            {
                // Assigning the current value again does nothing and does not call stateChanged.
                if (m_State != value)
                {
                    // A request for enabled is stored as readOnly while the binding or its page is
                    // read-only. If the stored state is already readOnly, such a request still
                    // counts as a change and calls stateChanged again.
                    if (value == state.enabled && UIReadOnly)
                        m_State = state.readOnly;
                    else
                        m_State = value; // now set it
                    // make the derived work on this
                    stateChanged();
                }
            }
        }

        /// <summary>
        /// Nothing in this class assigns the backing field, so this returns null unless a derived
        /// class sets it.
        /// </summary>
        public Siemens.Automation.UI.Controls.StatusIconControl SIControl
        {
            get { return m_SIControl; }
        }

        /// <summary>
        /// These getters expose metadata read by GetDataFromMDD. Each one stays 0 when its
        /// attribute was missing or could not be parsed.
        /// </summary>
        internal UInt16 DigitsAfterDot
        {
            get { return m_DigitsAfterDot; }
        }
        internal UInt16 DSNumber
        {
            get { return m_DSNumber; }
        }
        internal UInt16 ByteOffset
        {
            get { return m_ByteOffset; }
        }
        internal UInt16 BitOffset
        {
            get { return m_BitOffset; }
        }
        internal UInt16 BitLen
        {
            get { return m_BitLen; }
        }
        internal UInt16 Flags
        {
            get { return m_Flags; }
        }
        /// <summary>
        /// The setter lets callers override the bound taken from the metadata. Validation reads the
        /// value at check time, so a new bound applies to the next Validating event.
        /// </summary>
        internal String MaxVal
        {
            get { return m_MaxVal; }
            set { m_MaxVal = value; }
        }
        internal String Help
        {
            get { return m_Help; }
        }
        internal String MinVal
        {
            get { return m_MinVal; }
            set { m_MinVal = value; }
        }
        internal String Label
        {
            get { return m_Label; }
        }
        internal String ConstUnit
        {
            get { return m_ConstUnit; }
        }
        internal String Type
        {
            get { return m_Type; }
        }
        /// <summary>
        /// A null type gives false. Only the exact texts "EUC" and "ASCII" count, so "ascii" does
        /// not.
        /// </summary>
        internal bool IsString
        {
            get { return (m_Type != null) && ((m_Type.Equals("EUC")) || (m_Type.Equals("ASCII"))); }
        }
        internal bool IsEnum
        {
            get { return (m_Type != null) && (m_Type.Equals("ENUMERATED")); }
        }
        internal bool IsBitField
        {
            get { return m_IsBitField; }
        }
        /// <summary>
        /// Reports true for "FLOAT" or "DOUBLE" in m_Type, whatever m_IsReal holds.
        /// </summary>
        internal bool IsReal
        {
            get { return ((m_Type != null) && ((m_Type.Equals("FLOAT")) || (m_Type.Equals("DOUBLE")))); }
        }
        internal Acx.DisplayType DisplayType
        {
            get { return m_DisplayType; }
        }
        public Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison.ComparisonCtlMDD CompareIconControl
        {
            get { return m_CompareIconControl; }
        }
        /// <summary>
        /// BitIndex and ArrayIndex use -1 for "whole value" and "not an array element". The
        /// CreatePropertyBinding arguments pass them through unchanged.
        /// </summary>
        internal IPropertyAdapter PropAdapt { get { return m_PropAdapt; } }
        internal SymbolProvider.Symbol Symbol { get { return m_Symbol; } }
        internal int BitIndex { get { return m_BitIndex; } }
        internal int ArrayIndex { get { return m_ArrayIndex; } }
        internal bool CyclicRead { get { return m_bCyclicRead; } }
        internal Control EditControl
        {
            get { return m_EditControl; }
        }

        internal Control TitleControl
        {
            get { return m_TitleControl; }
        }

        internal int AdditionalOffset
        {
            get { return m_AdditionalOffset; }
        }

        internal UserControlBase ParentControl
        {
            get { return m_Control; }
        }
        /// <summary>
        /// The getter also returns true when the parent page's persistence is read-only, even if
        /// the binding's own flag is false.
        /// </summary>
        internal bool UIReadOnly
        {
            get { return m_UIReadOnly || m_Control.CorePersistanceIsReadOnly; } // if the page is readonly this is also readonly!
            // Stores only the binding's own flag. Setting false does not make the getter return
            // false while the page is read-only.
            set
            {
                m_UIReadOnly = value;
                // A read-only edit control leaves the tab order. Setting false puts it back.
                if (null != m_EditControl)
                    m_EditControl.TabStop = !value;
                // The compare icon follows only the binding's own flag, not the page-wide flag the
                // getter adds.
                if (null != m_CompareIconControl)
                    m_CompareIconControl.ReadOnly = m_UIReadOnly;
                // setState may already call stateChanged through the State setter, so derived
                // classes can see two calls in a row. During Initialize this runs before
                // initialize(), so stateChanged must cope with a control that is not set up yet.
                setState();
                stateChanged();
            }
        }

        /// <summary>
        /// A Boolean array with a real index is read by index. Any other value is converted to
        /// UInt32 and masked. Example: o = 6 and bitIndex = 1 give mask 2, and 6 &amp; 2 = 2, so
        /// true. With bitIndex = 0 the mask is 1, and 6 &amp; 1 = 0, so false. Convert.ToUInt32
        /// throws for negative or non-numeric values.
        /// </summary>
        internal bool getBit(object o, int bitIndex)
        {
            if (o.GetType() == typeof(Boolean[]) && bitIndex != -1)
            {
                return ((Boolean[])o)[bitIndex];
            }

            UInt32 bits = (UInt32)1 << (UInt16)bitIndex;
            return (Convert.ToUInt32(o) & bits) != 0;
        }

        /// <summary>
        /// Chooses one of three read paths from m_ArrayIndex, IsString and BitIndex. The setter
        /// mirrors the same choice.
        /// </summary>
        internal Object CurrentSymbolValue
        {
            get
            {
                if (m_ArrayIndex == -1)
                {

                    if (!IsString)
                    {
                        // With no bit index, the raw adapter value is returned with its own type.
                        // With a bit index, the result is a bool from getBit.
                        if (BitIndex == -1)
                            return PropAdapt.PropertyValue;
                        else
                            return getBit(PropAdapt.PropertyValue, BitIndex);
                    }
                    else
                    {
                        // Strings come from the symbol, not from the adapter. Missing current
                        // values yield null, which setState turns into undeterminated.
                        if (Symbol.CurrentValues == null)
                        {
                            return null;
                        }
                        else
                        {
                            return Symbol.ConvertToString();
                        }
                    }
                }
                else
                {
                    // An array element is read as a bit or Boolean entry through getBit, using the
                    // array index as the position. Example: {false, true} with index 1 gives true.
                    if (PropAdapt.PropertyValue == null)
                        return null;
                    return getBit(PropAdapt.PropertyValue, m_ArrayIndex);
                }
            }
            set
            {
                #region array 
                if (m_ArrayIndex == -1)
                {
                    if (!IsString)
                    {
                        try
                        {
                            // Converts to the adapter's property type using the current culture.
                            // Any failure, such as "abc" for an Int32 property, is swallowed, and
                            // the adapter keeps its old value.
                            PropAdapt.PropertyValue = Convert.ChangeType(value, PropAdapt.PropertyType, System.Globalization.CultureInfo.CurrentCulture);
                        }
                        catch { }
                    }
                    else
                    {
                        // Writes only when the symbol already holds values. The new array keeps
                        // the old length, the characters fill it from index 0 and the rest stays
                        // null. Example: a length of 8 and "AB" give {'A','B'} followed by six
                        // nulls. The text must not be longer than the existing array, or CopyTo
                        // throws ArgumentException.
                        if (Symbol.CurrentValues != null)
                        {
                            // which has to be available but initialized
                            Char[] str = Convert.ToString(value).ToCharArray();
                            Object[] chars = new Object[Symbol.CurrentValues.Length];
                            str.CopyTo(chars, 0);
                            Symbol.CurrentValues = chars;
                        }
                    }
                }
                else
                {


                    // Copies the current values, replaces only the selected element and assigns
                    // the whole new array back to the symbol. With no current values the write is
                    // dropped.
                    if (Symbol.CurrentValues != null)
                    {
                        Object[] chars = new Object[Symbol.CurrentValues.Length];
                        Symbol.CurrentValues.CopyTo(chars, 0);
                        chars[m_ArrayIndex] = value;

                        Symbol.CurrentValues = chars;
                    }
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Only stored and returned here. Callers set and read it.
        /// </summary>
        private bool m_IsValidating;
        internal bool IsValidating
        {
            get { return m_IsValidating; }
            set { m_IsValidating = value; }
        }
        /// <summary>
        /// When true, AdaptHorizontal leaves the compare and clear controls where they are.
        /// </summary>
        protected bool m_bFixedLocation; // to be fixed no - or languageindepent construction
        protected bool m_autoSize;
        /// <summary>
        /// Set while the binding itself writes a value, in EditID_Validated, the ExternalDataSource
        /// setter and ClearControl_LinkClicked. While it is set, SymbolValueChanged persists the
        /// value instead of calling setValue.
        /// </summary>
        protected bool m_bchanging;
        protected IList m_externalDataSource;
        /// <summary>
        /// Initialize always overwrites this default with the factory argument.
        /// AddOnOffIconicButton creates an icon only when it is true.
        /// </summary>
        private bool m_bCreateCompareControl = true;
        internal IList ExternalDataSource
        {
            // The edit control must already be set. Only an edit control whose exact type is the
            // ComboBox is rebound and refreshed through setValue. For other controls the list is
            // only stored.
            set
            {
                m_bchanging = true;
                m_externalDataSource = value;
                if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
                {
                    ((Siemens.Automation.UI.Controls.ComboBox)(m_EditControl)).DataSource = m_externalDataSource;
                    setValue();
                }
                m_bchanging = false;
            }
            get { return m_externalDataSource; }
        }

        /// <summary>
        /// Holds the error tip currently shown for the edit control, or null. Validating hides and
        /// clears it once the input is valid.
        /// </summary>
        protected Siemens.Automation.UI.Controls.RolloutInfo m_RolloutTipInfo;

        /// <summary>
        /// Every overload forwards to Initialize. They differ only in which options they expose:
        /// array index, cyclic read, compare control, fixed location, external data source and
        /// autoSize. Options left out become -1, false or null.
        /// </summary>
        internal static PropertyBindingMDD CreatePropertyBinding(UserControlBase control, IPropertyAdapter PropAdapt,
            Control titleControl, Control editControl, IList externalDataSource, bool bFixed, bool createCompareControl,
            int arrayIndex, int BitIndex = -1)
        {
            return Initialize(control, PropAdapt, titleControl, editControl, arrayIndex, BitIndex, false, createCompareControl, bFixed, externalDataSource, false);
        }

        /// <summary>
        /// Scalar binding with no compare icon. It has the same default trailing bit index as the
        /// other overloads, so calls that give few arguments may need named arguments to pick this
        /// one.
        /// </summary>
        internal static PropertyBindingMDD CreatePropertyBinding(UserControlBase control, IPropertyAdapter PropAdapt, Control titleControl, Control editControl, bool bFixed, int BitIndex = -1)
        {
            return Initialize(control, PropAdapt, titleControl, editControl, -1, BitIndex, false, false, bFixed, null, false);
        }

        /// <summary>
        /// Adds an array index and optional compare icon, without cyclic reading or an external
        /// list.
        /// </summary>
        internal static PropertyBindingMDD CreatePropertyBinding(UserControlBase control, IPropertyAdapter PropAdapt, Control titleControl, Control editControl, bool bFixed, int arrayIndex, int BitIndex = -1, Boolean createCompareControl = false)
        {
            return Initialize(control, PropAdapt, titleControl, editControl, arrayIndex, BitIndex, false, createCompareControl, bFixed, null, false);
        }

        /// <summary>
        /// Neither fixed location nor array index. Only the bit index and the compare icon can be
        /// chosen.
        /// </summary>
        internal static PropertyBindingMDD CreatePropertyBinding(UserControlBase control, IPropertyAdapter PropAdapt, Control titleControl, Control editControl, int BitIndex = -1, bool createCompareControl = false)
        {
            return Initialize(control, PropAdapt, titleControl, editControl, -1, BitIndex, false, createCompareControl, false, null, false);
        }

        /// <summary>
        /// -1 means the binding covers the whole value, not one bit or one element. Initialize
        /// overwrites both fields with the factory arguments.
        /// </summary>
        protected int m_BitIndex = -1;
        protected int m_ArrayIndex = -1;
        private bool m_bCyclicRead;

        /// <summary>
        /// Cyclic-read variants store bCyclicRead for the CyclicRead getter. They never create a
        /// compare icon.
        /// </summary>
        internal static PropertyBindingMDD CreatePropertyBinding(bool bCyclicRead, UserControlBase control, IPropertyAdapter PropAdapt, Control titleControl, Control editControl, int BitIndex = -1)
        {
            return Initialize(control, PropAdapt, titleControl, editControl, -1, BitIndex, bCyclicRead, false, false, null, false);
        }

        internal static PropertyBindingMDD CreatePropertyBinding(bool bCyclicRead, UserControlBase control, IPropertyAdapter PropAdapt, Control titleControl, Control editControl, bool bFixed, int arrayIndex, int BitIndex = -1)
        {
            return Initialize(control, PropAdapt, titleControl, editControl, arrayIndex, BitIndex, bCyclicRead, false, bFixed, null, false);
        }

        /// <summary>
        /// The only variant that passes autoSize, which is stored in m_autoSize for derived
        /// classes.
        /// </summary>
        internal static PropertyBindingMDD CreatePropertyBinding(bool bCyclicRead, UserControlBase control, IPropertyAdapter PropAdapt, Control titleControl, Control editControl, int BitIndex = -1, bool autoSize = false)
        {
            return Initialize(control, PropAdapt, titleControl, editControl, -1, BitIndex, bCyclicRead, false, false, null, autoSize);
        }

        /// <summary>
        /// Only stored and returned here. No handler in this class invokes it.
        /// </summary>
        private System.ComponentModel.CancelEventHandler m_ExternalValidating;
        internal System.ComponentModel.CancelEventHandler ExternalValidating
        {
            get { return m_ExternalValidating; }
            set { m_ExternalValidating = value; }
        }

        /// <summary>
        /// Reports true only when the adapter owner is an IConfigBase whose OperationalMode has the
        /// 512 (0x200) bit set. Example: mode 0x201 gives true and 0x001 gives false. Any other
        /// owner counts as offline.
        /// </summary>
        internal bool IsOnline
        {
            get
            {
                if (this.m_PropAdapt != null)
                {
                    Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase cfg = this.m_PropAdapt.PropertyOwner as Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase;
                    if (cfg == null)
                        return false;

                    if (((int)cfg.OperationalMode & 512) == 512)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false only when it chose undeterminated. The assignment goes through the State
        /// setter, which calls stateChanged on a real change.
        /// </summary>
        internal virtual bool setState()
        {
            // Example: a read-only adapter while offline gives undeterminated. The same adapter
            // while online falls through, and because Initialize set UIReadOnly from
            // PropAdapt.ReadOnly it becomes readOnly.
            if (CurrentSymbolValue == null || (PropAdapt.ReadOnly && !IsOnline))
            {
                this.State = state.undeterminated;
                return false;
            }
            else
            {
                // Both branches choose the state the same way, readOnly when UIReadOnly and
                // enabled otherwise. With a StateObserver, its DriveState is read first.
                if (m_Control.StateObserver != null)
                {
                    var mode = m_Control.StateObserver.DriveState;
                    this.State = UIReadOnly ? state.readOnly : state.enabled;
                    return true;
                }
                else
                {
                    this.State = UIReadOnly ? state.readOnly : state.enabled;
                    return true;
                }
            }
        }



        /// <summary>
        /// editControl must not be null, since its type is read before any check. Types are matched
        /// exactly with GetType, so a subclass of one of these controls gets no binding and null is
        /// returned.
        /// </summary>
        private static PropertyBindingMDD Initialize(UserControlBase control, IPropertyAdapter PropAdapt, Control titleControl, Control editControl, int arrayIndex, int bitIndex, bool bCyclicRead, bool createCompareControl, bool FixedLocation, IList externalDataSource, bool autoSize = false)
        {
            PropertyBindingMDD propertyBindingControl = null;

            Type typeOfControl = editControl.GetType();

            if (PropAdapt == null) return null;

            if (typeOfControl == typeof(Siemens.Automation.UI.Controls.CheckBox))
                propertyBindingControl = new PropertyBindingCheckBox();
            else if (typeOfControl == typeof(Siemens.Automation.UI.Controls.TextBox))
                propertyBindingControl = new PropertyBindingTextBoxMDD();
            else if (typeOfControl == typeof(Siemens.Automation.UI.Controls.ComboBox))
                propertyBindingControl = new PropertyBindingComboBoxMDD(externalDataSource);
            else if (typeOfControl == typeof(Siemens.Automation.UI.Controls.LED))
                propertyBindingControl = new PropertyBindingLedMDD();
            else return null;


            // Titles never take focus, and edits bound to a read-only adapter are skipped in the
            // tab order. The counter is raised twice per binding. Example: TabIndexId 10 gives the
            // edit control 11 and leaves the counter at 12, the slot AddOnOffIconicButton later
            // assigns to the compare icon as TabIndex + 1.
            if (titleControl != null)
                titleControl.TabStop = false;
            if (editControl != null)
            {
                if (PropAdapt.ReadOnly)
                    editControl.TabStop = false;
                editControl.TabIndex = ++control.TabIndexId;
            }
            control.TabIndexId++;
            if (propertyBindingControl != null)
            {
                // The indexes and adapter are set before GetDataFromMDD, which builds its
                // attribute paths from m_ArrayIndex and m_PropAdapt.PropertyName.
                propertyBindingControl.m_BitIndex = bitIndex;
                propertyBindingControl.m_ArrayIndex = arrayIndex;
                propertyBindingControl.m_bCyclicRead = bCyclicRead;
                propertyBindingControl.m_bCreateCompareControl = createCompareControl;
                propertyBindingControl.m_bFixedLocation = FixedLocation;
                propertyBindingControl.m_SymbolDescription = null;
                propertyBindingControl.m_Control = control;

                propertyBindingControl.m_Symbol = null;
                propertyBindingControl.m_PropAdapt = PropAdapt;

                // Zeroed first, so any attribute GetDataFromMDD cannot find or parse leaves 0.
                propertyBindingControl.m_DigitsAfterDot = 0;
                propertyBindingControl.m_DSNumber = 0;
                propertyBindingControl.m_ByteOffset = 0;
                propertyBindingControl.m_BitOffset = 0;
                propertyBindingControl.m_BitLen = 0;
                propertyBindingControl.m_Flags = 0;
                propertyBindingControl.m_IsBitField = false;
                propertyBindingControl.m_IsReal = false;

                propertyBindingControl.GetDataFromMDD();
                propertyBindingControl.m_DisplayType = Acx.DisplayType.NONE;

                // The controls are assigned before UIReadOnly, because its setter changes
                // m_EditControl.TabStop and calls setState and stateChanged.
                propertyBindingControl.m_TitleControl = titleControl;
                propertyBindingControl.m_EditControl = editControl;
                propertyBindingControl.m_autoSize = autoSize;
                propertyBindingControl.UIReadOnly = PropAdapt.ReadOnly;
                // baseInitBegin needs Label and Help from the metadata. baseInitEnd subscribes to
                // PropertyChanged only after the derived initialize, so no value update reaches
                // setValue earlier.
                propertyBindingControl.baseInitBegin();
                propertyBindingControl.initialize();
                propertyBindingControl.baseInitEnd();
            }

            return propertyBindingControl;
        }

        /// <summary>
        /// Reads attributes from the owner's ConfigObject. Scalar paths have the form
        /// "Xdd:&lt;PropertyName&gt;/&lt;NAME&gt;", and array paths insert
        /// "/ELEMENTS[&lt;index&gt;]". An empty result means the field keeps its value. One catch
        /// covers the whole method, so a parse error stops the remaining reads. Example: a
        /// ByteOffset of "abc" leaves BitOffset, BitLen and Flags as they were.
        /// </summary>
        private void GetDataFromMDD()
        {
            if (this.m_PropAdapt != null)
            {
                try
                {
                    Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase cfg = this.m_PropAdapt.PropertyOwner as Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase;
                    // Owners that are not IConfigBase have no metadata, and all fields keep their
                    // defaults.
                    if (cfg == null)
                        return;

                    Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase ch = cfg.ConfigObject;

                    string strValue = string.Empty;
                    string strFormat = string.Empty;

                    #region structure 
                    // Scalar branch: the attribute names sit directly under the property name.
                    if (m_ArrayIndex == -1)
                    {
                        //MAX_VALUE
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/MAX_VALUE", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_MaxVal = strValue;
                        //MIN_VALUE
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/MIN_VALUE", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_MinVal = strValue;
                        //LABEL
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/LABEL", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Label = strValue;
                        //CONSTANT_UNIT
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/CONSTANT_UNIT", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_ConstUnit = strValue;
                        //TYPE
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/TYPE", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Type = strValue;
                        //HELP
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/HELP", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Help = strValue;
                        //DISPLAY_FORMAT
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/DISPLAY_FORMAT", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                        {
                            // Any DISPLAY_FORMAT ending in "x" selects HEX, and every other
                            // non-empty format selects Decimal.
                            if (strValue.EndsWith("x"))
                                this.m_DisplayType = Acx.DisplayType.HEX;
                            else
                                this.m_DisplayType = Acx.DisplayType.Decimal;
                            strFormat = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/EDIT_FORMAT", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);

                            // Digits after the dot are taken only when EDIT_FORMAT equals
                            // DISPLAY_FORMAT, and only the single character after the first '.'.
                            // Example: "%.3f" gives 3, but "%.12f" gives 1. A non-digit there
                            // throws and ends the method. When the formats differ, the field keeps
                            // its value.
                            if (strFormat != string.Empty && strValue.Equals(strFormat))
                            {
                                if (strValue.IndexOf(".") != -1)
                                    this.m_DigitsAfterDot = Convert.ToUInt16(strValue.Substring(strValue.IndexOf(".") + 1, 1));
                                else
                                    this.m_DigitsAfterDot = 0;
                            }
                        }


                        //auf die daten zugreifen
                        this.m_DSNumber = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetDSNr(this.m_PropAdapt, null);

                        //BYTE_OFFSET
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/ByteOffset", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        // Convert.ToUInt16 throws for text that is not a number or lies outside
                        // 0..65535. The outer catch swallows it and skips the reads that follow.
                        if (strValue != string.Empty)
                            this.m_ByteOffset = Convert.ToUInt16(strValue);
                        //BIT_OFFSET 
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/BitOffset", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_BitOffset = Convert.ToUInt16(strValue);
                        //BIT_LEN 
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/BitLen", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_BitLen = Convert.ToUInt16(strValue);
                        //FLAGS 
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/Flags", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Flags = Convert.ToUInt16(strValue);
                    }
                    #endregion
                    #region array
                    else
                    {
                        //MAX_VALUE
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/MAX_VALUE", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        // Array branch: the same attribute names are read under
                        // ELEMENTS[ArrayIndex], so each element has its own range, label, type and
                        // offsets. The DSNumber lookup is the same as for scalars.
                        if (strValue != string.Empty)
                            this.m_MaxVal = strValue;
                        //MIN_VALUE
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/MIN_VALUE", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_MinVal = strValue;
                        //LABEL
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/LABEL", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Label = strValue;
                        //CONSTANT_UNIT
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/CONSTANT_UNIT", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_ConstUnit = strValue;
                        //TYPE
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/TYPE", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Type = strValue;
                        //HELP
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/HELP", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Help = strValue;
                        //DISPLAY_FORMAT
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/DISPLAY_FORMAT", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                        {
                            // Same DISPLAY_FORMAT and EDIT_FORMAT rule as the scalar branch,
                            // applied to the element's attributes.
                            if (strValue.EndsWith("x"))
                                this.m_DisplayType = Acx.DisplayType.HEX;
                            else
                                this.m_DisplayType = Acx.DisplayType.Decimal;
                            strFormat = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/EDIT_FORMAT", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);

                            if (strFormat != string.Empty && strValue.Equals(strFormat))
                            {
                                if (strValue.IndexOf(".") != -1)
                                    this.m_DigitsAfterDot = Convert.ToUInt16(strValue.Substring(strValue.IndexOf(".") + 1, 1));
                                else
                                    this.m_DigitsAfterDot = 0;
                            }
                        }


                        //auf die daten zugreifen
                        this.m_DSNumber = Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.GetDSNr(this.m_PropAdapt, null);

                        //BYTE_OFFSET
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/ADDITIONAL_ATTRIBUTES/ByteOffset", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        // The element's byte offset, bit offset, bit length and flags follow the
                        // same empty-or-parse rule, and a failure ends the method.
                        if (strValue != string.Empty)
                            this.m_ByteOffset = Convert.ToUInt16(strValue);
                        //BIT_OFFSET 
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/ADDITIONAL_ATTRIBUTES/BitOffset", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_BitOffset = Convert.ToUInt16(strValue);
                        //BIT_LEN 
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/ADDITIONAL_ATTRIBUTES/BitLen", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_BitLen = Convert.ToUInt16(strValue);
                        //FLAGS 
                        strValue = ch.AttributeAccess.GetAnyAttribute("Xdd:" + this.m_PropAdapt.PropertyName + "/ELEMENTS[" + ArrayIndex.ToString() + "]/ADDITIONAL_ATTRIBUTES/Flags", new Siemens.Welrator.HwConfiguration.Basics.Basics.AttributeAccessCode(), string.Empty);
                        if (strValue != string.Empty)
                            this.m_Flags = Convert.ToUInt16(strValue);
                    }
                    #endregion
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Localized suffix added after label text on Label titles, except when the edit control is
        /// an LED.
        /// </summary>
        private String m_DoubleDot = new Siemens.Automation.Basics.MultiLanguageString("Text_DoubleDot", typeof(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources)).ToString();

        /// <summary>
        /// CausesValidation is forced on so that Validating and Validated fire. RemoveHandlers must
        /// later detach the same three handlers. Every edit control gets a default tooltip.
        /// </summary>
        private void baseInitBegin()
        {
            m_EditControl.CausesValidation = true;
            m_EditControl.Validating += new System.ComponentModel.CancelEventHandler(this.EditID_Validating);
            m_EditControl.Validated += new System.EventHandler(this.EditID_Validated);
            m_EditControl.VisibleChanged += new System.EventHandler(this.EditControl_VisibleChanged);
            Siemens.Automation.UI.Controls.ToolTipInfo tipInfo = new Siemens.Automation.UI.Controls.ToolTipInfo();
            tipInfo.AutoConnect(m_EditControl);
            Siemens.Automation.OnlineHelp.ITipInfoProvider help = Siemens.Automation.OnlineHelp.TipInfoProviderFactory.Create();
            // With help text, each '#' becomes '/' and the result is appended to the provider's
            // IdHelpReference. Example: "a#b" becomes the reference followed by "a/b". The tooltip
            // is 600 wide and titled with Label.
            if (!String.IsNullOrEmpty(Help))
            {
                string uri = String.Empty;
                uri = (string)help.IdHelpReference + Help.Replace("#", "/");
                Siemens.Automation.UI.Controls.ToolTipInfo info = new Siemens.Automation.UI.Controls.ToolTipInfo((Siemens.Automation.Basics.MultiLanguageString)Label, uri);
                info.ToolTipWidth = 600;
                info.SetToolTip(m_EditControl);
            }

            // Only a title of the exact Label type gets text and wrapping here. Other title
            // controls are left unchanged.
            if (m_TitleControl != null)
            {
                if (m_TitleControl.GetType() == typeof(Siemens.Automation.UI.Controls.Label))
                {
                    if ((m_EditControl != null) && (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.LED)))
                    {
                        m_TitleControl.Text = Label;
                    }
                    else
                    {
                        m_TitleControl.Text = Label + m_DoubleDot;
                    }

                    // If the measured text is wider than the label, it switches to two lines and
                    // the edit control moves down 12. Example: an edit at Y 40 moves to Y 52.
                    if (isTwoLine(m_TitleControl))
                    {
                        ((Siemens.Automation.UI.Controls.Label)m_TitleControl).LabelLines = (Siemens.Automation.UI.Controls.LabelLine)1;
                        m_AdditionalOffset = 20 - 8;
                        m_EditControl.Location = new System.Drawing.Point(m_EditControl.Location.X, m_EditControl.Location.Y + m_AdditionalOffset);
                    }
                }
            }
        }

        /// <summary>
        /// The companion controls first copy the edit control's visibility. Then the binding
        /// subscribes to value changes, and a final stateChanged lets the derived class apply its
        /// first state.
        /// </summary>
        private void baseInitEnd()
        {
            if (m_EditControl != null)
            {
                if (m_CompareIconControl != null)
                    ((Control)m_CompareIconControl).Visible = m_EditControl.Visible;
                if (m_SIControl != null)
                    ((Control)m_SIControl).Visible = m_EditControl.Visible;
                if (m_TitleControl != null)
                    m_TitleControl.Visible = m_EditControl.Visible;
                if (m_ClearControl != null)
                    ((Control)m_ClearControl).Visible = m_EditControl.Visible;
            }
            this.PropAdapt.PropertyChanged += new EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs>(this.SymbolValueChanged);
            stateChanged();
        }
        /// <summary>
        /// removes the handlers for resources - puts the control in other words into zombie state
        /// should be calles by derived objects if they override RemoveHandlers
        /// </summary>
        internal virtual void RemoveHandlers()
        {
            this.PropAdapt.PropertyChanged -= new EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs>(this.SymbolValueChanged);
            m_EditControl.Validating -= new System.ComponentModel.CancelEventHandler(this.EditID_Validating);
            m_EditControl.Validated -= new System.EventHandler(this.EditID_Validated);
            m_EditControl.VisibleChanged -= new System.EventHandler(this.EditControl_VisibleChanged);
        }
        /// <summary>
        /// Acts only while enabled. For TextBox and ComboBox edits it shows the parameter error
        /// text from the symbol descriptions, unless a tip is already displayed. If no text is
        /// found, it recomputes the colors instead.
        /// </summary>
        private void AcessResultChanged(object sender, EventArgs e)
        {
            if (this.State != state.enabled)
                return;

            // Xml: E_Parameter
            if (Symbol.LastAccessResult != 0xFF && Symbol.LastAccessResult != 0x00)
            {
                if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox) || m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
                {
                    // A tip that is already displayed is left as it is, and no second one is
                    // opened.
                    if (m_RolloutTipInfo != null && m_RolloutTipInfo.IsDisplayed)
                    {
                    }
                    else
                    {
                        string errString;
                        ParentControl.Symbols.GetSymbolDescriptions().ParamErrorDecriptions.getText(Symbol.LastAccessResult, Symbol.ParameterNumber, m_Symbol.ArrayIndex, out errString);
                        if (errString != null)
                        {
                            Siemens.Automation.UI.Controls.RolloutInfo info = m_RolloutTipInfo = new Siemens.Automation.UI.Controls.RolloutInfo();
                            info.ErrorText = errString;
                            info.ErrorState = Siemens.Automation.Basics.DataBinding.ErrorState.Error;
                            info.RolloutWidth = 200;
                            info.ShowRollOutTip(m_EditControl);
                        }
                        else
                        {
                            m_EditControl.BackColor = getEnabledBackColor();
                            m_EditControl.ForeColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.Font;
                        }
                    }

                }
                if (ParentControl != null)
                    ParentControl.Focus();

                // Asks the parent's SymbolReader to read the symbol again. The call is not awaited
                // here.
                m_Control.SymbolReader.ReadAsync(Symbol);
            }
        }

        /// <summary>
        /// Reads the metadata again without zeroing it first, so attributes that are now missing
        /// keep their old values. Labels and controls are not updated.
        /// </summary>
        public void UpdateDataFromMDD()
        {
            GetDataFromMDD();
        }

        /// <summary>
        /// Outside self-initiated writes, the change is pushed into the control with setValue, and
        /// exceptions go to ExceptionHelper. During such writes, an editable offline binding
        /// instead stores CurrentSymbolValue in the config object's generic attribute. In all other
        /// cases nothing happens.
        /// </summary>
        private void SymbolValueChanged(object sender, EventArgs e)
        {
            if (!m_bchanging)
            {
                try
                {
                    setValue();
                }
                catch (Exception ex)
                {
                    Helper.ExceptionHelper.handleException(ex);
                }
            }
            else if (this.UIReadOnly == false && this.IsOnline == false)
            {
                Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase cfg = this.m_PropAdapt.PropertyOwner as Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase;
                if (cfg == null)
                    return;

                Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase ch = null;
                Siemens.Automation.ObjectFrame.ICoreObject obj = cfg.CoreObject;
                // The config object is looked up again from the owner's CoreObject through the
                // facade before the attribute is written.
                ch = cfg.EvvazaBasicsFacade.GetConfigObject(obj);

                Siemens.Automation.CommonServices.Transactions.ITransactionManager m = ch.CoreObject.Persistence as Siemens.Automation.CommonServices.Transactions.ITransactionManager;
                Siemens.Automation.ObjectFrame.Transaction t = null;
                // A transaction is started only when none is active, and only one started here is
                // committed, so an enclosing transaction keeps control.
                if (!m.IsTransactionActive)
                {
                    t = ch.CoreObject.Persistence.BeginTransaction();
                }

                // Stores whatever CurrentSymbolValue yields: for a bit binding a bool, and for a
                // string binding the symbol's text.
                ch.AttributeAccess.SetGenericAttribute(this.m_PropAdapt.PropertyName, CurrentSymbolValue);

                if (t != null)
                {
                    t.Commit();
                }
            }



        }

        /// <summary>
        /// The compare icon, status icon, title and clear control are shown and hidden together
        /// with the edit control.
        /// </summary>
        internal void EditControl_VisibleChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (m_CompareIconControl != null)
                ((Control)m_CompareIconControl).Visible = c.Visible;
            if (m_SIControl != null)
                ((Control)m_SIControl).Visible = c.Visible;
            if (m_TitleControl != null)
                m_TitleControl.Visible = c.Visible;
            if (m_ClearControl != null)
                ((Control)m_ClearControl).Visible = c.Visible;
        }

        /// <summary>
        /// Returns the error color when a TextBox value is out of range or a ComboBox has no
        /// selection. The "" sets a non-null marker. Otherwise it returns the online color while
        /// online, and white offline. Example: min "0", max "100" and value 150 give the error
        /// color.
        /// </summary>
        internal System.Drawing.Color getEnabledBackColor()
        {
            decimal value;
            value = 0;
            String sError = null;
            if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
            {
                value = Convert.ToDecimal(((Siemens.Automation.UI.Controls.TextBox)(m_EditControl)).Value);
                sError = GetErrorMessage(MinVal, MaxVal, value);
            }
            else if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
            {
                sError = ((Siemens.Automation.UI.Controls.ComboBox)(m_EditControl)).SelectedValue == null ? "" : null;
            }

            if (sError != null)
            {
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
            }
            else if (IsOnline)
            {
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridCellOnline;
            }
            else
            {
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.White;
            }
        }

        /// <summary>
        /// Read-only colors depend only on the online state.
        /// </summary>
        protected System.Drawing.Color getDisabledBackColor()
        {
            if (IsOnline)
            {
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly;
            }
            else
            {
                return Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.GridReadonly;
            }
        }

        /// <summary>
        /// For a TextBox, only non-string values in the enabled state are checked. For a ComboBox,
        /// a missing selection is checked. Setting e.Cancel keeps focus on the invalid control.
        /// </summary>
        internal void EditID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
            {
                if (IsString)
                    return;

                if (this.State != state.enabled)
                    return;

                decimal dFormattedValue;
                // Parsing uses the current culture. Unparsable text is replaced by the control's
                // stored Value, so the range check below always runs on a number.
                if (!System.Decimal.TryParse(m_EditControl.Text, out dFormattedValue))
                {
                    // a non decimal value was entered (which is not allowed)
                    m_EditControl.Text = ((Siemens.Automation.UI.Controls.TextBox)(m_EditControl)).Value.ToString() ?? "";
                }

                // The range check uses the TextBox Value property, not the text typed in.
                decimal value = Convert.ToDecimal(((Siemens.Automation.UI.Controls.TextBox)(m_EditControl)).Value);
                String sError = GetErrorMessage(MinVal, MaxVal, value);
                // A still-invalid value replaces any error tip already shown and is blocked again.
                if (sError != null)
                {
                    m_EditControl.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
                    if (m_RolloutTipInfo != null)
                        m_RolloutTipInfo.HideRollOutTip();
                    m_RolloutTipInfo = new Siemens.Automation.UI.Controls.RolloutInfo();
                    m_RolloutTipInfo.ErrorText = sError;
                    m_RolloutTipInfo.ErrorState = Siemens.Automation.Basics.DataBinding.ErrorState.Error;
                    m_RolloutTipInfo.RolloutWidth = 200;
                    m_RolloutTipInfo.ShowRollOutTip(m_EditControl);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    m_EditControl.BackColor = getEnabledBackColor();
                    m_EditControl.ForeColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.Font;
                    if (m_RolloutTipInfo != null)
                    {
                        m_RolloutTipInfo.HideRollOutTip();
                        m_RolloutTipInfo = null;
                    }
                    // An undo entry is recorded only when the new value differs from the bound
                    // value and the bound value is not null.
                    if ((Convert.ToDecimal(CurrentSymbolValue) != value) && (CurrentSymbolValue != null))
                    {
                        m_Control.setUndoTextTextBoxMDD(this, Label, CurrentSymbolValue.ToString(), m_EditControl.Text);
                    }
                }
            }
            else if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
            {
                // A ComboBox with no selection gets the invalid-enum message. An existing tip
                // object is shown again instead of being replaced.
                if (((Siemens.Automation.UI.Controls.ComboBox)(m_EditControl)).SelectedValue == null)
                {
                    String sError = new Siemens.Automation.Basics.MultiLanguageString("Text_InvalidEnum", typeof(Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources)).ToString();

                    m_EditControl.BackColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
                    if (m_RolloutTipInfo == null)
                    {
                        m_RolloutTipInfo = new Siemens.Automation.UI.Controls.RolloutInfo();
                        m_RolloutTipInfo.ErrorText = sError;
                        m_RolloutTipInfo.ErrorState = Siemens.Automation.Basics.DataBinding.ErrorState.Error;
                        m_RolloutTipInfo.RolloutWidth = 200;
                    }
                    m_RolloutTipInfo.ShowRollOutTip(m_EditControl);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    m_EditControl.BackColor = getEnabledBackColor();
                    m_EditControl.ForeColor = Siemens.Automation.UI.Theming.ThemeManager.Instance.GetTheme().Color.Font;
                    if (m_RolloutTipInfo != null)
                    {
                        m_RolloutTipInfo.HideRollOutTip();
                        m_RolloutTipInfo = null;
                    }
                }
            }
        }

        /// <summary>
        /// m_bchanging is held while writing, so the resulting PropertyChanged persists the value
        /// instead of reloading the control. Only TextBox edits are written here.
        /// </summary>
        internal void EditID_Validated(object sender, EventArgs e)
        {
            m_bchanging = true;

            if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
            {
                if (!IsString)
                {
                    // Numbers are compared using DigitsAfterDot, and only a real difference is
                    // written. The value passes through ConvertTo, which yields null for types it
                    // does not map.
                    if (!Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper.Utilities.EqualValue(CurrentSymbolValue, (((Siemens.Automation.UI.Controls.TextBox)(m_EditControl)).Value).ToString(), this.DigitsAfterDot))
                        CurrentSymbolValue = ConvertTo(Type, (((Siemens.Automation.UI.Controls.TextBox)(m_EditControl)).Value).ToString());
                }
                else
                    CurrentSymbolValue = m_EditControl.Text;
            }

            m_bchanging = false;
        }



        /// <summary>
        /// Maps "FLOAT" to Single, "UNSIGNED_INTEGER" to UInt32, "INTEGER" to Int32 and "ASCII" to
        /// Byte, parsing in the current culture. Any other type, or a failed conversion, gives
        /// null. Example: ("INTEGER", "42") gives 42, and ("UNSIGNED_INTEGER", "-1") gives null
        /// after an OverflowException.
        /// </summary>
        internal static Object ConvertTo(String type, String text)
        {
            try
            {
                if (type.Equals("FLOAT"))
                {
                    return Convert.ToSingle(text);
                }
                else if (type.Equals("UNSIGNED_INTEGER"))
                {
                    return Convert.ToUInt32(text);
                }
                else if (type.Equals("INTEGER"))
                {
                    return Convert.ToInt32(text);
                }
                else if (type.Equals("ASCII"))
                {
                    return Convert.ToByte(text);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Bounds are parsed with the invariant culture and NumberStyles.Any. A bound that fails to
        /// parse counts as 0. Both ends are inclusive. Example: min "0", max "255" and value 255
        /// give null, while 256 gives the out-of-range text filled with "0" and "255".
        /// </summary>
        internal static String GetErrorMessage(String Minimum, String Maximum, decimal value)
        {
            decimal min, max;
            Decimal.TryParse(Minimum, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out min);
            Decimal.TryParse(Maximum, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out max);
            if ((value < min) || (value > max))
            {
                return string.Format(new Siemens.Automation.Basics.MultiLanguageString("Text_OutOfRange", typeof(Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources)).ToString(), Minimum, Maximum);
            }
            else
                return null;
        }

        /// <summary>
        /// A Label title gets the suffix and a CheckBox title does not. The offset guard lets only
        /// the first wrap move the edit control, and only Label titles move it.
        /// </summary>
        internal void replaceLabelText(String text)
        {
            if (m_TitleControl != null)
            {
                if (m_TitleControl.GetType() == typeof(Siemens.Automation.UI.Controls.Label))
                {
                    m_TitleControl.Text = text + m_DoubleDot;
                    if (isTwoLine(m_TitleControl) && (m_AdditionalOffset == 0))
                    {
                        ((Siemens.Automation.UI.Controls.Label)m_TitleControl).LabelLines = (Siemens.Automation.UI.Controls.LabelLine)0;
                        m_AdditionalOffset = 20 - 8;
                        m_EditControl.Location = new System.Drawing.Point(m_EditControl.Location.X, m_EditControl.Location.Y + m_AdditionalOffset);
                    }
                }

                if (m_TitleControl.GetType() == typeof(Siemens.Automation.UI.Controls.CheckBox))
                {
                    m_TitleControl.Text = text;
                    if (isTwoLine(m_TitleControl) && (m_AdditionalOffset == 0))
                    {
                        ((Siemens.Automation.UI.Controls.CheckBox)m_TitleControl).LabelLines = (Siemens.Automation.UI.Controls.LabelLine)0;
                        m_AdditionalOffset = 20 - 8;
                    }
                }
            }
        }

        /// <summary>
        /// Measures with the control's own font and width. The Graphics object is disposed when the
        /// using block ends.
        /// </summary>
        protected bool isTwoLine(Control c)
        {
            using (System.Drawing.Graphics g = c.CreateGraphics())
            {
                System.Drawing.SizeF size = g.MeasureString(c.Text, c.Font);
                if (size.Width > c.Width)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The compare icon, status icon and clear control are not moved. AdaptHorizontal or
        /// callers must place them.
        /// </summary>
        internal void MoveDown(int additionaloffset)
        {
            if (m_EditControl != null)
                m_EditControl.Top = m_EditControl.Top + additionaloffset;
            if (m_TitleControl != null)
                m_TitleControl.Top = m_TitleControl.Top + additionaloffset;
        }

        /// <summary>
        /// Moves only the edit control, for example below a title that wrapped.
        /// </summary>
        internal void MoveEditControlDown(int additionaloffset)
        {
            if (m_EditControl != null)
                m_EditControl.Top = m_EditControl.Top + additionaloffset;
        }

        /// <summary>
        /// The reverse of MoveDown for both the title and the edit control.
        /// </summary>
        internal void MoveUp(int additionaloffset)
        {
            if (m_TitleControl != null)
                m_TitleControl.Top = m_TitleControl.Top - additionaloffset;
            if (m_EditControl != null)
                m_EditControl.Top = m_EditControl.Top - additionaloffset;
        }

        /// <summary>
        /// Places the compare icon just right of the status icon, or of the edit control. For a
        /// CheckBox or RadioButton it goes just left instead. Example: an edit at X 100 with width
        /// 120 puts the icon at X 220, and a CheckBox at X 100 with a 16-wide icon puts it at X 84.
        /// </summary>
        public void AdaptHorizontal(int limit)
        {
            if (!m_bFixedLocation)
            {
                if (m_CompareIconControl != null)
                {
                    Control copyFrom = m_SIControl ?? m_EditControl;
                    System.Drawing.Point isPoint = new System.Drawing.Point(copyFrom.Location.X + copyFrom.Width, copyFrom.Location.Y);
                    if (m_EditControl is Siemens.Automation.UI.Controls.CheckBox || m_EditControl is Siemens.Automation.UI.Controls.RadioButton)
                        isPoint = new System.Drawing.Point(copyFrom.Location.X - ((Control)m_CompareIconControl).Size.Width, copyFrom.Location.Y);
                    ((Control)m_CompareIconControl).Location = isPoint;
                }
                if (m_ClearControl != null)
                {
                    // The clear control is placed after the nearest companion that exists, trying
                    // the compare icon, then the status icon, then the edit control.
                    Control copyFrom = m_CompareIconControl ?? m_SIControl ?? m_EditControl;

                    System.Drawing.Point isPoint = new System.Drawing.Point(copyFrom.Location.X + copyFrom.Width, copyFrom.Location.Y);
                    if (m_EditControl is Siemens.Automation.UI.Controls.CheckBox || m_EditControl is Siemens.Automation.UI.Controls.RadioButton)
                        isPoint = new System.Drawing.Point(copyFrom.Location.X - ((Control)m_ClearControl).Size.Width, copyFrom.Location.Y);

                    ((Control)m_ClearControl).Location = isPoint;
                }
            }
        }

        /// <summary>
        /// The icons are hidden, disposed and cleared, so AddOnOffIconicButton can create a new
        /// compare icon later.
        /// </summary>
        internal virtual void RemoveIconicButton()
        {
            if (m_CompareIconControl != null)
            {
                ((Control)m_CompareIconControl).Hide();
                ((Control)m_CompareIconControl).Dispose();
                m_CompareIconControl = null;
            }
            if (m_ClearControl != null)
            {
                ((Control)m_ClearControl).Hide();
                ((Control)m_ClearControl).Dispose();
                m_ClearControl = null;
            }
        }

        /// <summary>
        /// Creates the icon at most once, and only when requested at creation. It takes the tab
        /// slot after the edit control, or before it for a CheckBox or RadioButton, and is named
        /// after the property. The edit control must already have a parent.
        /// </summary>
        internal void AddOnOffIconicButton()
        {
            if (m_bCreateCompareControl && null == m_CompareIconControl)
            {
                Control copyFrom = m_SIControl ?? m_EditControl;
                System.Drawing.Point isPoint = new System.Drawing.Point(copyFrom.Location.X + copyFrom.Width, copyFrom.Location.Y);
                m_CompareIconControl = new Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison.ComparisonCtlMDD(this);
                m_CompareIconControl.SetTabIndex(m_EditControl.TabIndex + 1);
                ((Control)m_CompareIconControl).Name = "CompareIconControl" + PropAdapt.PropertyName;
                if (m_EditControl is Siemens.Automation.UI.Controls.CheckBox || m_EditControl is Siemens.Automation.UI.Controls.RadioButton)
                {
                    m_CompareIconControl.SetTabIndex(m_EditControl.TabIndex - 1);
                    isPoint = new System.Drawing.Point(copyFrom.Location.X - ((Control)m_CompareIconControl).Size.Width, copyFrom.Location.Y);
                }
                m_EditControl.Parent.Controls.Add(m_CompareIconControl);
                ((Control)m_CompareIconControl).Location = isPoint;
                ((Control)m_CompareIconControl).BringToFront();


                if (m_CompareIconControl != null)
                    ((Control)m_CompareIconControl).Visible = m_EditControl.Visible;
            }
        }

        /// <summary>
        /// Resets the symbol to its default value as a self-initiated write, so the change is
        /// persisted and not reloaded. Any failure is ignored.
        /// </summary>
        private void ClearControl_LinkClicked(object sender, Siemens.Automation.UI.Controls.LinkEventArgs e)
        {
            m_bchanging = true;
            try
            {
                Symbol.CurrentValue = Symbol.DefaultValue;
            }
            catch (Exception)
            {
            }
            m_bchanging = false;
        }
    }
}
