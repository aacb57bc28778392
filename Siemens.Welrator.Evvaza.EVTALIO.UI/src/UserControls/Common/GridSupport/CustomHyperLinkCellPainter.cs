using System.ComponentModel;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport
{
   /// <summary>
   /// Painter to be used in Diagnostics UC (Alarm HIstory view, Current faults view, 
   /// Component faults view).
   /// </summary>
   internal class CustomHyperLinkCellPainter : HyperLinkCellPainter
   {
      /// <summary>
      /// Update display style.
      /// </summary>
      protected override void HandleBackColor()
      {
         // Give priority to the color defined in the base class.
         base.HandleBackColor();
         // The base colour logic runs first, then the font colour is always overridden with the
         // theme colour, whatever the base chose.
         this.ForeColor = this.ThemeManager.ThemeColor.FontColor;
      }
   }
}
