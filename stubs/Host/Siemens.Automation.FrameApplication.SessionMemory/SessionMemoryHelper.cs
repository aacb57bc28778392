// Stand-in for the host framework: takes and reapplies a grid's layout (its columns' widths, order and visibility).
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.SessionMemory
{
    public static class SessionMemoryHelper
    {
        public static object CreateLayoutSessionState(IGrid grid) =>
            grid.Columns.Select(c => new KeyValuePair<string, (int Width, bool Visible)>(c.Identifier, (c.Width, c.Visible))).ToList();

        public static void ApplyLayoutSessionState(object state, IGrid grid)
        {
            if (!(state is List<KeyValuePair<string, (int Width, bool Visible)>> layout))
                return;
            foreach (KeyValuePair<string, (int Width, bool Visible)> entry in layout)
            {
                Column column = grid.Columns[entry.Key];
                if (column == null)
                    continue;
                column.Width = entry.Value.Width;
                column.Visible = entry.Value.Visible;
            }
        }
    }
}
