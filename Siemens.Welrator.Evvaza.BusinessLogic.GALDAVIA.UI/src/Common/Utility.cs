/*
 * Helpers for reading a parameter as an integer and attaching tooltips to controls.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using System;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common
{
    internal static class Utility
    {
        /// <summary>
        /// Returns the symbol's cached value when present. A synchronous read happens only when
        /// online and nothing is cached. Convert.ToInt32 turns a still-null value into 0.
        /// </summary>
        internal static int GetCurrentValue(ISymbols symbols, ISymbolReader symbolReader, ushort doId, ushort paraNum, bool isOnline)
        {
            Symbol symbol = symbols.getSymbol(doId, paraNum);
            object currentValue = symbol.CurrentValue;

            if (isOnline && currentValue == null)
            {
                currentValue = symbolReader.readSync(symbol);
            }
            return Convert.ToInt32(currentValue);
        }

       
        internal static void GetToolTip(System.Windows.Forms.Control control, string tipText)
        {
            // The plain string is cast to a multi-language string before the tooltip is attached
            // to the control.
            ToolTipInfo toolTipInfo = new ToolTipInfo((MultiLanguageString)tipText);
            toolTipInfo.AutoConnect(control);
        }

    }
}
