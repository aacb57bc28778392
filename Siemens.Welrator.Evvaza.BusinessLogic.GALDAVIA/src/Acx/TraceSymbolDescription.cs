using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
	/// <summary>
	/// Acx class for the SymbolDescription and the corresponding identification, which 
	/// can be traced and displayed in the StreaMode components. It also holds information
	/// about the drive which can be used to generate the trace and display for symbolic or
	/// numeric names.
	/// </summary>
	class TraceSymbolDescription
	{
		/// <summary>
		/// SymbolDescriptionIdentification of the symbol description.
		/// </summary>
		SymbolDescriptionIdentification m_Identification;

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
		/// instance of SymbolDescriptionIdentification
		/// </summary>
		/// <value></value>
		internal SymbolDescriptionIdentification SymbolDescriptionIdentification
		{
			get
			{
				return m_Identification;
			}
		}

		/// <summary>
		/// Constructor taking an instance of SymbolDescriptionIdentification and a symbol description.
		/// </summary>
		/// <param name="identification"> Instance of SymbolDescriptionIdentification.</param>
		/// <param name="s"> Symbol description instance.</param>
		internal TraceSymbolDescription(SymbolDescriptionIdentification identification, SymbolDescription s)
		{
#pragma warning disable HSP0003
			// Both fields are stored as given without null checks, so the getters can return null
			// and callers must expect it.
			m_Identification = identification;
#pragma warning restore HSP0003
			// The description is shared by reference with the caller, not copied, so later changes
			// to it show up here too.
			m_Sd = s;
		}

	}
}
