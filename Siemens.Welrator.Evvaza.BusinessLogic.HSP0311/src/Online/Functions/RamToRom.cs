using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// Saves the parameters from RAM to ROM: p971 = 1; the drive sets it back to 0 when saved.
    /// </summary>
    internal class RamToRom : LongTimeAction
    {
        internal RamToRom(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
            : base(reader, writer, workingContext, symbols, caption, coreText)
        {
        }

        protected override ushort ParameterNumber { get { return 971; } }

        protected override object CommandValue { get { return 1; } }

        protected override bool WaitForReset { get { return true; } }
    }
}
