/*
 * Bundles the settings a go-to search needs: the grid body to search and select in, the column to
 * select, a case-insensitive regular expression that typed characters must match, and the longest
 * input still looked up.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.GoToFunction
{
    internal class GoToConfiguration
    {
        [SuppressMessage("Major Code Smell", "S3877:Exceptions should not be thrown from unexpected methods", Justification = "False detection.")]
        public GoToConfiguration(IGrid gridBody, string columnIdentifier, string pattern, int maxTextLength)
        {
            GridBody = gridBody;
            ColumnIdentifier = columnIdentifier;
            // The pattern string is compiled here, so an invalid regular expression throws from
            // the constructor.
            Pattern = new Regex(pattern, RegexOptions.IgnoreCase);
            MaxTextLength = maxTextLength;
        }

        public IGrid GridBody { get; }

        public string ColumnIdentifier { get; }

        public Regex Pattern { get; }

        public int MaxTextLength { get; }
    }
}
