using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using BL_MDD = Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;

// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    /// <summary>
    /// Class MenuVariant.
    /// </summary>
    /// <seealso cref="DomainVariantBase" />
    /// <seealso cref="IMenuVariant" />
    internal class MenuVariant : DomainVariantBase, IMenuVariant
    {
        /// <summary>
        /// The menu
        /// </summary>
        private readonly BL_MDD.IMddMenu m_Menu;

        /// <summary>
        /// The children
        /// </summary>
        private IList<IDomainVariant> m_Children;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuVariant"/> class.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="variantFactory">The variant factory.</param>
        public MenuVariant(BL_MDD.IMddMenu menu, IDomainVariant parent, IDomainVariantFactory variantFactory)
            : base(parent, variantFactory)
        {
            m_Menu = menu;
            // VariantName throws on a null or empty name, so a menu must carry a non-empty name
            // before it can be wrapped.
            this.VariantName = new VariantName(menu.Name);
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public override SymbolType SymbolType => m_Menu.SymbolType;

        /// <summary>
        /// Gets the parameter name.
        /// </summary>
        /// <value>The name of the parameter.</value>
        public override VariantName VariantName { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public override string Name => m_Menu.Name;

        /// <summary>
        /// Gets the label.
        /// </summary>
        /// <value>The label.</value>
        public override string Label => m_Menu.Label;

        /// <summary>
        /// Gets the help.
        /// </summary>
        /// <value>The help.</value>
        public override string Help => string.Empty;

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public override bool IsReadOnly => true;

        /// <summary>
        /// Gets the additional attributes.
        /// </summary>
        /// <value>The additional attributes.</value>
        public override IAdditionalAttributeVariant AdditionalAttributes => null;

        /// <summary>
        /// Gets the <see cref="IDomainVariant"/> at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>IDomainVariant.</returns>
        public IDomainVariant this[int index] => this.Children[index];

        /// <summary>
        /// Gets a list of variable children.
        /// </summary>
        public IList<IDomainVariant> Children
        {
            // Children are built lazily on first access and cached; Clear drops the cache so the
            // next access rebuilds from the menu model.
            get { return m_Children ?? (m_Children = GetChildren()); }
            set { m_Children = value; }
        }

        /// <summary>
        /// Gets a list of variable nested children count.
        /// </summary>
        public int ChildCount => this.Children.Count;

        /// <summary>
        /// Clear.
        /// </summary>
        public void Clear()
        {
            // The old list is emptied before the reference is dropped, so anyone still holding the
            // list sees it empty as well.
            m_Children?.Clear();
            m_Children = null;
        }

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <returns>IList{IDomainVariant}.</returns>
        protected virtual IList<IDomainVariant> GetChildren()
        {
            // Sub-menus are added first, so they always precede the menu's own symbols in the
            // child list.
            var menus = m_Menu.GetMenus();
            IList<IDomainVariant> children = new List<IDomainVariant>();
            if (menus != null)
            {
                foreach (var l_Menu in menus)
                {
                    var newMenu = this.VariantFactory.Create(l_Menu, this);
                    // A null returned by the factory is still added, so the child list may contain
                    // null entries.
                    children.Add(newMenu);
                }
            }

            var symbols = m_Menu.GetSymbols();
            if (symbols != null)
            {
                // Zero marks "no array group open yet"; an array whose parameter number is zero
                // therefore never gets a root and its elements are dropped.
                var number = 0;
                INestedVariant rootArray = null;
                foreach (var symbol in symbols)
                {
                    var child = this.VariantFactory.Create(symbol, this);
                    var variable = child as IVariableVariant;
                    // Only variables whose name carries an array index are grouped; everything
                    // else keeps its place in the list.
                    if (variable != null && child.VariantName.IsArray)
                    {
                        // Grouping relies on array elements of one parameter arriving
                        // consecutively. For example p100_0, p100_1 share one root, but p100_0,
                        // p200_0, p100_1 yields two separate roots for p100.
                        if (number != variable.VariantName.Number)
                        {
                            number = variable.VariantName.Number;
                            // The root is built from the first element's symbol and gets no
                            // parent, while the element is re-parented to the root; the root's
                            // Parent stays null even though it sits in this menu's list.
                            rootArray = new MenuArrayRoot(symbol, null, this.VariantFactory)
                                            {
                                                Children = new List<IDomainVariant> { child }
                                            };
                            child.Parent = rootArray;
                            children.Add((IDomainVariant)rootArray);
                        }
                        else if (rootArray != null)
                        {
                            rootArray.Children.Add(child);
                            child.Parent = rootArray;
                        }
                    }
                    else
                    {
                        children.Add(child);
                    }
                }
            }

            return children;
        }
    }
}
