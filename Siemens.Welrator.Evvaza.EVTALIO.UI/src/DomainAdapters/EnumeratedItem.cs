/*
 * Represents one entry of an enumerated parameter, sharing the parent's symbol and exposing the
 * enumeration key string as its value and the given text as its label.
 */
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class EnumeratedItem : VariableVariantBase
    {
        private readonly string m_IndexValue;

        public EnumeratedItem(string indexValue, string label, IVariableVariant parent)
            : base(parent.Symbol, parent, null)
        {
            m_IndexValue = indexValue;
            Label = label;
        }

        public override object Value
        {
            get
            {
                return m_IndexValue;
            }
        }

        public override string Label { get; }
    }
}
