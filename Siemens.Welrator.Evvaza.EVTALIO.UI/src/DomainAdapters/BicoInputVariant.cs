/*
 * Adapts a BICO input parameter symbol for the UI: its label is prefixed by input kind, its
 * display value is taken from the output it is connected to, and it lists the outputs it can be
 * connected to. Connected and connectable outputs come from the IMddBico view of the symbol and
 * are wrapped by the variant factory when they are IMddBico symbols, or as constant outputs
 * otherwise.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters.Base;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class BicoInputVariant : VariableVariantBase, IBicoInputVariant
    {
        public BicoInputVariant(ISymbol symbol, IDomainVariant parent, IDomainVariantFactory variantFactory) : base(symbol, parent, variantFactory)
        {
        }

        public override string Label
        {
            get
            {
                // Binary inputs get "BI" and every other symbol type falls into "CI", so the
                // result reads "CI: " followed by the base label.
                string prefix = SymbolType == SymbolType.MddMenuParameterBiInput ? "BI" : "CI";
                string displayText = prefix + ": " + base.Label;

                return displayText;
            }
        }

        public override string GetDisplayValue(object deviceValue = null)
        {
            // Display text is delegated to the connected output, so the shown value describes the
            // source rather than this input's own number.
            IVariableVariant connectedBico = GetConnectedBico() as IVariableVariant;
            return connectedBico.GetDisplayValue(deviceValue);
        }

        public override object GetDeviceValue(object displayValue = null)
        {
            return Value;
        }

        public IBicoOutputVariant GetConnectedBico()
        {
            var connectedBico = ((IMddBico)Symbol).GetConnectedBico();

            var mddBico = connectedBico as IMddBico;
            if (mddBico != null)
            {
                return (IBicoOutputVariant)VariantFactory.Create(mddBico, null);
            }

            // A connection that is not an IMddBico is treated as a constant; its ToString must
            // parse as a long, because ConstantBicoOutputVariant converts it with Convert.ToInt64.
            return new ConstantBicoOutputVariant(connectedBico.ToString(), this);
        }

        public IList<IBicoOutputVariant> GetPreferredBicos()
        {
            var list = new List<IBicoOutputVariant>();

            list.Add(new ConstantBicoOutputVariant("0", this));
            list.Add(new ConstantBicoOutputVariant("65536", this));

            return list;
        }

        public IList<IBicoOutputVariant> GetConnectableBicos()
        {
            var connectableBicoSymbols = ((IMddBico)Symbol).GetConnectableBicos();
            // The two constant preferred entries always come first, ahead of any symbol-derived
            // outputs.
            IList<IBicoOutputVariant> bicos = new List<IBicoOutputVariant>(GetPreferredBicos());
            if (connectableBicoSymbols == null)
            {
                return bicos;
            }

            foreach (IMddBico item in connectableBicoSymbols)
            {
                var bico = VariantFactory.Create(item, null);
                bicos.Add((IBicoOutputVariant)bico);
            }

            return bicos;
        }
    }
}
