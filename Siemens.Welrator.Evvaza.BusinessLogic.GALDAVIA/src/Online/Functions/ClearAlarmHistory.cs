using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online.Functions
{
    /// <summary>
    /// Clears the drive's fault and alarm history: writes 1 to the control unit's p2147 (reset the
    /// fault buffer of all drive objects) and 0 to the servo's alarm counter p2111.
    /// </summary>
    internal class ClearAlarmHistory
    {
        internal ClearAlarmHistory(OnlineAccess onlineAccess, ISymbolReader reader, IWorkingContext workingContext, ISymbols symbols)
        {
            Symbol faultBuffer = symbols.getSymbol(1, 2147);
            Symbol alarmCounter = symbols.getSymbol(2, 2111);
            faultBuffer.CurrentValue = Symbol.ConvertTo(faultBuffer.DataType, 1);
            alarmCounter.CurrentValue = Symbol.ConvertTo(alarmCounter.DataType, 0);
            using (SymbolWriter writer = new SymbolWriter(onlineAccess, workingContext))
            {
                writer.SetAttributes(new List<Symbol> { faultBuffer, alarmCounter });
            }
        }
    }
}
