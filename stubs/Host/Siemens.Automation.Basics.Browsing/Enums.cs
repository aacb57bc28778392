// Stand-in for the host framework: the enums of Siemens.Automation.Basics.Browsing.

namespace Siemens.Automation.Basics.Browsing
{
    public enum SortDirection { Ascending, Descending }
    public enum BrowsableCollectionBehavior { None, AllChangesAreExternal }
}
