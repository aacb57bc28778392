using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.UserControls.GRID.GridSupport
{
    /// <summary>
    /// The BrowsableProvider links the browsable objects (which contain the data) with the grid.
    /// </summary>
    internal class GridBrowsableProvider : IBrowsableProvider
    {
        /// <summary>
        /// The grid shows one flat level of rows, so the tree queries below always answer with
        /// nothing.
        /// </summary>
        public IBrowsingSorter Sorter { get; set; }

        public IBrowsingFilter Filter { get; set; }

        /// <summary>
        /// Gets the children based on the given browsable parent element.
        /// </summary>
        public IBrowsableCollection GetChildren(IBrowsable parent)
        {
            //NOTE: As there is only one browsable object we don't have any children.
            return null;
        }

        /// <summary>
        /// Gets the parent based on the given browsable child element.
        /// </summary>
        public IBrowsable GetParent(IBrowsable child)
        {
            //NOTE: As there is only one browsable object we don't need a parent
            return null;
        }

        /// <summary>
        /// Gets the real name of the property. This can be used to differ between the displayname and the original name.
        /// </summary>
        public string GetRealPropertyName(IBrowsable browsable, string propertyName)
        {
            // Display names and property names are the same here.
            return propertyName;
        }

        public bool HasChildren(IBrowsable parent)
        {
            return false;
        }
    }
}
