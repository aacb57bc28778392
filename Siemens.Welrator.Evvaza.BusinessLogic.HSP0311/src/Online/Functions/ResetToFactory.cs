/*
 * Supplies only the parameter, the value and the wait flag; the base action's Execute writes 1 to
 * the servo's parameter 970, then polls it and may show a progress unless Hidden is set.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Resets the parameters to the factory settings: p970 = 1; back to 0 when done.
    /// </summary>
    internal class ResetToFactory : LongTimeAction
    {
        internal ResetToFactory(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
            : base(reader, writer, workingContext, symbols, caption, coreText)
        {
        }

        protected override ushort ParameterNumber { get { return 970; } }

        protected override object CommandValue { get { return 1; } }

        /// <summary>
        /// With true, SUCCESS comes only when a read returns 0; a refused read gives ERROR at once,
        /// and 120 reads without 0 give FAILED.
        /// </summary>
        protected override bool WaitForReset { get { return true; } }
    }
}
