/*
 * Binds one Symbol to a WinForms edit control and an optional title control, keeping the two in
 * step in both directions. Every CreatePropertyBinding overload ends in Initialize, which picks a
 * subclass from the edit control's exact type, hands out tab indexes and copies the arguments into
 * fields. It then calls BaseInitBegin, the subclass initialize and BaseInitEnd, in that order.
 * Symbol value events call setValue unless m_bchanging is set; text box validation writes back
 * through CurrentSymbolValue with m_bchanging set, so the echoed event commits or writes the
 * symbol instead. Validation and access results show rollout tips, and helpers shift, widen and
 * clean up the controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Siemens.Automation.UI.Controls;
using System.Collections;
using System.Globalization;
using System.ComponentModel;

using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Automation.UI.Theming;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Online.Functions;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
	#region PropertyBinding
	/// <summary>
	/// Subclasses implement setValue, initialize and stateChanged; this base calls initialize once
	/// during creation, stateChanged after each state update and setValue on symbol or data source
	/// changes.
	/// </summary>
	internal abstract  class PropertyBinding : IDisposable
	{
		#region attributes
		protected  UserControlBase                m_Control;
		protected  Symbol                         m_Symbol;
		protected  Control                        m_TitleControl;
		protected  Control                        m_EditControl;
		protected  SymbolDescription              m_SymbolDescription;
		/// <summary>
		/// -1 means no bit of the symbol is bound; otherwise it indexes SymbolDescription.Bits for
		/// the title text.
		/// </summary>
		protected int m_BitIndex = -1;
		/// <summary>
		/// -1 binds the scalar CurrentValue; any other value selects one element of CurrentValues.
		/// </summary>
		protected int m_ArrayIndex = -1;
		/// <summary>
		/// Overwritten by Initialize; AddOnOffIconicButton creates no icon when false.
		/// </summary>
		private bool m_bCreateCompareControl = true;
		/// <summary>
		/// Resolved once per instance from the resources and appended to label titles.
		/// </summary>
		private string m_DoubleDot = new Siemens.Automation.Basics.MultiLanguageString("Text_DoubleDot", typeof(Resources.V90Resources)).ToString(); 

		protected BusinessLogic.GALDAVIA.UserControls.Comparison.ComparisonCtl m_CompareIconControl;
		/// <summary>
		/// Stays 0 until replaceLabelText switches the title to two lines, then becomes 12; a
		/// nonzero value keeps that switch from running twice.
		/// </summary>
		protected int                             m_AdditionalOffset;
		protected state                           m_State;
		/// <summary>
		/// When true, AdaptHorizontal returns without resizing or moving anything.
		/// </summary>
		protected bool                            m_bFixedLocation;
		/// <summary>
		/// Set while this binding itself changes the symbol or the data source, so
		/// SymbolValueChanged persists the value instead of pushing it back into the control.
		/// </summary>
		protected bool                            m_bchanging;
		/// <summary>
		/// Non-null while a rollout tip is shown; it also stops AcessResultChanged from opening a
		/// second tip.
		/// </summary>
		protected RolloutInfo                     m_RolloutTipInfo;
		protected bool                            m_UIReadOnly;
		private bool                              m_IsValidating = false;
		protected System.Collections.IList        m_externalDataSource;
		/// <summary>
		/// Only stored and returned here; nothing in this class invokes it.
		/// </summary>
		private System.ComponentModel.CancelEventHandler m_ExternalValidating;
		private bool                              m_bCyclicRead;
		#endregion

		#region ExternalValidating
		/// <summary>
		/// Gets or sets the ExternalValidating.
		/// </summary>
		internal System.ComponentModel.CancelEventHandler ExternalValidating
		{
			get {return m_ExternalValidating;}
			set {m_ExternalValidating = value;}
		}
		#endregion

		#region enum state
		/// <summary>
		/// undeterminated is used when there is no value, or when a read-only description is
		/// offline; see setState.
		/// </summary>
		public enum state
		{
			undeterminated,
			readOnly,
			enabled
		}
		#endregion

		#region abstract methods
		internal abstract  void setValue();
		protected abstract  void initialize();
		internal abstract  void stateChanged();
		#endregion

		#region accessor methods

		internal Symbol Symbol
		{
			get { return m_Symbol; }
		}

		internal int BitField
		{
			get { return m_BitIndex; }
		}

		internal int ArrayIndex
		{
			get { return m_ArrayIndex; }
		}

		internal BusinessLogic.GALDAVIA.UserControls.Comparison.ComparisonCtl CompareIconControl
		{
			get { return m_CompareIconControl; }
		}

		internal bool CyclicRead 
		{
			get { return m_bCyclicRead; }
		}

		internal System.Windows.Forms.Control EditControl
		{
			get { return m_EditControl; }
		}

		internal System.Windows.Forms.Control TitleControl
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

		internal bool UIReadOnly
		{
			// Persistence read-only cannot be overridden: setting this property to false still
			// reads back true while the parent control's persistence is read-only.
			get { return m_UIReadOnly || m_Control.CorePersistanceIsReadOnly; }
			// The setter does not check the current state beyond enabled. Setting false leaves
			// the state enabled, and setting true while undeterminated or readOnly keeps that state.
			set 
			{ 
				m_UIReadOnly = value;

				if (m_State == state.enabled && m_UIReadOnly)
				{
					m_State = state.readOnly;
				}
				else if (!m_UIReadOnly)
				{
					m_State = state.enabled;
				}

				// Called on every set, even when m_State did not change, unlike the State setter.
				stateChanged();
			}
		}

		internal object CurrentSymbolValue
		{
			get
			{
				// Scalar symbols return CurrentValue; array bindings return their element, or null
				// when CurrentValues is null.
				if (m_ArrayIndex == -1)
				{
					return Symbol.CurrentValue;
				}
				else
				{
					if (Symbol.CurrentValues != null)
                    {
					    // m_ArrayIndex must be below the array length.
					    return Symbol.CurrentValues[m_ArrayIndex];
					}
				}
				return null;
			}
			set
			{
                // Null writes are dropped, so this setter can never clear a value.
                if (value == null)
                {
                    return;
                }

				if (m_ArrayIndex == -1)
				{
					Symbol.CurrentValue = value;
				}
				else
				{
					// With a null CurrentValues the write is dropped as well.
					if (Symbol.CurrentValues != null)
                    {
						 // Builds a copy and assigns it whole, so the CurrentValues setter runs;
						 // writing the element in place would bypass it. Example: values {1,2,3},
						 // index 1, value 9 gives {1,9,3}.
						 object[] interChangeArray = new object[Symbol.CurrentValues.Length];
						 Symbol.CurrentValues.CopyTo(interChangeArray, 0);
						 interChangeArray[m_ArrayIndex] = value;
						 Symbol.CurrentValues = interChangeArray;
					}
				}
			}
		}

		internal bool IsValidating
		{
			get {return m_IsValidating;}
			set 
			{
				m_IsValidating = value;
			}
		}

		internal state State
		{
			get { return m_State; }
			set 
			{ 
				// Setting the same state is a no-op and calls no stateChanged.
				if (m_State != value)
				{
					// Enabled is coerced to readOnly while UIReadOnly holds; if m_State was
					// already readOnly, stateChanged still runs because the requested value
					// differed.
					if (value == state.enabled && UIReadOnly)
					{
						m_State = state.readOnly;
					}
					else
					{
						m_State = value; 
					}

					stateChanged(); 
				}
			}
		}

		internal System.Collections.IList ExternalDataSource
		{
			get {return m_externalDataSource;}
			set
			{
				// Any symbol change raised while the combo box is refilled takes the persist
				// branch of SymbolValueChanged instead of calling setValue again.
				m_bchanging = true;
				m_externalDataSource = value;
				// Exact type match: a class derived from this ComboBox gets no new data source.
				if ( m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox) )
				{
					((Siemens.Automation.UI.Controls.ComboBox)m_EditControl).DataSource = m_externalDataSource;
					setValue();
				}
				m_bchanging = false;
			}
		}
		#endregion

		#region PropertyBinding creator implementation
		/**
		 * This static method controls the process of creating a fitting PropertyBinding object based on the
		 * parameter type of the given symbol. The given symbol will be set accordingly into the initialized
		 * object, the variable bCyclicRead will not be set to true. 
		 */
		internal static PropertyBinding CreatePropertyBinding(UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			System.Collections.IList externalDataSource, bool bFixed = false, bool createCompareControl = true, int arrayIndex = -1, int BitIndex = -1)
		{
			// Reorders the arguments into Initialize's order; this overload alone forwards an
			// external data source and the compare control flag.
			return Initialize(control, symbol, titleControl, editControl, arrayIndex, BitIndex, false, createCompareControl, bFixed, externalDataSource);
		}

		internal static PropertyBinding CreatePropertyBinding(UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			bool bFixed, int BitIndex = -1)
		{
			return Initialize(control, symbol, titleControl, editControl, -1, BitIndex, false, true, bFixed, null);
		}

		/// <summary>For callers that name an HTML support no binding has here: the flag changes nothing.</summary>
		internal static PropertyBinding CreatePropertyBinding(UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			bool? htmlSupport, int bitIndex)
		{
			return Initialize(control, symbol, titleControl, editControl, -1, bitIndex, false, true, false, null);
		}

		internal static PropertyBinding CreatePropertyBinding(UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			bool bFixed, int arrayIndex, int BitIndex = -1)
		{
			return Initialize(control, symbol, titleControl, editControl, arrayIndex, BitIndex, false, true, bFixed, null);
		}

		internal static PropertyBinding CreatePropertyBinding(UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			int BitIndex = -1)
		{
			return Initialize(control, symbol, titleControl, editControl, -1, BitIndex, false, true, false, null);
		}

		internal static PropertyBinding CreatePropertyBinding(bool bCyclicRead, UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			int bitIndex = -1 )
		{
			// The two overloads taking bCyclicRead first are the ones that pass it on; all others
			// pass false.
			return Initialize(control, symbol, titleControl, editControl, -1, bitIndex, bCyclicRead, true, false, null);
		}

		/// <summary>For callers that name a validation and a unit flag no binding has here: the flags change nothing.</summary>
		internal static PropertyBinding CreatePropertyBinding(bool? validation, UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			bool? hasUnit = null, int arrayIndex = -1, int bitIndex = -1)
		{
			return Initialize(control, symbol, titleControl, editControl, arrayIndex, bitIndex, false, true, false, null);
		}

		internal static PropertyBinding CreatePropertyBinding(bool bCyclicRead, UserControlBase control, 
			Symbol symbol, System.Windows.Forms.Control titleControl, System.Windows.Forms.Control editControl, 
			bool bFixed, int arrayIndex = -1, int BitIndex = -1)
		{
			return Initialize(control, symbol, titleControl, editControl, arrayIndex, BitIndex, bCyclicRead, true, bFixed, null);
		}

		internal virtual bool setState()
		{
			// Returns false and marks the binding undeterminated when there is no value, or when
			// the description is read-only and the symbol is offline.
			if (CurrentSymbolValue == null || (m_Symbol.SymbolDescription.ReadOnly && !m_Symbol.IsOnline))
			{
				State = state.undeterminated;
				return false;
			}

			// Without a state observer the drive is treated as Offline. Example: an online symbol
			// whose IsReadOnly(Offline) is false and UIReadOnly false ends enabled.
			DriveState driveState = (m_Control.StateObserver == null) ? DriveState.Offline : m_Control.StateObserver.DriveState;

			if (m_Symbol.IsReadOnly(driveState) || UIReadOnly)
			{
				State = state.readOnly;
			}
			else
			{
				State = state.enabled;
			}

			return true;
		}


		/**
		 * This method contains the implementation of the creation of the PropertyBinding object, run in background
		 * of the other static methods. 
		 */
		private static PropertyBinding Initialize(
			UserControlBase control, 
			Symbol symbol, 
			System.Windows.Forms.Control titleControl, 
			System.Windows.Forms.Control editControl,
			int arrayIndex,
			int BitIndex, 
			bool bCyclicRead,
			bool createCompareControl,
			bool FixedLocation,
			System.Collections.IList externalDataSource)
		{
			PropertyBinding newPB;

			// editControl must be non-null; it is dereferenced before any check.
			System.Type editControlType = editControl.GetType();

			// Exact type comparisons, tried in order; controls of any other type, derived ones
			// included, get no binding and null is returned.
			if (editControlType == typeof(Siemens.Automation.UI.Controls.CheckBox))
			{
				newPB = new PropertyBindingCheckBox();
			}
			else if (editControlType == typeof(Siemens.Automation.UI.Controls.TextBox))
			{
				newPB = new PropertyBindingTextBox();
			}
			else if (editControlType == typeof(Siemens.Automation.UI.Controls.ComboBox))
			{
				newPB = new PropertyBindingComboBox(externalDataSource);
			}
			else if (editControlType == typeof(LED)) 
			{
				newPB = new PropertyBindingLed();
			}
			else if (editControlType == typeof(Siemens.Automation.UI.Controls.LED)) 
			{
				newPB = new PropertyBindingTiaLed();
			}
			else
			{
				return null;
			}

			if (titleControl != null)
			{
				// Tab indexes run consecutively: with TabIndexId at 10 the title gets 11, the edit
				// control 12, and the counter ends at 13.
				titleControl.TabIndex = ++control.TabIndexId;
			}

			if (editControl != null)
			{
				editControl.TabIndex = ++control.TabIndexId;
			}

			// The extra step leaves a free slot after the edit control; AddOnOffIconicButton gives
			// the compare icon the edit TabIndex plus 1.
			++control.TabIndexId;
			
			// Fields are set before BaseInitBegin because it reads the symbol, the bit index, the
			// description and both controls.
			newPB.m_BitIndex = BitIndex;
			newPB.m_ArrayIndex = arrayIndex;
			newPB.m_bCyclicRead = bCyclicRead;
			newPB.m_bCreateCompareControl = createCompareControl;
			newPB.m_bFixedLocation = FixedLocation;
			newPB.m_SymbolDescription = symbol.SymbolDescription;
			newPB.m_Control = control;
			newPB.m_Symbol = symbol;
			newPB.m_TitleControl = titleControl;
			newPB.m_EditControl = editControl;
			

			// The base hooks validation, tooltip and title first, the subclass sets up its
			// control, and BaseInitEnd subscribes to symbol events last, so no value event reaches
			// a half-built binding.
			newPB.BaseInitBegin();
			
			newPB.initialize();
			
			newPB.BaseInitEnd();

			return newPB;
		}

		private void BaseInitBegin()
		{
			m_EditControl.CausesValidation = true;
			// EditID_Validating can cancel the focus change; EditID_Validated then writes text box
			// values back.
			m_EditControl.Validating += new System.ComponentModel.CancelEventHandler(EditID_Validating);
			m_EditControl.Validated += new EventHandler(EditID_Validated);

			// set tooltip for tooltip controle
			ToolTipInfo newToolTip = TooltipResolver.GetToolTipForSymbolDescription(m_Symbol.SymbolDescription, m_BitIndex, m_Symbol.ArrayIndex);
			newToolTip.AutoConnect(m_EditControl);

			// A click on the tooltip link opens the help topic of this parameter.
			newToolTip.LinkClicked += new System.EventHandler<Siemens.Automation.UI.Controls.LinkClickedEventArgs>(toolTip_LinkClicked);

			if (m_TitleControl != null && m_TitleControl.GetType() == typeof(Siemens.Automation.UI.Controls.Label))
			{
				m_TitleControl.Text = m_SymbolDescription.Name + m_DoubleDot;

				if (m_BitIndex != -1)
				{
					// A bound bit replaces the symbol name with that bit's name.
					m_TitleControl.Text = m_SymbolDescription.Bits[m_BitIndex].Name + m_DoubleDot;
				}

				// Text wider than the label is forced to a single line here; replaceLabelText is
				// what switches to two lines.
				if (isTwoLine(m_TitleControl))
				{
					((Siemens.Automation.UI.Controls.Label)m_TitleControl).LabelLines = LabelLine.Single;
				}
			}
		}

		private void BaseInitEnd()
		{
			m_Symbol.ValueChangedEvent += new EventHandler(SymbolValueChanged);
			m_Symbol.AccessResultChanged += new System.EventHandler(AcessResultChanged);

			// First state update after creation, made once the symbol events are hooked.
			stateChanged();
		}
		#endregion

		# region EventHandler

		private void AcessResultChanged(object sender, System.EventArgs e)
		{
			// Only text boxes get an access-result tip; other controls go straight to the
			// asynchronous read.
			if ( m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox) )
			{
				if ( m_RolloutTipInfo != null)
				{
					return;
				}

				if (State != state.enabled)
				{
					return;
				}

				// Access results 0 and 0xff produce no tip, and like the other early returns they
				// also skip the read below.
				if (Symbol.LastAccessResult == 0xff || Symbol.LastAccessResult == 0)
				{
					return;
				}

				string result;
				// The error text comes from the parametrization error descriptions, looked up by
				// access result and parameter number.
				m_Control.Symbols.getSymbolDescriptions().ParametrizationErrorDecriptions.getText( m_Symbol.LastAccessResult, 
					m_Symbol.ParameterNumber, 
					0, 
					out result );

				if ( result != null )
				{
					// create new roll over
					m_RolloutTipInfo = new RolloutInfo();
					m_RolloutTipInfo.ErrorText = (MultiLanguageString) result;
					m_RolloutTipInfo.ErrorState = ErrorState.Warning;
					m_RolloutTipInfo.RolloutWidth = 200;
					
					m_RolloutTipInfo.ShowRollOutTip(m_EditControl);
				}
				else
				{
					// With no text for the result the control just gets its normal colours back.
					m_EditControl.BackColor = GetEnabledBackColor();
					m_EditControl.ForeColor = ThemeManager.Instance.GetTheme().Color.Font;
				}
			}
			
			// Requests a fresh value; the symbol's ValueChangedEvent later brings it to setValue.
			m_Control.SymbolReader.readAsync(Symbol);
		}


		internal void toolTip_LinkClicked(object sender, Siemens.Automation.UI.Controls.LinkClickedEventArgs e)
		{
			// The help file is chosen by the symbol's DOType, the topic by its parameter number.
			m_Control.showHelp(TooltipResolver.getHelpFileName(m_Symbol.DOType, "parameter"), m_Symbol.ParameterNumber);
		}

		private void SymbolValueChanged(object sender, System.EventArgs e)
		{
			// A change from outside refreshes the control; format, cast and overflow errors go to
			// the exception helper, and any other exception propagates.
			if (!m_bchanging)
			{
				try
				{
					setValue();
				}
				catch (FormatException exception)
				{
                    ExceptionHelper.handleException(exception);
                }
				catch (InvalidCastException exception)
				{
                    ExceptionHelper.handleException(exception);
                }
				catch (System.OverflowException exception)
				{
                    ExceptionHelper.handleException(exception);
                }
			}
			else
			{
				// A change made by this binding is persisted: committed offline, written
				// asynchronously online, and skipped for read-only descriptions.
				if (!m_Symbol.SymbolDescription.ReadOnly)
				{
					if (!m_Symbol.IsOnline)
					{
						m_Symbol.Commit();
					}
					else
					{
						m_Control.SymbolWriter.WriteAsync(m_Symbol);
					}
				}
			}
		}

		#endregion

		#region ToolTipHandling;

		internal Color GetEnabledBackColor()
		{
			string errorMsg = null;
			if ( m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
			{
				// An out-of-range text box value yields an error colour; example with min 0 and
				// max 100: 150 gives RolloutErrorInput, 50 gives the online or offline colour.
				decimal value = Convert.ToDecimal( ( (Siemens.Automation.UI.Controls.TextBox) m_EditControl ).Value );
				errorMsg = GetErrorMessage(Convert.ToDecimal(m_Symbol.MinValue),Convert.ToDecimal( m_Symbol.MaxValue ) ,value);
			}
			else if ( m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
			{
				// Only whether errorMsg is null matters here; an empty string marks a combo box
				// without a selection.
				errorMsg = ( ((Siemens.Automation.UI.Controls.ComboBox) m_EditControl).SelectedValue == null ) ?
					"" : null;
			}
				
			if ( errorMsg != null )
			{
				return ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
			}
				
			if (m_Symbol.IsOnline)
			{
				return ThemeManager.Instance.GetTheme().Color.GridCellOnline;
			}
			else
			{
				return ThemeManager.Instance.GetTheme().Color.White;
			}
		}

		protected Color GetDisabledBackColor()
		{
			if (m_Symbol.IsOnline)
			{
				return ThemeManager.Instance.GetTheme().Color.GridCellOnlineReadonly;
			}
			else
			{
				return ThemeManager.Instance.GetTheme().Color.GridReadonly;
			}
		}

		internal void EditID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only enabled text boxes and combo boxes are validated; other controls pass
			// unchanged.
			if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
			{
				if (State != state.enabled)
				{
					return;
				}
				
				decimal value = Convert.ToDecimal( ( (Siemens.Automation.UI.Controls.TextBox) m_EditControl ).Value );
				string errorMsg = GetErrorMessage(Convert.ToDecimal(m_Symbol.MinValue),Convert.ToDecimal( m_Symbol.MaxValue ) ,value);
				
				// Out of range: the colour and tip are set only when no tip is open, but the focus
				// change is cancelled every time, keeping the user in the field.
				if (errorMsg != null)
				{
					if (m_RolloutTipInfo == null)
					{
						m_EditControl.BackColor = ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
						m_RolloutTipInfo = new RolloutInfo();
						m_RolloutTipInfo.ErrorText = (MultiLanguageString) errorMsg;
						m_RolloutTipInfo.ErrorState = ErrorState.Warning;
						m_RolloutTipInfo.RolloutWidth = 200;
						m_RolloutTipInfo.ShowRollOutTip(m_EditControl);
					}
					e.Cancel = true;
				}
				else
				{
					m_EditControl.BackColor = GetEnabledBackColor();
					m_EditControl.ForeColor = ThemeManager.Instance.GetTheme().Color.Font; 

					if (m_RolloutTipInfo != null) 
					{ 
						m_RolloutTipInfo.HideRollOutTip ();
						m_RolloutTipInfo = null;
					}

					// Undo text is recorded only when a current value exists and differs
					// numerically from the entered one.
					if ( Convert.ToDecimal( CurrentSymbolValue ) != value && CurrentSymbolValue != null )
					{
						m_Control.setUndoTextTextBox(   m_Symbol, 
							m_TitleControl.Text, 
							CurrentSymbolValue.ToString(),
							m_EditControl.Text );	
					}
				}
			}
			else if (m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.ComboBox))
			{
				// A combo box without a selection is refused; the tip is created once but shown on
				// every failed validation.
				if (((Siemens.Automation.UI.Controls.ComboBox)m_EditControl).SelectedValue == null)
				{
					string errorMsg = new Siemens.Automation.Basics.MultiLanguageString("Text_InvalidEnum", typeof(Resources.V90Resources)).ToString();
					m_EditControl.BackColor = ThemeManager.Instance.GetTheme().Color.RolloutErrorInput;
					if (m_RolloutTipInfo == null)
					{
						m_RolloutTipInfo = new RolloutInfo();
						m_RolloutTipInfo.ErrorText = (MultiLanguageString) errorMsg;
						m_RolloutTipInfo.ErrorState = ErrorState.Warning;
						m_RolloutTipInfo.RolloutWidth = 200;
			
					}
					m_RolloutTipInfo.ShowRollOutTip(m_EditControl);
					e.Cancel = true;
				}
				else
				{
					m_EditControl.BackColor = GetEnabledBackColor();
					m_EditControl.ForeColor = ThemeManager.Instance.GetTheme().Color.Font; 

					if (m_RolloutTipInfo != null) 
					{ 
						m_RolloutTipInfo.HideRollOutTip ();
						m_RolloutTipInfo = null;
					}
				}
			}
		}

		internal void EditID_Validated(object sender, System.EventArgs e)
		{
			// Set so the change event caused by the write-back below is persisted instead of
			// reloading the control.
			m_bchanging = true;
			if ( m_EditControl.GetType() == typeof(Siemens.Automation.UI.Controls.TextBox))
			{
				// Compares as invariant-culture text, so no write happens when the entered value
				// equals the current one.
				if (!Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.Utilities.
					EqualValue(CurrentSymbolValue, ((Siemens.Automation.UI.Controls.TextBox)m_EditControl).Value.ToString(CultureInfo.InvariantCulture), m_SymbolDescription))
				{
					// Converts the text to the symbol's data type before storing it; only text
					// boxes are written back here.
					CurrentSymbolValue = SymbolDescription.ConvertTo(m_Symbol.DataType,((Siemens.Automation.UI.Controls.TextBox)m_EditControl).Value.ToString(CultureInfo.InvariantCulture));
				}
			}
			m_bchanging = false;
		}

		#endregion

		#region methods for adapting layout

		internal static string GetErrorMessage(decimal Minimum, decimal Maximum, decimal value)
		{
			// Bounds are inclusive: with 0 and 100, 100 is valid and 101 returns the text
			// formatted with the minimum and the maximum.
			if ( ( value < Minimum || value > Maximum ))
			{
				string txt = new Siemens.Automation.Basics.MultiLanguageString("Text_OutOfRange", typeof(Resources.V90Resources)).ToString();
				return string.Format( txt,Minimum, Maximum );
			}

			return null;
		}

		internal void replaceLabelText(string text)
		{
			if (m_TitleControl != null && m_TitleControl.GetType() == typeof(Siemens.Automation.UI.Controls.Label))
			{
				// Labels get the suffix; check box titles below get the plain text.
				m_TitleControl.Text = text + m_DoubleDot;

				// The first overflow switches the label to two lines and moves the edit control
				// down 12 pixels; later calls leave layout alone because the offset is no longer
				// 0.
				if (isTwoLine(m_TitleControl) && m_AdditionalOffset == 0)
				{
					((Siemens.Automation.UI.Controls.Label)m_TitleControl).LabelLines = LabelLine.Double;
					m_AdditionalOffset = 12;
					m_EditControl.Location = new Point(m_EditControl.Location.X, m_EditControl.Location.Y+ m_AdditionalOffset);
				}
			}
			if (m_TitleControl != null && m_TitleControl.GetType() == typeof(Siemens.Automation.UI.Controls.CheckBox))
			{
				m_TitleControl.Text = text;

				if (isTwoLine(m_TitleControl) && m_AdditionalOffset == 0)
				{
					((Siemens.Automation.UI.Controls.CheckBox)m_TitleControl).LabelLines = LabelLine.Double;

					// Check boxes record the offset but their edit control is not moved here.
					m_AdditionalOffset = 12;
				}
			}
		}

		protected bool isTwoLine(Control c)
		{
			// Measures the text in the control's font against its width; the Graphics object is
			// disposed by the using block.
			using (System.Drawing.Graphics gr = c.CreateGraphics())
			{
				if (gr.MeasureString(c.Text, c.Font).Width > c.Width)
				{
					return true;
				}
			}
			return false;
		}

		internal void MoveDown(int additionaloffset)
		{
			if (m_EditControl != null)
			{
				// Each move helper shifts Top by the given pixels and skips controls that are
				// null.
				m_EditControl.Top = m_EditControl.Top + additionaloffset;
			}
			if (m_TitleControl != null)
			{
				m_TitleControl.Top = m_TitleControl.Top + additionaloffset;
			}
		}

		internal void MoveEditControlDown(int additionaloffset)
		{
			if (m_EditControl != null)
			{
				m_EditControl.Top = m_EditControl.Top + additionaloffset;
			}
		}

		internal void MoveUp(int additionaloffset)
		{
			if (m_TitleControl != null)
			{
				m_TitleControl.Top = m_TitleControl.Top - additionaloffset;
			}
			if (m_EditControl != null)
			{
				m_EditControl.Top = m_EditControl.Top - additionaloffset;
			}
		}
		#endregion

		#region Clean Up Methode PropertyBinding
		internal virtual void RemoveHandlers()
		{
			// New delegates for the same instance and method compare equal, so these remove the
			// handlers added in BaseInitBegin and BaseInitEnd.
			Symbol.ValueChangedEvent -= new EventHandler(SymbolValueChanged);
			Symbol.AccessResultChanged -= new System.EventHandler(AcessResultChanged);
			m_EditControl.Validating -= new System.ComponentModel.CancelEventHandler(EditID_Validating);
			m_EditControl.Validated -= new EventHandler(EditID_Validated);
		}

		public void AdaptHorizontal(int limit)
		{
			// Compare-Icon has a fixed size, it is not resizable
			int offset = 0;
			// The compare icon's width is reserved so the icon still fits before the limit.
			if (m_bFixedLocation)
			{
				return;
			}

			if (m_CompareIconControl != null)
			{
				offset = m_CompareIconControl.Width;
			}

			if (m_EditControl != null)
			{
				// Non-string symbols with a unit keep their width and their icon position, since
				// the method returns here.
				if (m_Symbol.SymbolDescription != null && m_Symbol.DataType != DriveSpecificType.STRING)
				{
					if (m_Symbol.SymbolDescription.Unit != null)
					{
                        return;
					}
				}

				Rectangle bound = m_EditControl.Bounds;
				// Stretches the right edge to the limit minus the icon. Example: limit 400, left
				// 100, width 150, icon 20 gives width 280 and an icon at 380.
				int availableWidth = limit - (bound.Left + bound.Width);
				m_EditControl.Width = m_EditControl.Width + availableWidth - offset;

			}

			if (m_CompareIconControl != null)
			{
				Point location = new Point(m_EditControl.Location.X + m_EditControl.Width, m_EditControl.Location.Y);

				// Check boxes and radio buttons carry the icon on their left side.
				if (m_EditControl is Siemens.Automation.UI.Controls.CheckBox || m_EditControl is Siemens.Automation.UI.Controls.RadioButton)
				{
					location = new Point(m_EditControl.Location.X - m_CompareIconControl.Size.Width, m_EditControl.Location.Y);
				}

				m_CompareIconControl.Location = location;
			}
		}

		/// <summary>
		/// Creates the icon that compares the online with the offline value, once, for bindings
		/// created with createCompareControl; it sits next to the edit control, in its parent.
		/// </summary>
		internal void AddOnOffIconicButton()
		{
			// Needs a parent to add the icon to; an existing icon is kept, so repeated calls
			// create only one.
			if (m_bCreateCompareControl && m_CompareIconControl == null && m_EditControl?.Parent != null)
			{
				m_CompareIconControl = new BusinessLogic.GALDAVIA.UserControls.Comparison.ComparisonCtl(this);
				m_CompareIconControl.SetTabIndex(m_EditControl.TabIndex + 1);
				m_EditControl.Parent.Controls.Add(m_CompareIconControl);
				m_CompareIconControl.Visible = m_EditControl.Visible;
				m_CompareIconControl.BringToFront();
				// Right after the edit control; left of it for check boxes and radio buttons.
				m_CompareIconControl.Location = (m_EditControl is Siemens.Automation.UI.Controls.CheckBox || m_EditControl is Siemens.Automation.UI.Controls.RadioButton)
					? new Point(m_EditControl.Location.X - m_CompareIconControl.Size.Width, m_EditControl.Location.Y)
					: new Point(m_EditControl.Location.X + m_EditControl.Width, m_EditControl.Location.Y);
			}
		}

		internal virtual void RemoveIconicButton()
		{
			// Dispose the Compare icon button
			if (m_CompareIconControl != null)
			{
				// Setting the field to null lets AddOnOffIconicButton create a new icon later.
				m_CompareIconControl.Hide();
				m_CompareIconControl.Dispose();
				m_CompareIconControl = null;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// Disposes only the compare icon; event handlers are detached by RemoveHandlers, not
			// here.
			if(disposing && m_CompareIconControl != null)
			{
				m_CompareIconControl.Dispose();
			}
		}

		public void Dispose()
		{
			// Standard dispose pattern: the managed cleanup runs with disposing true.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion
}
