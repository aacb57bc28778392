/*
 * Exposes one named MDD variable of a configuration object as an ISymbol. Nearly every property is
 * read from the variable accessor on each access, using the config object and the variable name,
 * so it reflects the current model. Only the additional attributes are built once from the
 * variable's composite attribute children and then cached. The variable counts as a single-element
 * symbol. Writes go through a new SetParameterValue, which converts, validates and commits the
 * value as a command.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
    using System;
    using System.Collections.Generic;
    using BL.Helper;
    using BL.ModelLayer.Enumeration;
    using BL.ModelLayer.Interfaces;
    using BL.ModelLayer.MddAccess.CommandHandling;
    using BL.ModelLayer.MddAccess.ErrorHandling;
    using BL.ModelLayer.MddAccess.Interface;
    using DL.Interfaces;
    using HwConfiguration.Basics.Basics;

    /// <summary>
    /// Provides information of a MDD variable.
    /// </summary>
    internal class MddVariable : IMddVariable
    {
        #region Membervariables

        private readonly IConfigObject m_ConfigObject;

        private readonly string m_VariableName;

        private readonly IMddVariableAccessor m_MddVariableAccessor;

        private readonly SymbolTypeProvider m_SymbolTypeProvider;

        /// <summary>
        /// Null until AdditionalAttributes is first read; built then and reused afterwards.
        /// </summary>
        private AdditionalAttributes m_AdditionalAttributes;

        #endregion

        #region CTor
        /// <summary>
        /// Initializes a new instance of the <see cref="MddVariable" /> class.
        /// </summary>
        /// <param name="configObject">The configuration object.</param>
        /// <param name="variableName">Name of the variable.</param>
        /// <param name="mddVariableAccessor">The MDD variable accessor.</param>
        internal MddVariable(IConfigObject configObject, string variableName, IMddVariableAccessor mddVariableAccessor)
        {
            m_ConfigObject = configObject;
            m_VariableName = variableName;
            m_MddVariableAccessor = mddVariableAccessor;

            // Shares the same accessor and resolves the sub type again on every SymbolSubType
            // read.
            m_SymbolTypeProvider = new SymbolTypeProvider(mddVariableAccessor);
        }

        #endregion

        #region ISymbol interface implementations
        string ISymbol.Name
        {
            get { return m_VariableName; }
        }

        string ISymbol.Label
        {
            get { return m_MddVariableAccessor.GetLabel(m_ConfigObject, m_VariableName); }
        }

        object ISymbol.DefaultValue
        {
            get { return m_MddVariableAccessor.GetDefaultValue(m_ConfigObject, m_VariableName); }
        }

        object ISymbol.CurrentValue
        {
            get { return m_MddVariableAccessor.GetCurrentValue(m_ConfigObject, m_VariableName); }
        }

        object ISymbol.MinValue
        {
            get { return m_MddVariableAccessor.GetMinValue(m_ConfigObject, m_VariableName); }
        }

        object ISymbol.MaxValue
        {
            get { return m_MddVariableAccessor.GetMaxValue(m_ConfigObject, m_VariableName); }
        }

        string ISymbol.DisplayFormat
        {
            get { return m_MddVariableAccessor.GetDisplayFormat(m_ConfigObject, m_VariableName); }
        }

        string ISymbol.EditFormat
        {
            get { return m_MddVariableAccessor.GetEditFormat(m_ConfigObject, m_VariableName); }
        }

        string ISymbol.Unit
        {
            get { return m_MddVariableAccessor.GetUnit(m_ConfigObject, m_VariableName); }
        }

        string ISymbol.Help
        {
            get { return m_MddVariableAccessor.GetHelpLink(m_ConfigObject, m_VariableName); }
        }

        bool ISymbol.Validity
        {
            get { return m_MddVariableAccessor.IsValid(m_ConfigObject, m_VariableName); }
        }

        bool ISymbol.IsReadOnly
        {
            get { return m_MddVariableAccessor.IsReadOnly(m_ConfigObject, m_VariableName); }
        }

        SymbolSubType ISymbol.SymbolSubType
        {
            get { return m_SymbolTypeProvider.GetType(m_ConfigObject, m_VariableName); }
        }

        SymbolType ISymbol.SymbolType
        {
            get { return SymbolType.VARIABLE; }
        }

        /// <summary>
        /// Reading this builds the cached additional attributes if they do not exist yet.
        /// </summary>
        int ISymbol.ParamNumber
        {
            get { return ((ISymbol)this).AdditionalAttributes.PROFIDRIVE_ParameterNumber; }
        }

        int ISymbol.IndicesCount
        {
            // A variable is one element, so the count is 1 and Indices returns a new one-element
            // array holding 0 on every call.
            get { return 1; }
        }

        int[] ISymbol.Indices
        {
            get { return new int[1]; }
        }

        Type ISymbol.DataType
        {
            get { return m_MddVariableAccessor.GetDataType(m_ConfigObject, m_VariableName); }
        }

        AdditionalAttributes ISymbol.AdditionalAttributes
        {
            get
            {
                // Children whose names AddAdditionalAttribute does not handle are ignored. A
                // missing or non-composite attribute leaves whatever the AdditionalAttributes
                // constructor set.
                if (m_AdditionalAttributes == null)
                {
                    var additionalAttribute = new AdditionalAttributes(m_ConfigObject, m_MddVariableAccessor);
                    var parameterAdditionalAttribute = m_MddVariableAccessor.GetParameterAdditionalAttributeByName(m_ConfigObject, m_VariableName) as ICompositeAttribute;
                    if (parameterAdditionalAttribute != null)
                    {
                        foreach (var child in parameterAdditionalAttribute.Children)
                        {
                            this.AddAdditionalAttribute(child, additionalAttribute);
                        }
                    }

                    m_AdditionalAttributes = additionalAttribute;
                }

                return m_AdditionalAttributes;
            }
        }

        /// <summary>
        /// Maps each child key to the value of its DESCRIPTION attribute. SetParameterValue uses
        /// the keys to accept enumerated values and the descriptions in its undo text.
        /// </summary>
        Dictionary<string, string> ISymbol.GetEnumeratedChildren()
        {
            var result = new Dictionary<string, string>();
            // If the accessor returns anything other than a Dictionary<string,
            // ICompositeAttribute>, including null, the result is an empty dictionary.
            var children = m_MddVariableAccessor.GetChildrenForVariable(m_ConfigObject, m_VariableName) as Dictionary<string, ICompositeAttribute>;
            if (children != null)
            {
                foreach (var value in children)
                {
                    foreach (var attribute in value.Value.Children)
                    {
                        // Children without a DESCRIPTION attribute are left out, and a second
                        // DESCRIPTION under the same child makes Add throw.
                        if (attribute.Name == "DESCRIPTION")
                        {
                            result.Add(value.Key, attribute.Value);
                        }
                    }
                }
            }

            return result;
        }

        IList<ISymbol> ISymbol.GetChildList()
        {
            // A single variable has no elements; callers take null as an empty list.
            return null;
        }

        /// <summary>
        /// A single variable has no index values, so every call throws.
        /// </summary>
        byte[] ISymbol.IndiceValue(int i)
        {
            throw new NotSupportedException();
        }

        bool ISymbol.IsBitHigh(int bitIndex)
        {
            var currentUIntVal = ((ISymbol)this).CurrentValue;
            // A uint shift count is taken modulo 32, so bitIndex 33 tests bit 1. Example: a
            // current value of 10 (binary 1010) with bitIndex 3 gives mask 8, and 10 & 8 = 8, so
            // the result is true; bitIndex 2 gives mask 4 and false.
            var mask = (uint)1 << (ushort)bitIndex;
            // Convert.ToUInt32 turns a null value into 0 and throws for negative or non-numeric
            // values.
            return (Convert.ToUInt32(currentUIntVal) & mask) != 0;
        }

        private void AddAdditionalAttribute(ICompositeAttribute attribute, AdditionalAttributes additionalAttribute)
        {
            // The three PROFIDRIVE attributes use int.Parse, which throws FormatException on
            // non-numeric text. AccessLevel text is handed to SetAccessLevel, and ParameterNb is
            // kept as text.
            switch (attribute.Name)
            {
                case "PROFIDRIVE_ParameterNumber":
                    additionalAttribute.PROFIDRIVE_ParameterNumber = int.Parse(attribute.Value);
                    break;

                case "PROFIDRIVE_SubIndex":
                    additionalAttribute.PROFIDRIVE_SubIndex = int.Parse(attribute.Value);
                    break;

                case "PROFIDRIVE_Format":
                    additionalAttribute.PROFIDRIVE_Format = int.Parse(attribute.Value);
                    break;

                case "AccessLevel":
                    additionalAttribute.SetAccessLevel(attribute.Value);
                    break;

                case "ParameterNb":
                    additionalAttribute.ParameterNb = attribute.Value;
                    break;
            }
        }

        IResult ISymbol.SetValue(object newValue)
        {
            // A new SetParameterValue is built for each call around the same config object. The
            // returned IResult can be null when GetResult derives no result.
            return ((ISetParameterValue)new SetParameterValue(m_ConfigObject)).SetParameter(this, newValue);
        }
        #endregion ISymbol interface implementations
    }
}
