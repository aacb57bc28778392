using Siemens.Automation.Basics.DataBinding;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BicoHandling
{
    /// <summary>
    /// <see cref="IAutoCompleteSolution"/>-Klass for <see cref="AutoCompleteTextbox"/> class.
    /// </summary>
    internal class BicoAutoCompleteSolution : IAutoCompleteSolution, IPropertyContainer
    {
        #region Member variables

        /// <summary>
        /// The entered filter text pattern in the AutocompleteTextbox
        /// This class represent only possible bicosource not the typed text so this
        /// member variable always stores empty string.
        /// </summary>
        private readonly string m_Solution;

        /// <summary>
        /// Represents the data for an value adapter for the currently entered text in the AutoCompleteTextbox in order to bind to the UI.
        /// </summary>
        private readonly IPropertyAdapter m_BicoPropertyAdapter;

        /// <summary>
        /// Represents the associated properties.
        /// </summary>
        private readonly List<string> m_Properties;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BicoAutoCompleteSolution"/> class.
        /// </summary>
        /// <param name="name">Metadata object containing a possible bicosource</param>
        public BicoAutoCompleteSolution(string name)
        {
            m_Solution = name;
            // The adapter is named and valued after the suggestion, so its single property shows
            // the source text.
            m_BicoPropertyAdapter = new BicoAutoCompletePropertyAdapter(m_Solution) { PropertyValue = m_Solution };
            // One property, named after the suggestion, matching the adapter returned by the
            // indexer.
            m_Properties = new List<string> { m_Solution };
        }
        #endregion

        #region Methods


        /// <summary>
        /// Nothing in the shown code calls this, so ObjectChanged is raised only by derived
        /// classes.
        /// </summary>
        protected void OnObjectChanged(EventArgs args)
        {
            ObjectChanged?.Invoke(this, args);
        }
        #region Members of IAutoCompleteSolution

        /// <summary>
        /// Gets the display data.
        /// </summary>
        /// <value>
        /// The display data.
        /// </value>
        public IPropertyContainer DisplayData => this;
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this instance is intermediate.
        /// This solution is not a filter but a true solution so it stores always false.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is intermediate; otherwise, <c>false</c>.
        /// </value>
        public bool IsIntermediate => false;

        /// <summary>
        /// Gets the solution.
        /// </summary>
        /// <value>
        /// The solution.
        /// </value>
        public object Solution => m_Solution;
        #endregion

        #region IPropertyContainer Members

        /// <summary>
        /// Occurs when [object changed].
        /// </summary>
        public event EventHandler ObjectChanged;

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public IList<string> Properties
        {
            get
            {
                return m_Properties;
            }
        }

        /// <summary>
        /// Gets the <see cref="Siemens.Automation.Basics.DataBinding.IPropertyAdapter"/> with the specified name.
        /// The only possible bico source is represented by this strings.
        /// </summary>
        public IPropertyAdapter this[string name]
        {
            get
            {
                // Any name returns the same adapter, since a suggestion has only one property.
                return m_BicoPropertyAdapter;
            }
        }
        #endregion
    }
}
