// Stand-in for the host framework: the enums of the browsable-grid support.

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public enum ColumnDisplayStyle { Text, ComboBox, CheckBox }
    public enum ViewDataStructure { UseBuiltInStructureForMutableCollection, FlatList }

    [System.Flags]
    public enum Supports
    {
        None = 0, DataError = 1, FreeMovableColumns = 2, HierarchicalData = 4, NumberColumn = 8, RotateHeader = 16, RowRecycling = 32,
        SimpleFiltering = 64, ToolTip = 128, AutoScroll = 256, Selected = 512, CopyPaste = 1024, RestoreCellValue = 2048
    }
}
