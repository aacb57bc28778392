// Stand-in for the host framework: the host's radio button, a WinForms RadioButton.
namespace Siemens.Automation.UI.Controls
{
    public class RadioButton : System.Windows.Forms.RadioButton
    {
    }
}
