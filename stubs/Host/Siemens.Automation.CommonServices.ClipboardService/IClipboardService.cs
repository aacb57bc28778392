// Stand-in for the host framework: the host's clipboard: data objects marked as cut or copied.
using System.Windows.Forms;

namespace Siemens.Automation.CommonServices.ClipboardService
{
    public interface IClipboardService
    {
        IDataObject CreateDataObject(Operation operation);
        void SetClipboardData(IDataObject dataObject, bool copy);
        IDataObject GetClipboardData();
        void ClearClipboard();
    }
}
