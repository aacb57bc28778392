namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.DataBinding
{
    /// <summary>
    /// Data container which shows the content of a bound data source.
    /// </summary>
    internal interface IBindingTarget
    {
        /// <summary>
        /// Gets the bound data source.
        /// </summary>
        object DataSource { get; }

        /// <summary>
        /// Updates the target from its data source.
        /// </summary>
        void Update();
    }
}
