// Stand-in for the host framework: paints a cell's text as a link (underlined, in the link colour).
using System.Drawing;
using Siemens.Automation.UI.Theming;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class HyperLinkCellPainter : StringCellPainter
    {
        public HyperLinkCellPainter() { HandleBackColor(); }

        protected ThemeManager ThemeManager => ThemeManager.Instance;

        /// <summary>Sets the colours the link is painted in.</summary>
        protected virtual void HandleBackColor()
        {
            BackColor = Color.White;
            ForeColor = Color.Blue;
        }
    }
}
