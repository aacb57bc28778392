using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowContainers;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BrowsableProvider
{
    /// <summary>
    /// Implementation o IBrowsableProvider to provide data to the new grid.
    /// </summary>
    /// <seealso cref="IBrowsableProvider" />
    internal class GridBrowsableProvider : IBrowsableProvider
    {
        #region Private Member Variables
        private readonly IGenericServiceProvider m_ServiceProvider;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GridBrowsableProvider"/> class.
        /// </summary>
        public GridBrowsableProvider(IGenericServiceProvider serviceProvider)
        {
            m_ServiceProvider = serviceProvider;
        }
        #endregion
        #region IBrowsableProvider implementation

        /// <summary>
        /// Gets the actual property name for the browsable and property name.
        /// </summary>
        /// <param name="browsable">The browsable.</param>
        /// <param name="propertyName">Name of the property.</param>
        public string GetRealPropertyName(IBrowsable browsable, string propertyName)
        {
            return propertyName;
        }

        /// <summary>
        /// Get the child browsables for the specified parent.
        /// </summary>
        /// <param name="parent">The parent browsable for which to get the children browsables.</param>
        /// <returns>Returns all the child browsables for the specified parent.</returns>
        public IBrowsableCollection GetChildren(IBrowsable parent)
        {
            var browsableParent = parent as IDomainVariantContainer;
            if(browsableParent == null)
            {
                // Any parent that is not a domain variant container is rejected, not only a null
                // one.
                throw new ArgumentNullException(nameof(parent));
            }
            BrowsableCollection childBrowsableList = new BrowsableCollection();

            //nested variants (array root and structure) can have children
            if(browsableParent.DomainVariant is INestedVariant nestedVariant)
            {
                // A single-element array whose element is a bit enumeration shows that
                // enumeration's members in its place, so its bits can be set directly.
                if(nestedVariant is IArrayRootVariant rootVariant && rootVariant.ChildCount == 1)
                {
                    // Bit enumeration is a special mapping that has only one array index, 
                    //  the corresponding enumerated value is directly a member of the bit enumeration so that the user can set this value.
                    if(rootVariant[0] is IBitEnumeratedVariant bitEnumerated)
                    {
                        nestedVariant = bitEnumerated;
                    }
                }
                //Add members of structure variant.
                foreach(IDomainVariant domainVariant in nestedVariant.Children)
                {
                    // Invalid children are left out of the grid.
                    if(domainVariant.IsValid)
                    {
                        DomainVariantContainer childBrowsable = new DomainVariantContainer(domainVariant, m_ServiceProvider);
                        childBrowsableList.Add(childBrowsable);
                    }
                }
            }
            return childBrowsableList;
        }

        /// <summary>
        /// Determines whether the specified parent has children.
        /// </summary>
        /// <param name="parent">The parent browsable for which you check for children.</param>
        /// <returns>
        /// 	<c>true</c> if the specified parent browsable has children; otherwise, <c>false</c>.
        /// </returns>
        public bool HasChildren(IBrowsable parent)
        {
            IDomainVariantContainer browsableParent = parent as IDomainVariantContainer;
            // Non-container parents and a null parent report no children.
            return browsableParent?.HasHierarchy == true;
        }

        /// <summary>
        /// Gets the parent browsable item for a specified child browsable item.
        /// </summary>
        /// <param name="child">The child browsable.</param>
        /// <returns>Returns the parent browsable for the specified child browsable.</returns>
        public IBrowsable GetParent(IBrowsable child)
        {
            // Parents are never resolved, so upward navigation gets null.
            return null;
        }

        /// <summary>
        /// Gets or sets the browsing sorter. 
        /// </summary>
        public IBrowsingSorter Sorter { get; set; }

        /// <summary>
        /// Gets or sets the browsing filter. 
        /// </summary>
        public IBrowsingFilter Filter { get; set; }
        #endregion
    }
}
