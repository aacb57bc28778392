namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    using Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces;

    /// <summary>
    /// TO Parameter.
    /// </summary>
    internal class ToDoParameter :
        IDoParameter
    {
        private readonly DoParameterType m_Type;
        private readonly object m_Value;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToDoParameter"/> class.
        /// </summary>
        /// <param name="type">The parameter type.</param>
        /// <param name="value">The parameter value.</param>
        public ToDoParameter(DoParameterType type, object value)
        {
            // On a null value the type is also left at its default, so a missing value cannot
            // carry a type.
            if (value != null)
            {
                this.m_Type = type;
                this.m_Value = value;
            }
        }

        /// <inheritdoc/>
        public DoParameterType Type => this.m_Type;

        /// <inheritdoc/>
        public object Value => this.m_Value;
    }
}
