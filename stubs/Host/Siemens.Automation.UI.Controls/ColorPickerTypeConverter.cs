// Stand-in for the host framework: converts a colour to and from its name, as the colour picker shows it.
namespace Siemens.Automation.UI.Controls
{
    public class ColorPickerTypeConverter : System.Drawing.ColorConverter
    {
    }
}
