// Stand-in for the host framework: checks a text while it is typed (before it becomes the adapter's value).
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.UI.Controls;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPropertyValidateInput
    {
        bool ValidateInput(string input, ITypeDescriptorContext context, CultureInfo culture, RolloutInfo errorInfo);
    }
}
