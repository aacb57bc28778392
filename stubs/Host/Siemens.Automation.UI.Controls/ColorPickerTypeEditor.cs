// Stand-in for the host framework: the colour picker a grid cell opens for a colour (the stand-in picks nothing).
namespace Siemens.Automation.UI.Controls
{
    public class ColorPickerTypeEditor : System.Drawing.Design.UITypeEditor
    {
    }
}
