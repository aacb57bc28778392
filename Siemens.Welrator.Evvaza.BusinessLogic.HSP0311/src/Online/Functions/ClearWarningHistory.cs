/*
 * Supplies only the parameter and value for the base action's Execute, which writes 0 once to the
 * servo's parameter 2111 and reports the outcome through ActionFinished.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Clears the warning buffer: the warning counter p2111 = 0.
    /// </summary>
    internal class ClearWarningHistory : LongTimeAction
    {
        internal ClearWarningHistory(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
            : base(reader, writer, workingContext, symbols, caption, coreText)
        {
        }

        protected override ushort ParameterNumber { get { return 2111; } }

        /// <summary>
        /// WaitForReset stays false, so an accepted write gives SUCCESS at once, with no read-back.
        /// </summary>
        protected override object CommandValue { get { return 0; } }
    }
}
