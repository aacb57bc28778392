// Stand-in for the host framework: the layout switches of a grid.

namespace Siemens.Automation.UI.Controls.Grid
{
    public class GridLayout
    {
        public bool GridBorder { get; set; }
        public bool AllowColumnAutoResize { get; set; }
        public bool WholeHorizontalRoom { get; set; }
        public bool DefaultInputRow { get; set; }
    }
}
