/*
 * Supplies only the parameter and value; the base action's Execute converts 1 to the parameter's
 * data type and writes it once to the servo's parameter 3981.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Acknowledges the faults of the drive: p3981 = 1.
    /// </summary>
    internal class FaultAcknowledge : LongTimeAction
    {
        internal FaultAcknowledge(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
            : base(reader, writer, workingContext, symbols, caption, coreText)
        {
        }

        protected override ushort ParameterNumber { get { return 3981; } }

        /// <summary>
        /// There is no wait for reset: a write that is not Done gives ERROR, and any other write
        /// gives SUCCESS at once.
        /// </summary>
        protected override object CommandValue { get { return 1; } }
    }
}
