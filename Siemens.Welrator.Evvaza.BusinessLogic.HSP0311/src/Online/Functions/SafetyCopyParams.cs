/*
 * Supplies only the parameter, the value and the wait flag; the base action's Execute writes to
 * the servo's parameter 9700, then polls it every 500 ms for up to 60000 ms.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Copies the safety parameters: p9700 = D0 hex; back to 0 when copied.
    /// </summary>
    internal class SafetyCopyParams : LongTimeAction
    {
        internal SafetyCopyParams(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
            : base(reader, writer, workingContext, symbols, caption, coreText)
        {
        }

        protected override ushort ParameterNumber { get { return 9700; } }

        /// <summary>
        /// Symbol.ConvertTo turns this int into the parameter's data type before the write.
        /// </summary>
        protected override object CommandValue { get { return 208; } }

        /// <summary>
        /// With true, SUCCESS comes only when a read returns 0; a refused read gives ERROR at once,
        /// and 120 reads without 0 give FAILED.
        /// </summary>
        protected override bool WaitForReset { get { return true; } }
    }
}
