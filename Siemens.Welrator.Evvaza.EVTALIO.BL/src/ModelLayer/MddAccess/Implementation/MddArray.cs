/*
 * Presents a named array of a config object as one ISymbol whose elements are built on first use.
 * GetChildList asks the variable accessor for the array's child entries. It turns each entry into
 * a child symbol through an MddAccessFactory for the same config object and caches the list in
 * m_Children. ParamNumber, AdditionalAttributes, DisplayFormat and EditFormat read their answer
 * from the first child, while Indices and IndicesCount summarize all children. Label and
 * SymbolSubType are looked up through the accessor on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Helper;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
  internal class MddArray : IMddArray
  {
    private readonly IConfigObject     m_ConfigObject;
    private readonly string            m_ArrayName;
    private readonly IMddVariableAccessor m_MddVariableAccessor;
    /// <summary>
    /// Filled by GetChildList and never reset, so children are built once per instance; null means
    /// not loaded yet, and an empty list means loaded with no entries.
    /// </summary>
    private IList<ISymbol>             m_Children;

    public MddArray( IConfigObject configObject, string arrayName, IMddVariableAccessor mddVariableAccessor )
    {
      m_ConfigObject = configObject;
      m_ArrayName = arrayName;
      m_MddVariableAccessor = mddVariableAccessor;
    }

    #region ISymbol implementation

    string ISymbol.Name
    {
      get { return m_ArrayName; }
    }

    string ISymbol.Label
    {
      get { return m_MddVariableAccessor.GetLabel( m_ConfigObject, m_ArrayName ); }
    }

    object ISymbol.DefaultValue
    {
      get { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Returns the cached child list itself, so the caller holds the same instance that later reads
    /// use.
    /// </summary>
    object ISymbol.CurrentValue
    {
      get { return (this as ISymbol).GetChildList(); }
    }

    object ISymbol.MinValue
    {
      get { throw new NotImplementedException(); }
    }

    object ISymbol.MaxValue
    {
      get { throw new NotImplementedException(); }
    }

    string ISymbol.DisplayFormat
    {
      // Takes the format from the first child, so it needs at least one child; with an empty list
      // the index throws.
      get { return (this as ISymbol).GetChildList()[0].DisplayFormat; }
    }

    string ISymbol.EditFormat
    {
      get { return (this as ISymbol).GetChildList()[0].EditFormat; }
    }

    string ISymbol.Unit
    {
      get { throw new NotImplementedException(); }
    }

    string ISymbol.Help
    {
      get { throw new NotImplementedException(); }
    }

    bool ISymbol.Validity
    {
      get { throw new NotImplementedException(); }
    }

    bool ISymbol.IsReadOnly
    {
      get { throw new NotImplementedException(); }
    }

    SymbolSubType ISymbol.SymbolSubType
    {
      // A new SymbolTypeProvider is built on each read, so the sub-type is resolved again every
      // time rather than cached.
      get { return new SymbolTypeProvider( m_MddVariableAccessor ).GetType( m_ConfigObject, m_ArrayName ); }
    }

    SymbolType ISymbol.SymbolType
    {
      get { return SymbolType.ITEM_ARRAY; }
    }

    int ISymbol.ParamNumber
    {
      get
      {
        // GetChildList is called here only to fill m_Children; its return value is not needed
        // because the field is read directly afterwards.
        if (m_Children == null)
          (this as ISymbol).GetChildList();
        return m_Children[0].ParamNumber;
      }
    }

    int ISymbol.IndicesCount
    {
      get { return (this as ISymbol).GetChildList().Count; }
    }

    int[] ISymbol.Indices
    {
      get
      {
        // Gives one PROFIDRIVE_SubIndex per child in child-list order, so a three-child array
        // yields a three-element array.
        return (this as ISymbol).GetChildList().
                                 Select( child => child.AdditionalAttributes.PROFIDRIVE_SubIndex ).
                                 ToList().
                                 ToArray();
      }
    }

    Type ISymbol.DataType
    {
      get { throw new NotImplementedException(); }
    }

    AdditionalAttributes ISymbol.AdditionalAttributes
    {
      get
      {
        if (m_Children == null)
          (this as ISymbol).GetChildList();
        return m_Children[0].AdditionalAttributes;
      }
    }

    IList<ISymbol> ISymbol.GetChildList()
    {
      if (m_Children == null)
      {
        // The as-cast yields null when the accessor returns null or any non-dictionary type; the
        // empty list is then still cached, so the accessor is not asked again.
        var list =
          m_MddVariableAccessor.GetChildListForArray( m_ConfigObject, m_ArrayName ) as
            Dictionary<string, ICompositeAttribute>;

        IMddAccessFactory factory = new MddAccessFactory( m_ConfigObject );

        var children = new List<ISymbol>();

        if (list != null)
        {
          foreach (KeyValuePair<string, ICompositeAttribute> e in list)
          {
            // The child's name comes from the entry's attribute value, not its key, unlike
            // MddMenu, which uses the key.
            string mddName = e.Value.Value;

            ISymbol child = factory.GetMddSymbol( mddName );
            children.Add( child );
          }
        }

        m_Children = children;
      }

      return m_Children;
    }

    Dictionary<string, string> ISymbol.GetEnumeratedChildren()
    {
      throw new NotImplementedException();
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
      throw new NotImplementedException();
    }

    #endregion ISymbol implementation
  }
}
