// Stand-in for the host framework: how the property editor shows a page (nothing the parts read).
namespace Siemens.Automation.FrameApplication.PropertyEditor
{
    public class PropertyPageConfiguration
    {
    }
}
