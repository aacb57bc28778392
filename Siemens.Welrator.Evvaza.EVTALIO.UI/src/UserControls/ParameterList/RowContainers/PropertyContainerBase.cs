/*
 * Serves as the base row container for the parameter grid, mapping eight fixed column names to
 * cell adapters. Each adapter is created on first access and cached per name. For rows whose
 * domain variant is an array root, the Number, Label and Value adapters are wrapped in array-root
 * decorators before caching. Derived containers refresh cached adapters through RefreshAllAdapters
 * or named ones through RefreshAdapters, and raise ObjectChanged through NotifyContainerChanged.
 * The browsing members report no type, no links and no related objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters.AdapterDecorators;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowContainers;

internal class PropertyContainerBase : IPropertyContainer, IBrowsable
{
    /// <summary>
    /// Cache keyed by column name and filled only by GetAdapter, so each adapter is created once
    /// per container.
    /// </summary>
    private readonly Dictionary<string, IPropertyAdapter> m_CellAdapters = new Dictionary<string, IPropertyAdapter>();

    /// <summary>
    /// Shared by all instances; its order is the column list exposed through Properties.
    /// </summary>
    private static readonly List<string> s_Properties;

    public IPropertyAdapter this[string name] => GetAdapter(name);

    public IList<string> Properties => s_Properties;

    public event EventHandler ObjectChanged;

    static PropertyContainerBase()
    {
        s_Properties = new List<string> { "Number", "Label", "Value", "Unit", "DataSetType", "AccessLevel", "Minimum", "Maximum" };
    }

    public bool IsLink => false;

    public bool IsDeleted => false;

    public IBrowsableTypeInfo GetBrowsableType()
    {
        return null;
    }

    public bool SupportsMultiRelationQuery => false;

    public IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
    {
        return null;
    }

    /// <summary>
    /// On a miss the adapter is built, decorated and cached; an unknown name throws in
    /// GetAdapterByColumnName before anything is cached.
    /// </summary>
    private IPropertyAdapter GetAdapter(string name)
    {
        if (m_CellAdapters.TryGetValue(name, out var value))
        {
            return value;
        }
        value = GetAdapterByColumnName(name);
        value = GetDecoratedAdapter(value);
        m_CellAdapters.Add(name, value);
        return value;
    }

    private IPropertyAdapter GetAdapterByColumnName(string name)
    {
        IPropertyAdapter result = name switch
        {
            "Number" => new ParameterNumberPropertyAdapter(this),
            "Label" => new LabelPropertyAdapter(this),
            "Value" => new ValuePropertyAdapter(this),
            "Unit" => new UnitPropertyAdapter(this),
            "DataSetType" => new DataSetTypePropertyAdapter(this),
            "AccessLevel" => new AccessLevelPropertyAdapter(this),
            "Minimum" => new MinimumPropertyAdapter(this),
            "Maximum" => new MaximumPropertyAdapter(this),
            _ => throw new InvalidOperationException("No adapters with name " + name),
        };
        return result;
    }

    /// <summary>
    /// Casts this to IDomainVariantContainer, so a container reaching this point must implement
    /// that interface or the cast throws InvalidCastException. Decoration is decided when the
    /// adapter is first created and then stays with the cached instance.
    /// </summary>
    private IPropertyAdapter GetDecoratedAdapter(IPropertyAdapter adapter)
    {
        if (!(((IDomainVariantContainer)this).DomainVariant is IArrayRootVariant))
        {
            return adapter;
        }
        return adapter.PropertyName switch
        {
            "Number" => new ArrayRootParameterNumberAdapterDecorator(adapter), 
            "Label" => new ArrayRootLabelAdapterDecorator(adapter), 
            "Value" => new ArrayRootValueAdapterDecorator(adapter), 
            _ => adapter, 
        };
    }

    protected virtual void NotifyContainerChanged(PropertyAdapterUpdateEventArgs args)
    {
        this.ObjectChanged?.Invoke(this, args);
    }

    /// <summary>
    /// Touches only adapters already created: columns never requested are skipped, and adapters
    /// that are not IDomainVariantPropertyAdapter are ignored.
    /// </summary>
    protected void RefreshAllAdapters(PropertyAdapterUpdateEventArgs args)
    {
        foreach (KeyValuePair<string, IPropertyAdapter> cellAdapter in m_CellAdapters)
        {
            (cellAdapter.Value as IDomainVariantPropertyAdapter)?.Update(args);
        }
    }

    /// <summary>
    /// Unlike RefreshAllAdapters, this creates and caches any missing adapter for the named columns
    /// before updating it.
    /// </summary>
    protected void RefreshAdapters(string[] columnNames, PropertyAdapterUpdateEventArgs args)
    {
        foreach (string name in columnNames)
        {
            (GetAdapter(name) as IDomainVariantPropertyAdapter)?.Update(args);
        }
    }
}
