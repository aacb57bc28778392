using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base
{
    /// <summary>
    /// Class NestedVariableVariantBase.
    /// </summary>
    /// <seealso cref="VariableVariantBase" />
    /// <seealso cref="INestedVariant" />
    internal abstract class NestedVariableVariantBase : VariableVariantBase, INestedVariant
    {
        #region Constants and Fields

        /// <summary>
        /// The children
        /// </summary>
        protected IList<IDomainVariant> m_Children;

        #endregion Constants and Fields

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="NestedVariableVariantBase" /> class.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="variantFactory">The variant factory.</param>
        protected NestedVariableVariantBase(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory)
            : base(symbol, parent, variantFactory)
        {
        }

        #endregion Construction and Destruction

        #region Properties

        /// <summary>
        /// Gets the <see cref="IDomainVariant" /> at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>IDomainVariant.</returns>
        public IDomainVariant this[int index] => this.Children[index];

        /// <summary>
        /// Gets a list of variable children.
        /// </summary>
        public IList<IDomainVariant> Children
        {
            get
            {
                // Children are built lazily by the derived class and cached until Clear.
                return m_Children ?? (m_Children = GetChildren());
            }

            set
            {
                m_Children = value;
            }
        }

        /// <summary>
        /// Gets a list of variable nested children count.
        /// </summary>
        public int ChildCount
        {
            get
            {
                int count = 0;
                // GetChildren may return null in a derived class, which counts as zero children.
                if (this.Children == null)
                {
                    return count;
                }

                // ChildCount only counts valid children, so it can be smaller than Children.Count
                // and must not be used as an upper index bound for the indexer.
                foreach (var child in this.Children)
                {
                    if (child.IsValid)
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        #endregion Properties

        #region Public Methods and Operators

        /// <summary>
        /// Clear.
        /// </summary>
        public void Clear()
        {
            // The list is emptied before the reference is dropped, so shared references to it also
            // see it empty.
            m_Children?.Clear();
            m_Children = null;
        }

        #endregion Public Methods and Operators

        #region Methods

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <returns>IList{IDomainVariant}.</returns>
        protected abstract IList<IDomainVariant> GetChildren();

        #endregion Methods
    }
}
