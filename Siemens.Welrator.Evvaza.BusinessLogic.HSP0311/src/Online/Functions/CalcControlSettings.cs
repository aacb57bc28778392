/*
 * Supplies only the parameter, the value and the wait flag that the base action's Execute uses;
 * the write, the polling, the progress and the reporting through ActionFinished all happen there.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Calculates the motor and control parameters: p340 = 1; back to 0 when calculated.
    /// </summary>
    internal class CalcControlSettings : LongTimeAction
    {
        internal CalcControlSettings(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
            : base(reader, writer, workingContext, symbols, caption, coreText)
        {
        }

        protected override ushort ParameterNumber { get { return 340; } }

        protected override object CommandValue { get { return 1; } }

        /// <summary>
        /// With true, Execute reads the parameter every 500 ms and ends with FAILED if it has not
        /// read 0 within 120 reads (60000 / 500).
        /// </summary>
        protected override bool WaitForReset { get { return true; } }
    }
}
