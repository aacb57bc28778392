using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding
{
    /// <summary>
    /// Connects one property adapter to one binding target; Unbind releases that link.
    /// </summary>
    internal interface IDataBinder
    {
        /// <summary>
        /// Get the current <see cref="IPropertyAdapter">IPropertyAdapter</see> data source.
        /// </summary>
        IPropertyAdapter DataSource { get; }
        /// <summary>
        /// Get the current <see cref="IBindingTarget"/> object.
        /// </summary>
        IBindingTarget Target { get; }
        /// <summary>
        /// Bind the data source <see cref="IPropertyAdapter">IPropertyAdapter</see> with the data container
        /// <see cref="IBindingTarget"/>. The content of the <see cref="IPropertyAdapter">IPropertyAdapter</see>
        /// will be showed in the <see cref="IBindingTarget"/>.
        /// </summary>
        /// <param name="target">Target data container.</param>
        /// <param name="dataSource">IPropertyAdapter which is the data source to bind.</param>
        void Bind(IBindingTarget target, IPropertyAdapter dataSource);
        /// <summary>
        /// Undo the binding. All resources will be cleaned up.
        /// </summary>
        void Unbind();
    }
}
