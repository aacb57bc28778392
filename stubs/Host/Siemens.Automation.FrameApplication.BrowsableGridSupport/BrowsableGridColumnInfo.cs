// Stand-in for the host framework: a column of a browsable grid: the property it shows, caption, width and visibility.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public class BrowsableGridColumnInfo
    {
        public string ColumnName { get; set; }
        public MultiLanguageString Caption { get; set; }
        public int ColumnWidth { get; set; } = 100;
        public bool CanChangeVisibility { get; set; }
        public bool DefaultVisibility { get; set; } = true;
        public bool DisplaysHierarchy { get; set; }
        public IBrowsingSorter AscendingSorter { get; private set; }

        public void SetAscendingSorter(IBrowsingSorter sorter) => AscendingSorter = sorter;
    }
}
