/*
 * Produces the Label column text, trimming a variant's label differently depending on whether its
 * parent is an array root or a bit-enumerated variant.
 */
using System;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    internal class LabelPropertyAdapter : PropertyAdapterBase
    {
        public LabelPropertyAdapter(IPropertyContainer owner)
            : base(owner)
        {
        }

        public override object GetValue(IDomainVariant domainVariant)
        {
            if (domainVariant is IMenuVariant)
                return string.Empty;

            // Any variant that is not a menu variant must be an IVariableVariant here, or the cast
            // throws.
            var label = TrimFirstArrayIndex(((IVariableVariant)domainVariant).ParameterNumber, domainVariant.Label);

            // Array elements keep only the trimmed text after the last comma, so "a, b, c" becomes
            // "c"; with no comma LastIndexOf gives -1 and the whole label is kept.
            if (domainVariant.Parent is IArrayRootVariant)
                return label.Substring(label.LastIndexOf(',') + 1).Trim();

            // Bit entries drop everything from the first '[' on, so "Flag [3]" becomes "Flag".
            if (domainVariant.Parent is IBitEnumeratedVariant)
                label = label.Split('[')[0].Trim();

            return label;
        }

        public override string PropertyName
        {
            get { return "Label"; }
        }
    }
}
