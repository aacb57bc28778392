// Stand-in for the host framework: the save-file dialog: printed and answered by the start's --answer (cancel/no cancels), else a file in the initial folder (the temp folder where that does not exist, as a file dialog opens elsewhere).
using System;
using System.IO;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class PlatformSaveFileDialog : IDisposable
    {
        public string Filter { get; set; }
        public int FilterIndex { get; set; } = 1;
        public string DefaultExt { get; set; }
        public bool AddExtension { get; set; } = true;
        public string FileName { get; set; }
        public string InitialDirectory { get; set; }

        public DialogResult ShowDialog() => ShowDialog(null);

        public DialogResult ShowDialog(IWin32Window owner)
        {
            string answer = HostStandIn.Host.Answer;
            if (string.Equals(answer, "cancel", StringComparison.OrdinalIgnoreCase) || string.Equals(answer, "no", StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("[save file] cancelled");
                return DialogResult.Cancel;
            }
            string name = string.IsNullOrEmpty(FileName) ? "export" : FileName;
            if (AddExtension && !string.IsNullOrEmpty(DefaultExt) && !Path.HasExtension(name))
                name += "." + DefaultExt.TrimStart('.');
            FileName = Path.IsPathRooted(name) ? name : Path.Combine(string.IsNullOrEmpty(InitialDirectory) || !Directory.Exists(InitialDirectory) ? Path.GetTempPath() : InitialDirectory, name);
            Console.WriteLine("[save file] " + FileName);
            return DialogResult.OK;
        }

        public void Dispose() { }
    }
}
