// Stand-in for the host framework: sorting by one property in one direction.
namespace Siemens.Automation.Basics.Browsing
{
    public class SortOrder
    {
        public SortOrder(string propertyName, SortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; }
        public SortDirection Direction { get; }
    }
}
