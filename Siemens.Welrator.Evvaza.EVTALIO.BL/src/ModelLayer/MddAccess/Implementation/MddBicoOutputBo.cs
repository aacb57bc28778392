/*
 * Models a BICO binector output whose symbol name may carry a bracketed bit mask, as in "name[8]".
 * The base class receives only the part before the bracket, and Address is offset by the bit
 * position derived from the mask.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
    internal class MddBicoOutputBo : MddBico
    {
        private long m_Bit;
        internal string SymbolName;

        internal MddBicoOutputBo
            (IConfigObject configObject,
            string symbolName,
            IMddVariableAccessor mddVariableAccessor)
            : base(configObject, GetFormattedSymbolName(symbolName), mddVariableAccessor)
        {
            SymbolName = symbolName;
            m_Bit = -1;
        }

        internal override SymbolType GetSymbolType() => SymbolType.OUTPUT_bo;

        public override long Bit
        {
            get
            {
                if (m_Bit != -1)
                {
                    return m_Bit;
                }
                // Bit is the index of the lowest set bit in the decimal value inside the brackets:
                // "name[8]" gives 3, so Address is the base address plus 3. No brackets, or a
                // value of 0, gives 0. The result is cached, with -1 meaning not yet computed.
                var brackets = SymbolName.Split('[', ']');
                int data = 0;
                if (brackets.Length > 1)
                {
                    var convertedValue = System.Convert.ToInt64(brackets[1]);
                    for (long n = 1; convertedValue != 0 && (convertedValue & n) == 0; n <<= 1)
                    {
                        data++;
                        if (data < 0)
                            break;
                    }
                    m_Bit = data;
                }
                m_Bit = data;
                return m_Bit;
            }
        }

        public override long Address => base.Address + Bit;

        private static string GetFormattedSymbolName(string symbolName) => symbolName.Split('[', ']')[0];
    }
}
