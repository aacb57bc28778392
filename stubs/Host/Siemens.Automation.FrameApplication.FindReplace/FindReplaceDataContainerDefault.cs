// Stand-in for the host framework: the find-and-replace task card data as the host creates it by default.
namespace Siemens.Automation.FrameApplication.FindReplace
{
    public class FindReplaceDataContainerDefault : FindReplaceDataContainerBase
    {
    }
}
