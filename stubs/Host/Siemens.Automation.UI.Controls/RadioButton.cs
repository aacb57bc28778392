// Stand-in for the host framework: a radio button, over the WinForms one.
namespace Siemens.Automation.UI.Controls
{
    public class RadioButton : System.Windows.Forms.RadioButton
    {
    }
}
