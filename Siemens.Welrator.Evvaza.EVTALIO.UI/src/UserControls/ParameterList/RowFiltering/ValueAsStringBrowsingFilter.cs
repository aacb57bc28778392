/*
 * Browsing filter that keeps a grid row when the string value of the row's cell in the filter
 * column contains one of the filter entries, ignoring case. The filter text is read from the
 * filter-row adapter once, at construction, and lower-cased. For DataTypeSetFilterRowAdapter only
 * the first space-separated word is used; otherwise the text is split on semicolons into
 * alternatives. Matching runs in memory through MatchesFilter, because the expression tree asks
 * the generator to call it.
 */
using System;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering.FilterRowAdapters;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering;

internal class ValueAsStringBrowsingFilter : GenericFilter
{
    private readonly string m_FilterString;

    private readonly IPropertyAdapter m_FilterPropertyAdapter;

    private readonly string m_NoFilterText;

    private readonly IBrowsableProvider m_BrowsableProvider;

    private readonly string[] m_FilterEntries;

    public ValueAsStringBrowsingFilter(IPropertyAdapter filterPropertyAdapter, MultiLanguageString noFilterText, IBrowsableProvider browsableProvider)
    {
        m_FilterPropertyAdapter = filterPropertyAdapter;
        m_NoFilterText = noFilterText.ToString().ToLower(CultureInfo.InvariantCulture);
        // The adapter value is cast to MultiLanguageString, so a non-null value of any other type
        // throws InvalidCastException here.
        m_FilterString = ((MultiLanguageString)m_FilterPropertyAdapter.PropertyValue)?.ToString().ToLower(CultureInfo.InvariantCulture);
        if (filterPropertyAdapter is DataTypeSetFilterRowAdapter)
        {
            // Example: a filter value of a b keeps only a as the single entry.
            m_FilterEntries = new string[1] { m_FilterString?.Split(' ')[0] };
        }
        else
        {
            // Example: a;;b yields the entries a and b, since empty pieces are dropped.
            m_FilterEntries = m_FilterString?.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
        m_BrowsableProvider = browsableProvider;
    }

    protected override bool MatchesFilter(IBrowsable browsable)
    {
        if (browsable == null)
        {
            throw new ArgumentNullException("browsable");
        }
        // Every row matches while the filter holds the no-filter text or is empty.
        if (m_NoFilterText.Equals(m_FilterString) || string.IsNullOrEmpty(m_FilterString) || m_FilterEntries == null)
        {
            return true;
        }
        IPropertyContainer propertyContainer = browsable as IPropertyContainer;
        if (propertyContainer == null)
        {
            return false;
        }
        // Looks up the row's own cell adapter under the filter column's name; for
        // PropertyContainerBase rows this creates the adapter if it is missing.
        IPropertyAdapter propertyAdapter = propertyContainer[m_FilterPropertyAdapter.PropertyName];
        if (propertyAdapter == null)
        {
            return false;
        }
        return DoesMatch(propertyAdapter);
    }

    protected override object GetExpressionTree(IExpressionTreeGenerator treeGenerator)
    {
        if (treeGenerator == null)
        {
            throw new ArgumentNullException("treeGenerator");
        }
        return treeGenerator.MustCallMatchesFilter(this);
    }

    /// <summary>
    /// The clone rereads the filter value from the same adapter, so it reflects the current filter
    /// text; the no-filter text passed on is already lower-cased.
    /// </summary>
    protected override IBrowsingFilter Clone()
    {
        return new ValueAsStringBrowsingFilter(m_FilterPropertyAdapter, (MultiLanguageString)m_NoFilterText, m_BrowsableProvider);
    }

    /// <summary>
    /// Example: a cell value of Motor Speed with outer spaces becomes motor speed, and the entry
    /// spe matches. Empty or null cell values never match, and entries are trimmed of spaces before
    /// comparison.
    /// </summary>
    private bool DoesMatch(IPropertyAdapter adapter)
    {
        string text = adapter.PropertyValue?.ToString().Trim(' ').ToLower(CultureInfo.InvariantCulture);
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        string[] filterEntries = m_FilterEntries;
        foreach (string text2 in filterEntries)
        {
            string text3 = text2.Trim(' ').ToLower(CultureInfo.InvariantCulture);
            if (text3.Length <= text.Length && text.Contains(text3))
            {
                return true;
            }
        }
        return false;
    }
}
