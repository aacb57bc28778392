using System;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.FindReplace;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridExtensions;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.FindReplaceTaskCard
{
    /// <summary>
    /// Class to find string in cell value.
    /// </summary>
    internal class GridTextFinder
    {
        private bool m_SearchStarted;
        private readonly IPropertyAdapter m_SearchedAdapter;

        private readonly GridOperationHandler m_GridOperation;

        private int m_NextStartIndex;

        /// <summary>
        /// Creates new instance of the finder to searching the given cell.
        /// </summary>
        /// <param name="cellAdapter">The cell to search.</param>
        /// <param name="gridOperation">Grid operations to use.</param>
        public GridTextFinder(IPropertyAdapter cellAdapter, GridOperationHandler gridOperation)
        {
            m_SearchedAdapter = cellAdapter;
            m_GridOperation = gridOperation;
        }

        /// <summary>
        /// Get a value which indicate if search end or not.
        /// </summary>
        public bool IsSearchEnded { get; set; }

        /// <summary>
        /// Search the cell value with the input options.
        /// </summary>
        /// <param name="textToFind">The text to find.</param>
        /// <param name="wholeWordsOnly">Find match whole words only.</param>
        /// <param name="matchCase">Match case.</param>
        /// <param name="direction">The direction of the search. When direction is up iteration is top-down.
        /// When direction is down iteration is is down-top. When direction is up iterator goes through the visible columns too.</param>
        /// <returns>Return the search result or null, if not match was found.</returns>
        public FindResult Find(string textToFind, bool wholeWordsOnly, bool matchCase, SearchDirection direction)
        {
            string propertyValueString = ConvertPropertyValue();
            if (propertyValueString == null)
            {
                return null;
            }

            if (!m_SearchStarted)
            {
                // The first call starts at the beginning of the value going down, or at its last
                // character going up; later calls go on from the position after the last match.
                m_NextStartIndex = direction == SearchDirection.Down ? 0 : propertyValueString.Length - 1;
                m_SearchStarted = true;
            }

            // When we search from the last found item, we must increment or decrement the start index to
            // search the next occurrence.
            var comparisonType = StringComparison.CurrentCultureIgnoreCase;

            if (matchCase)
            {
                comparisonType = StringComparison.CurrentCulture;
            }

            try
            {
                // An empty value going up gives a start of -1, which throws; the catch treats that
                // as no match.
                m_NextStartIndex = direction == SearchDirection.Down
                    ? propertyValueString.IndexOf(textToFind, m_NextStartIndex, comparisonType)
                    : propertyValueString.LastIndexOf(textToFind, m_NextStartIndex, comparisonType);
            }
            catch (ArgumentOutOfRangeException)
            {
                m_NextStartIndex = 0;
                return null;
            }

            if (m_NextStartIndex > -1)
            {
                int delta = direction == SearchDirection.Up ? -1 : 1;
                if (wholeWordsOnly)
                {
                    int searchTermIndex = textToFind.Length + m_NextStartIndex;

                    // A whole word needs whitespace or the edge of the value on both sides; for
                    // example, "ab" in "ab c" matches at 0, but not in "abc".
                    if (m_NextStartIndex - 1 < 0 || char.IsWhiteSpace(propertyValueString[m_NextStartIndex - 1]))
                    {
                        if (searchTermIndex >= propertyValueString.Length || char.IsWhiteSpace(propertyValueString[searchTermIndex]))
                        {
                            var result = new FindResult(m_GridOperation, m_SearchedAdapter, m_NextStartIndex, textToFind.Length);
                            // Moving one step past the match start, instead of past the whole
                            // match, lets overlapping hits be found; "aa" in "aaa" going down
                            // gives 0 and then 1.
                            m_NextStartIndex += delta;
                            return result;
                        }
                    }

                    // If a hit in a cell is not a whole word, the search goes on with the rest of the cell.
                    m_NextStartIndex += delta;
                    FindResult nextResult = Find(textToFind, wholeWordsOnly, matchCase, direction);
                    if (nextResult == null)
                    {
                        IsSearchEnded = true;
                    }

                    return nextResult;
                }
                else
                {
                    var result = new FindResult(m_GridOperation, m_SearchedAdapter, m_NextStartIndex, textToFind.Length);
                    m_NextStartIndex += delta;
                    return result;
                }
            }

            m_NextStartIndex = 0;
            IsSearchEnded = true;
            return null;
        }

        private string ConvertPropertyValue()
        {
            string convertedValueString = null;
            var value = m_SearchedAdapter.PropertyValue;

            // Converts the property value using the converter associated with the property descriptor
            // This conversion takes localizations into account, e.g. the decimal separator.
            if (m_SearchedAdapter.TypeConverter != null && value != null)
            {
                ITypeDescriptorContext context = new PETypeDescriptorContext(m_SearchedAdapter.PropertyOwner as IPropertyContainer, m_SearchedAdapter);

                if (m_SearchedAdapter.TypeConverter.CanConvertTo(context, typeof(string)))
                {
                    convertedValueString = m_SearchedAdapter.TypeConverter.ConvertTo(context, CultureInfo.CurrentCulture, value, typeof(string)) as string;
                }
            }

            // Bool values with no string converter give null and are never searched.
            if (convertedValueString == null && value != null && !(value is bool))
            {
                convertedValueString = value.ToString();
            }

            return convertedValueString;
        }
    }
}
