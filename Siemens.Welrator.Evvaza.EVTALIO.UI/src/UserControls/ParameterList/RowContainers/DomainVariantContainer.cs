/*
 * Wraps one domain variant as a grid row container. It picks which variant the row shows and
 * derives the read-only, locked and hierarchy flags from the variant's runtime type. It pushes
 * refreshes into the cell adapters cached by PropertyContainerBase: expanding or collapsing the
 * row refreshes every cached adapter, while Update refreshes only the Value and Unit columns.
 * SubscribeForChange and UnsubscribeForChange register the row with the grid sync service's
 * BrowsableChanges, guarded by the in-view flag so the row holds at most one registration at a
 * time.
 */
using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowContainers;

internal class DomainVariantContainer : PropertyContainerBase, IDomainVariantContainer, IPropertyContainer, IBrowsable
{
    /// <summary>
    /// Resolved once in the constructor from the service provider and used only by GetDataSetName.
    /// </summary>
    private readonly IDataSetInfoProvider m_DataSetInfoProvider;

    private bool m_IsExpanded;

    /// <summary>
    /// True while the row is registered with BrowsableChanges, so repeated subscribe or unsubscribe
    /// calls do nothing.
    /// </summary>
    private bool m_IsInView;

    public DomainVariantContainer(IDomainVariant domainVariant, IGenericServiceProvider serviceProvider)
    {
        DomainVariant = domainVariant;
        ServiceProvider = serviceProvider;
        m_DataSetInfoProvider = ServiceProvider.GetService<IDataSetInfoProvider>();
    }

    protected IGenericServiceProvider ServiceProvider { get; }

    public IDomainVariant DomainVariant { get; }

    /// <summary>
    /// For an array root, a collapsed row always shows element 0, and an expanded row shows element
    /// 0 only when the array has exactly one child, otherwise the root itself. Example: a collapsed
    /// array of 4 returns element 0, while the same array expanded returns the root. Non-array
    /// variants are returned as they are.
    /// </summary>
    public IDomainVariant ActiveVariant
    {
        get
        {
            if (IsExpanded)
            {
                if (DomainVariant is IArrayRootVariant arrayRootVariant)
                {
                    if (arrayRootVariant.ChildCount != 1)
                    {
                        return arrayRootVariant;
                    }
                    return arrayRootVariant[0];
                }
            }
            else if (DomainVariant is IArrayRootVariant arrayRootVariant2)
            {
                return arrayRootVariant2[0];
            }
            return DomainVariant;
        }
    }

    public bool IsReadOnly
    {
        get
        {
            // Menu variants are read-only here even though IsAlwaysReadOnly reports false for
            // them.
            if (DomainVariant is IMenuVariant)
            {
                return true;
            }
            return IsAlwaysReadOnly || DomainVariant.IsReadOnly;
        }
    }

    /// <summary>
    /// True when the variant name reports IsRParameter, except for menu variants, which always give
    /// false.
    /// </summary>
    public bool IsAlwaysReadOnly
    {
        get
        {
            if (DomainVariant is IMenuVariant)
            {
                return false;
            }
            return DomainVariant.VariantName.IsRParameter;
        }
    }

    /// <summary>
    /// Locked means read-only by the variant's own flag rather than by a fixed rule, so rows that
    /// are always read-only, menu rows and expanded array roots are never locked.
    /// </summary>
    public bool IsLocked
    {
        get
        {
            if (IsAlwaysReadOnly || DomainVariant is IMenuVariant)
            {
                return false;
            }
            if (DomainVariant is IArrayRootVariant && IsExpanded)
            {
                return false;
            }
            return DomainVariant.IsReadOnly;
        }
    }

    /// <summary>
    /// Example: an array root with 3 children has a hierarchy, while one with a single child has
    /// one only if that child is bit-enumerated. Enumerated variants never have one, and any other
    /// non-nested variant has none.
    /// </summary>
    public bool HasHierarchy
    {
        get
        {
            if (DomainVariant is IEnumeratedVariant)
            {
                return false;
            }
            if (DomainVariant is IArrayRootVariant arrayRootVariant)
            {
                return arrayRootVariant.ChildCount != 1 || arrayRootVariant[0] is IBitEnumeratedVariant;
            }
            if (!(DomainVariant is INestedVariant nestedVariant))
            {
                return false;
            }
            return nestedVariant.ChildCount > 0;
        }
    }

    public bool IsExpanded
    {
        get
        {
            return m_IsExpanded;
        }
        set
        {
            m_IsExpanded = value;
            // Filters are revalidated as well, since ActiveVariant and IsLocked change with the
            // expanded state.
            RefreshAllAdapters(new PropertyAdapterUpdateEventArgs(refreshUI: true, reValidateFilters: true));
        }
    }

    /// <summary>
    /// Returns an empty string for anything that is not a variable variant.
    /// </summary>
    public string GetDataSetName()
    {
        if (DomainVariant is IVariableVariant variableVariant)
        {
            return m_DataSetInfoProvider.GetDataSetName(variableVariant.VariantName.Number);
        }
        return string.Empty;
    }

    public void SubscribeForChange()
    {
        if (!m_IsInView)
        {
            m_IsInView = true;
            ServiceProvider.GetService<IGridVariantSyncService>().BrowsableChanges.Subscribe(this);
        }
    }

    public void UnsubscribeForChange()
    {
        if (m_IsInView)
        {
            m_IsInView = false;
            ServiceProvider.GetService<IGridVariantSyncService>().BrowsableChanges.Unsubscribe(this);
        }
    }

    /// <summary>
    /// Refreshes only the Value and Unit cells without revalidating filters; RefreshAdapters
    /// creates and caches those adapters if they are not cached yet.
    /// </summary>
    public void Update()
    {
        PropertyAdapterUpdateEventArgs args = new PropertyAdapterUpdateEventArgs((PropertyChangedReason)ushort.MaxValue, refreshUI: true, reValidateFilters: false);
        string[] columnNames = new string[2] { "Value", "Unit" };
        RefreshAdapters(columnNames, args);
    }
}
