/*
 * Supplies only the parameter and value for the base action's Execute, which writes 0 once to the
 * servo's parameter 952 and reports the outcome through ActionFinished.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Clears the fault buffer: the fault case counter p952 = 0.
    /// </summary>
    internal class ClearAlarmHistory : LongTimeAction
    {
        internal ClearAlarmHistory(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
            : base(reader, writer, workingContext, symbols, caption, coreText)
        {
        }

        protected override ushort ParameterNumber { get { return 952; } }

        /// <summary>
        /// WaitForReset stays false, so an accepted write gives SUCCESS at once, with no read-back.
        /// </summary>
        protected override object CommandValue { get { return 0; } }
    }
}
