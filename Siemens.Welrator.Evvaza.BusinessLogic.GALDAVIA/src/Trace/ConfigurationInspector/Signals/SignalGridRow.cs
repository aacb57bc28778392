/*
 * A grid row that wraps one trace configuration signal and exposes its symbol, address, data type,
 * comment and color for display. On construction it resolves a symbol from the signal's stored
 * address. Edits to the symbol, comment or color first record an undo text with the old and new
 * values on the shared SignalsViewData. They then push the row back through UpdateSignal, unless
 * the last auto-completion choice was intermediate.
 */
using System;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics;
using System.Drawing;

using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.DriveCommon;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.CultureVariant;
using Siemens.Automation.Basics;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.ConfigurationInspector.Signals
{
    class SignalGridRow : BaseGridDataItem, IAutoCompletionSelectedSolution
    {
        #region Members
        private TraceableSymbol m_TraceableSymbol;
        private ColorAdapter m_ColorAdapter;
        private Color m_Color;
        private SignalsViewData m_ViewData;
        private ITraceConfigurationSignal m_Signal;
        private bool m_IsIntermediate;
        private string m_Comment;

        private int m_RowHeader;
        internal int RowHeaderGrid { get { return m_RowHeader; } set { this.m_RowHeader = value; } }
        /// <summary>
        /// Linear search over the grid body rows, comparing each Identifier by reference with this
        /// row; returns -1 when the row is not in the grid.
        /// </summary>
        internal int Index
        {
            get
            {
                for (int i = 0; i < m_ViewData.Grid.Body.Rows.Count; i++)
                {
                    if (m_ViewData.Grid.Body.Rows[i].Identifier == this)
                        return i;
                }
                return -1;
            }
        }
        #endregion
        #region Properties

        public string DataType
         {
             get { if (m_TraceableSymbol != null) return m_TraceableSymbol.DisplayDataType; else return ""; }
         }

        public string Address
        {
            get { if (m_TraceableSymbol != null) return m_TraceableSymbol.DisplayNameNumeric; else return ""; }
        }

        public Color Color
        {
            get { if (m_ColorAdapter != null) return (Color)m_ColorAdapter.PropertyValue; else return Color.White; }
        }

        public string Parameter
        {
            get { if (m_TraceableSymbol != null) return m_TraceableSymbol.DisplayName; else return ""; }
        }

      
        internal TraceableSymbol TraceableSymbol
        {
            get { return m_TraceableSymbol; }
            // Undo text is recorded only when an existing symbol is replaced, and then value must
            // be non-null because its DisplayName is read.
            set
            {
                if (m_TraceableSymbol != null)
                {
                    m_ViewData.setUndoText(new MultiLanguageString("Text_parameter", typeof(CultureVariant.Resources)).ToString(), m_TraceableSymbol.DisplayName, value.DisplayName);
                }
                m_TraceableSymbol = value;
                if (!m_IsIntermediate)
                    m_ViewData.UpdateSignal(this);
            }
        }

        public string Comment
        {
            get { if (m_Comment != null) return m_Comment; else return ""; }
            // Undo text is recorded only when a previous comment exists; the constructor copies
            // the signal's comment, so a null there makes the first edit unrecorded.
            set
            {
                if (m_Comment != null)
                {
                    m_ViewData.setUndoText(new MultiLanguageString("Text_comment", typeof(CultureVariant.Resources)).ToString(), m_Comment, value);
                }
                m_Comment = value;
                if (!m_IsIntermediate)
                    m_ViewData.UpdateSignal(this);
            }
        }

        public ColorAdapter ColorAdapter
        {
            get { return m_ColorAdapter; }
        }
        internal System.Windows.Forms.UserControl SignalsUserControl
        {
            get { return m_ViewData.UserControl; }
        }

        /* Property Signal */
        public ITraceConfigurationSignal Signal
        {
            get { return m_Signal; }
            set { m_Signal = value; }
        }
        #endregion
        /// <summary>
        /// The base constructor receives the original RowHeader, while m_RowHeader stores it plus
        /// one, e.g. 0 gives base 0 and RowHeaderGrid 1.
        /// </summary>
        internal SignalGridRow(int RowHeader, ITraceConfigurationSignal signal, SignalsViewData viewData)
            : base(RowHeader)
        {
            m_RowHeader = RowHeader = RowHeader + 1;
            m_Signal = signal;
            m_ViewData = viewData;
            RowIdent = this;

            // The lines below read m_Signal, so for a null signal CreateSignal must leave it
            // assigned.
            if (signal == null)
            {
                m_ViewData.CreateSignal(this);
            }
            m_Comment = m_Signal.Comment;
            m_ColorAdapter = new ColorAdapter(m_Signal.DisplayColor);
            m_ColorAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(M_Color_PropertyChanged);
            ushort startPosition,dataType;
            short offset,bitOffset;
            // When the address is empty or cannot be parsed, m_TraceableSymbol stays null, and
            // DataType, Address and Parameter return empty strings.
            if(m_Signal.Address!=null && m_Signal.Address!="" && TraceDeviceStrategyGALDAVIA.getSignalParametersFromAdress(viewData.UserControl.Symbols.TraceableSymbols,m_Signal.Address,out startPosition,out dataType,out offset,out bitOffset))
            {
                TraceableSymbol currentSymbol = null;
                // Matches the whole-value symbol by using bit offset -1, and takes the first
                // match.
                foreach (TraceableSymbol symbol in viewData.UserControl.Symbols.TraceableSymbols)
                {
                    if (symbol.TraceableSymbolIdentification.Equals(new TraceableSymbolIdentification(startPosition,dataType,offset,-1)))
                    {
                        currentSymbol = symbol;
                        break;
                    }
                }
                // For a bit address, e.g. bitOffset 3, a new symbol is built with identification
                // (startPosition, dataType, offset, 3), reusing the found symbol's description.
                if (bitOffset > -1 && currentSymbol != null)
                {
                    currentSymbol = new TraceableSymbol(new TraceableSymbolIdentification(startPosition, dataType, offset, bitOffset), currentSymbol.SymbolDescription); ;
                }
                m_TraceableSymbol = currentSymbol;
            }
        }

        /// <summary>
        /// m_Color supplies the old value for the undo text; it is never set in the constructor, so
        /// the first change reports the default Color as old.
        /// </summary>
        void M_Color_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_ColorAdapter != null)
            {
                m_ViewData.setUndoText(new MultiLanguageString("Text_color", typeof(CultureVariant.Resources)).ToString(), m_ColorAdapter.TypeConverter.ConvertToString(m_Color), m_ColorAdapter.TypeConverter.ConvertToString(m_ColorAdapter.PropertyValue));
            }
            // Updated only after the undo text so that the text still shows the previous color.
            m_Color = (Color)(m_ColorAdapter.PropertyValue);
            if (!m_IsIntermediate)
                m_ViewData.UpdateSignal(this);
        }

        void IAutoCompletionSelectedSolution.SetSolution(object value)
        {
            if (value != null)
            {
                // Set before the symbol assignment because the setter reads it; it stays in force
                // until the next solution and also suppresses updates from comment and color
                // edits.
                m_IsIntermediate = ((IAutoCompleteSolution)value).IsIntermediate;
                TraceableSymbol = (TraceableSymbol)((IAutoCompleteSolution)value).Solution;
                // The UI shows the chosen symbol's display name; a null value changes nothing.
                m_ViewData.UserControl.setParameterText(TraceableSymbol.DisplayName);
            }
        }
    }
}
