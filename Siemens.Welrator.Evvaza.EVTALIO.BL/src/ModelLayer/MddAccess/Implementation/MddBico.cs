/*
 * Exposes a signal interconnection parameter as a symbol. Most ISymbol members pass the config
 * object and the parameter name straight to the variable accessor. Additional attributes are read
 * once from the accessor's composite attribute, copied by name into an AdditionalAttributes object
 * and cached; ParamNumber and Address both read from that object, so the first access to either
 * one builds it. GetConnectedBico turns the current value into a target symbol by comparing it
 * with each connectable target's Address. Writes go through SetParameterValue for the same config
 * object.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Helper;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
  /// <summary>
  /// Base symbol for a signal interconnection parameter; subclasses supply the symbol type and the
  /// connectable targets.
  /// </summary>
  internal class MddBico : IMddBico
  {
    private readonly IConfigObject    m_ConfigObject;
    private readonly string           m_BicoName;
    private readonly IMddVariableAccessor m_MddVariableAccessor;
    /// <summary>
    /// Null until the AdditionalAttributes getter first runs. After that it holds the built object
    /// for the rest of this symbol's life, so later attribute changes in the accessor are not seen.
    /// </summary>
    private AdditionalAttributes      m_AdditionalAttributes;
    private readonly SymbolTypeProvider m_SymbolTypeProvider;

    internal MddBico( IConfigObject configObject, string bicoName, IMddVariableAccessor mddVariableAccessor )
    {
      m_ConfigObject = configObject;
      m_MddVariableAccessor = mddVariableAccessor;
      // One type provider is created per symbol and reused by every SymbolSubType read.
      m_SymbolTypeProvider = new SymbolTypeProvider( m_MddVariableAccessor );
      m_BicoName = bicoName;
    }

    string ISymbol.Name { get { return m_BicoName; } }
    string ISymbol.Label { get { return m_MddVariableAccessor.GetLabel( m_ConfigObject, m_BicoName ); } }
    object ISymbol.DefaultValue { get { return m_MddVariableAccessor.GetDefaultValue( m_ConfigObject, m_BicoName ); } }
    object ISymbol.CurrentValue { get { return m_MddVariableAccessor.GetCurrentValue( m_ConfigObject, m_BicoName ); } }
    object ISymbol.MinValue { get { return m_MddVariableAccessor.GetMinValue( m_ConfigObject, m_BicoName ); } }
    object ISymbol.MaxValue { get { return m_MddVariableAccessor.GetMaxValue( m_ConfigObject, m_BicoName ); } }
    string ISymbol.DisplayFormat { get { return m_MddVariableAccessor.GetDisplayFormat( m_ConfigObject, m_BicoName ); } }
    string ISymbol.EditFormat { get { return m_MddVariableAccessor.GetEditFormat( m_ConfigObject, m_BicoName ); } }
    string ISymbol.Unit { get { return m_MddVariableAccessor.GetUnit( m_ConfigObject, m_BicoName ); } }
    string ISymbol.Help { get { return m_MddVariableAccessor.GetHelpLink( m_ConfigObject, m_BicoName ); } }
    bool ISymbol.Validity { get { return m_MddVariableAccessor.IsValid( m_ConfigObject, m_BicoName ); } }
    SymbolSubType ISymbol.SymbolSubType
    {
      get { return m_SymbolTypeProvider.GetType( m_ConfigObject, m_BicoName ); }
    }

    SymbolType ISymbol.SymbolType
    {
      get { return GetSymbolType(); }
    }
    /// <summary>
    /// Reads the parsed number from the cached attributes. If the description has no
    /// PROFIDRIVE_ParameterNumber entry, AddAdditionalAttribute never sets it and the object's own
    /// value is returned.
    /// </summary>
    int ISymbol.ParamNumber { get { return (this as ISymbol).AdditionalAttributes.PROFIDRIVE_ParameterNumber; } }
    /// <summary>
    /// Always reports one index.
    /// </summary>
    int ISymbol.IndicesCount { get { return 1; } }
    /// <summary>
    /// A single-element array that holds 0, because new int arrays are zero-initialised.
    /// </summary>
    int[] ISymbol.Indices { get { return new int[1]; } }
    Type ISymbol.DataType { get { return m_MddVariableAccessor.GetDataType( m_ConfigObject, m_BicoName ); } }

    AdditionalAttributes ISymbol.AdditionalAttributes
    {
      get
      {
        if (m_AdditionalAttributes == null)
        {
          var additionalAttribute = new AdditionalAttributes( m_ConfigObject, m_MddVariableAccessor );

          // If the attribute is not composite, the attributes object stays empty but is still
          // cached.
          var cAttr =
            m_MddVariableAccessor.GetParameterAdditionalAttributeByName( m_ConfigObject, m_BicoName ) as
              ICompositeAttribute;

          if (cAttr != null)
          {
            // Each child is matched by name in AddAdditionalAttribute, and names it does not list
            // are ignored.
            foreach (ICompositeAttribute attribute in cAttr.Children)
            {
              AddAdditionalAttribute( attribute, additionalAttribute );
            }
          }

          m_AdditionalAttributes = additionalAttribute;
        }

        return m_AdditionalAttributes;
      }
    }

    bool ISymbol.IsReadOnly { get { return m_MddVariableAccessor.IsReadOnly( m_ConfigObject, m_BicoName ); } }

    /// <summary>
    /// Bit is 0 here and Address reads StartAddress; subclasses may override either one.
    /// </summary>
    public virtual long Bit { get { return 0; } }

    public virtual long Address
    {
      get
      {
        // StartAddress is hexadecimal text, so "1A" gives 26; a missing or empty address gives -1.
        string addressString = (this as ISymbol).AdditionalAttributes?.StartAddress;

        if (!string.IsNullOrEmpty( addressString ))
        {
          return Convert.ToInt64(addressString, 16);
        }

        return -1;
      }
    }

    IList<ISymbol> ISymbol.GetChildList()
    {
      throw new NotImplementedException();
    }

    /*returns a dictionary, where the key is the index and the value is the bico, description or any other meta information*/

    Dictionary<string, string> ISymbol.GetEnumeratedChildren()
    {
      // Builds key-to-description pairs: for each child entry of the variable, every nested
      // attribute named DESCRIPTION adds the entry's key with that attribute's value. A
      // non-dictionary result gives an empty dictionary. If one entry has two DESCRIPTION
      // attributes, Dictionary.Add throws on the repeated key.
      var list = new Dictionary<string, string>();
      var children = m_MddVariableAccessor.GetChildrenForVariable( m_ConfigObject, m_BicoName ) as
        Dictionary<string, ICompositeAttribute>;

      if (children != null)
      {
        foreach (KeyValuePair<string, ICompositeAttribute> child in children)
        {
          foreach (ICompositeAttribute compositeAttribute in child.Value.Children)
          {
            // The name comparison is exact and case-sensitive.
            if (compositeAttribute.Name == "DESCRIPTION")
            {
              list.Add( child.Key, compositeAttribute.Value );
            }
          }
        }
      }

      return list;
    }

    public virtual object GetConnectedBico()
    {
      // Returns the matching target symbol by address, or the raw number when nothing matches. The
      // base class returns no targets, so this call returns the raw number unless a subclass
      // overrides GetConnectableBicos.
      var currentValue = Convert.ToInt64((this as ISymbol).CurrentValue);

      IList<ISymbol> symbols = GetConnectableBicos();

      if (symbols == null)
        return currentValue;

      // Every target must implement IMddBico, otherwise the cast in the loop throws.
      foreach (IMddBico symbol in symbols)
      {
        // The first target whose Address equals the value is returned. A target with no
        // StartAddress has Address -1, so a current value of -1 matches it.
        if (symbol.Address == currentValue)
          return symbol;
      }

      return currentValue;
    }

    IList<ISymbol> IMddBico.GetConnectableBicos()
    {
      return GetConnectableBicos();
    }

    byte[] ISymbol.IndiceValue( int i )
    {
      throw new NotImplementedException();
    }

    bool ISymbol.IsBitHigh(int bitIndex)
    {
      throw new System.NotImplementedException();
    }

    IResult ISymbol.SetValue( object newValue )
    {
      // Delegates the write to a SetParameterValue created for this symbol's config object and
      // returns its result.
      return ((ISetParameterValue)new SetParameterValue( m_ConfigObject )).SetParameter( this, newValue );
    }

    /// <summary>
    /// Returning null makes GetConnectedBico return the raw number. An override that returns a list
    /// enables lookup by address.
    /// </summary>
    internal virtual IList<ISymbol> GetConnectableBicos()
    {
      return null;
    }

    /// <summary>
    /// The ISymbol.SymbolType getter calls this on every read, so an override takes effect without
    /// caching.
    /// </summary>
    internal virtual SymbolType GetSymbolType()
    {
      return SymbolType.UNKNOWN;
    }

    private void AddAdditionalAttribute( ICompositeAttribute attribute, AdditionalAttributes additionalAttribute )
    {
      // Only these eight names are copied. ParameterNb, Bico, StartAddress and WRITEABLE_IN keep
      // the raw text, the three PROFIDRIVE values are parsed as integers, and AccessLevel goes
      // through SetAccessLevel. If a name appears twice, the later value overwrites the earlier
      // one.
      switch (attribute.Name)
      {
        case "ParameterNb":
          additionalAttribute.ParameterNb = attribute.Value;
          break;

        case "PROFIDRIVE_ParameterNumber":
          // int.Parse throws on non-numeric text, which makes the whole attribute build fail and
          // leaves nothing cached.
          additionalAttribute.PROFIDRIVE_ParameterNumber = int.Parse( attribute.Value );
          break;

        case "PROFIDRIVE_SubIndex":
          // Uses the same parse rule as the parameter number, so "3" gives 3.
          additionalAttribute.PROFIDRIVE_SubIndex = int.Parse( attribute.Value );
          break;

        case "PROFIDRIVE_Format":
          additionalAttribute.PROFIDRIVE_Format = int.Parse( attribute.Value );
          break;

        case "Bico":
          additionalAttribute.Bico = attribute.Value;
          break;

        case "AccessLevel":
          additionalAttribute.SetAccessLevel( attribute.Value );
          break;

        case "StartAddress":
          additionalAttribute.StartAddress = attribute.Value;
          break;

        case "WRITEABLE_IN":
          additionalAttribute.WRITEABLE_IN = attribute.Value;
          break;
      }
    }
  }
}
