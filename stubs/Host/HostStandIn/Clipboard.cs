// Stand-in for the host framework: the clipboard service: keeps the data object set last (within the host, not the desktop's clipboard).
using System.Windows.Forms;
using Siemens.Automation.CommonServices.ClipboardService;

namespace HostStandIn
{
    public class Clipboard : StandInDlc, IClipboardService
    {
        public const string DlcName = "Siemens.Automation.CommonServices.ClipboardService.Clipboard";

        private IDataObject m_Data;

        public IDataObject CreateDataObject(Operation operation) => new DataObject();

        public void SetClipboardData(IDataObject dataObject, bool copy) => m_Data = dataObject;

        public IDataObject GetClipboardData() => m_Data ?? new DataObject();

        public void ClearClipboard() => m_Data = null;
    }
}
