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
            // A null value keeps the given type, so a missing value still carries its type.
            this.m_Type = type;
            if (value != null)
            {
                this.m_Value = value;
            }
        }

        /// <inheritdoc/>
        public DoParameterType Type => this.m_Type;

        /// <inheritdoc/>
        public object Value => this.m_Value;
    }
}
