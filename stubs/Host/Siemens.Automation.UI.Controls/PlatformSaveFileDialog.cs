// Stand-in for the host framework: the host's dialog to choose a file to save to, over the WinForms one.
using System;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public class PlatformSaveFileDialog : IDisposable
    {
        private readonly SaveFileDialog m_Dialog = new SaveFileDialog();

        public string Filter { get => m_Dialog.Filter; set => m_Dialog.Filter = value; }
        public int FilterIndex { get => m_Dialog.FilterIndex; set => m_Dialog.FilterIndex = value; }
        public string FileName { get => m_Dialog.FileName; set => m_Dialog.FileName = value; }

        public DialogResult ShowDialog() => m_Dialog.ShowDialog();

        public void Dispose() => m_Dialog.Dispose();
    }
}
