/*
 * Models a BICO connector output; it adds nothing to MddBico except reporting its symbol type as
 * OUTPUT_co, the type MddBicoInputCi requires of connectable candidates.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
    internal class MddBicoOutputCo : MddBico
    {
        internal MddBicoOutputCo(IConfigObject configObject, string bicoName, IMddVariableAccessor mddVariableAccessor)
            : base(configObject, bicoName, mddVariableAccessor)
        {
        }

        internal override SymbolType GetSymbolType() => SymbolType.OUTPUT_co;
    }
}
