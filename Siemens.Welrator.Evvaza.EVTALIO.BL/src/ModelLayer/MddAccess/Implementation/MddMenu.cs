/*
 * Presents a named menu of a config object and lists what sits under it. GetMenus and GetSymbols
 * ask the menu accessor for the menu's parameters on every call, without caching, and treat each
 * entry's key as the child's name. GetMenus keeps only children that SymbolTypeProvider classifies
 * as MENU and wraps them through the factory. GetSymbols passes every child to the factory and
 * keeps the non-null results. Label and Access are also fetched from the accessor on each read.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Helper;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
  internal class MddMenu : IMddMenu
  {
    private readonly IConfigObject m_ConfigObject;
    private readonly string m_MenuName;
    private readonly IMddMenuAccessor m_MenuAccessor;
    private readonly IMddVariableAccessor m_MddVariableAccessor;

    public MddMenu( IConfigObject configObject, string menuName, IMddVariableAccessor mddVariableAccessor,
      IMddMenuAccessor mddMenuAccessor)
    {
      m_MenuName = menuName;
      m_ConfigObject = configObject;
      m_MenuAccessor = mddMenuAccessor;
      m_MddVariableAccessor = mddVariableAccessor;
    }

    string IMddMenu.Name
    {
      get { return m_MenuName; }
    }

    string IMddMenu.Label
    {
      get { return m_MenuAccessor.GetLabel( m_ConfigObject, m_MenuName ); }
    }

    string IMddMenu.Access
    {
      get { return m_MenuAccessor.GetAccess( m_ConfigObject, m_MenuName ); }
    }

    SymbolType IMddMenu.SymbolType
    {
      get { return SymbolType.MENU; }
      set { throw new System.NotImplementedException(); }
    }

    IList<IMddMenu> IMddMenu.GetMenus()
    {
      var menuChildren = m_MenuAccessor.GetMenuParameters( m_ConfigObject, m_MenuName ) as
        Dictionary<string, ICompositeAttribute>;

      // Null, not an empty list, signals that the accessor gave no dictionary; a dictionary with
      // no menu children yields an empty list instead.
      if (menuChildren == null)
        return null;

      IMddAccessFactory factory = new MddAccessFactory( m_ConfigObject );
      var provider = new SymbolTypeProvider( m_MddVariableAccessor );

      IList<IMddMenu> menus = new List<IMddMenu>();

      foreach (var child in menuChildren)
      {
        string mddName = child.Key;

        // Children of any other type are skipped here; GetSymbols does not apply this filter.
        if (provider.GetSymbolType( m_ConfigObject, mddName ) == SymbolType.MENU)
        {
          IMddMenu menu = factory.GetMddMenu( mddName );
          menus.Add( menu );
        }
      }

      return menus;
    }

    IList<ISymbol> IMddMenu.GetSymbols()
    {
      var menuChildren = m_MenuAccessor.GetMenuParameters( m_ConfigObject, m_MenuName ) as
        Dictionary<string, ICompositeAttribute>;

      // As in GetMenus, a missing dictionary gives null, while a dictionary whose entries all fail
      // to resolve gives an empty list.
      if (menuChildren == null)
        return null;

      IMddAccessFactory factory = new MddAccessFactory( m_ConfigObject );

      IList<ISymbol> menus = new List<ISymbol>();

      foreach (var child in menuChildren)
      {
        string mddName = child.Key;

        ISymbol symbol = factory.GetMddSymbol( mddName );
        
        // Names for which the factory returns null are left out, so the result can be shorter than
        // the parameter list.
        if(symbol != null)
          menus.Add( symbol );
      }

      return menus;
    }
  }
}
