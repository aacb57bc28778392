using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base
{
    /// <summary>
    /// Class DomainVariantBase.
    /// </summary>
    /// <seealso cref="IDomainVariant" />
    internal abstract class DomainVariantBase : IDomainVariant
    {
        /// <summary>
        /// The parent is settable later, because array elements are re-parented under an array root
        /// after creation.
        /// </summary>
        protected DomainVariantBase(IDomainVariant parent, IDomainVariantFactory variantFactory)
        {
            this.Parent = parent;
            this.VariantFactory = variantFactory;
        }

        public IDomainVariantFactory VariantFactory { get; }

        #region Construction and Destruction

        #endregion Construction and Destruction

        #region Properties

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public IDomainVariant Parent { get; set; }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public abstract SymbolType SymbolType { get; }

        /// <summary>
        /// Gets the parameter name.
        /// </summary>
        /// <value>The name of the parameter.</value>
        public abstract VariantName VariantName { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the label.
        /// </summary>
        /// <value>The label.</value>
        public abstract string Label { get; }

        /// <summary>
        /// Gets the help.
        /// </summary>
        /// <value>The help.</value>
        public abstract string Help { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public abstract bool IsReadOnly { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public virtual bool IsValid => true;

        /// <summary>
        /// Gets the additional attributes.
        /// </summary>
        /// <value>The additional attributes.</value>
        public abstract IAdditionalAttributeVariant AdditionalAttributes { get; }

        #endregion Properties
    }
}
