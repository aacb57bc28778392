using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
	/// <summary>
	/// Acx class for the SymbolDescription and the corresponding identification, which is the basis
	/// for the StreaMode components symbolic view.
	/// </summary>
	class TraceableSymbol
	{
		/// <summary>
		/// TraceableSymbolIdentification of the trace.
		/// </summary>
		TraceableSymbolIdentification m_Identification;

		/// <summary>
		/// Symbol description.
		/// </summary>
		SymbolDescription m_Sd = null;

		/// <summary>
		/// instance of SymbolDescription
		/// </summary>
		/// <value></value>
		internal SymbolDescription SymbolDescription
		{
			get
			{
				return m_Sd;
			}
		}

		/// <summary>
		/// instance of TraceableSymbolIdentification
		/// </summary>
		/// <value></value>
		internal TraceableSymbolIdentification TraceableSymbolIdentification
		{
			get
			{
				return m_Identification;
			}
		}

		/// <summary>
		/// Constructor taking an instance of TraceableSymbolIdentification and a symbol description. 
		/// </summary>
		/// <param name="identification">Instance of TraceableSymbolIdentification.</param>
		/// <param name="s">Symbol description for the trace.</param>
		internal TraceableSymbol(TraceableSymbolIdentification identification, SymbolDescription s)
		{
#pragma warning disable HSP0003
			m_Identification = identification;
#pragma warning restore HSP0003
			m_Sd = s;
		}

		/// <summary>
		/// gets symbolic name for the trace.
		/// </summary>
		/// <value></value>
		internal string DisplayName
		{
			get
			{
				// The name is built as base name, then " (element)" for an array index, then
				// ".bit" for a bit index, so both suffixes can appear together.
				string displayName = m_Sd.Name;
				// An index of -1 or below means the symbol is not an array element; only a
				// non-negative index adds the element name.
				if (m_Identification.ArrayIndex > -1)
				{
					// The index is used directly as a position into ArrayElements, so an index
					// outside its range throws instead of being skipped.
					if (m_Sd.ArrayElements != null)
						displayName += " (" + m_Sd.ArrayElements[(int)m_Identification.ArrayIndex].Name + ")";
				}
				if (m_Identification.BitIndex > -1)
				{
					// Bits is looked up by bit position as a key, not by list position, so a
					// position with no entry throws a missing key error.
					if (m_Sd.Bits != null)
						displayName += "." + m_Sd.Bits[m_Identification.BitIndex].Name;
				}
				return displayName;
			}
		}

		/// <summary>
		/// gets numeric name for trace.
		/// </summary>
		/// <value></value>
		internal string DisplayNameNumeric
		{
			get
			{
				string displayName = "";
				// Read-only parameters take the "r" prefix and writable ones take "p", so
				// parameter 1000 shows as "r1000" or "p1000".
				if (this.SymbolDescription.ReadOnly == true)
				{
					displayName = "r";
				}
				else
				{
					displayName = "p";
				}

				displayName += this.SymbolDescription.ParameterNumber.ToString();

				if (this.TraceableSymbolIdentification.ArrayIndex > -1)
				{
					// For example, p1000 at index 2 with bit 3 reads "p1000[2].3", and with
					// ArrayLength 0 it reads "p1000.3".
					if (this.SymbolDescription.ArrayLength != 0) // show array-index only for arrays with more than one element
					{
						displayName += "[" + this.TraceableSymbolIdentification.ArrayIndex.ToString() + "]";
					}
				}
				if (this.TraceableSymbolIdentification.BitIndex > -1)
				{
					displayName += ".";
					displayName += this.TraceableSymbolIdentification.BitIndex.ToString();
				}
				return displayName;
			}
		}

		/// <summary>
		/// gets the data type to be displayed on the trace.
		/// </summary>
		/// <value></value>
		internal string DisplayDataType
		{
			get
			{
				string DataTypeName = this.SymbolDescription.DataTypeString;
				// A single bit of a word is shown as a boolean in the user's language, whatever
				// the data type of the whole parameter.
				if (this.TraceableSymbolIdentification.BitIndex > -1)
				{
					DataTypeName = (new Siemens.Automation.Basics.MultiLanguageString("Text_BOOL", typeof(V90Resources))).ToString();
				}
				return DataTypeName;
			}
		}

	}
}
