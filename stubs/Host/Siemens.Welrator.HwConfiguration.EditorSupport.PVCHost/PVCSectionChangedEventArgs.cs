// Stand-in for the host framework: the property view moved to another section.
using System;

namespace Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost
{
    public delegate void PVCSectionChangedEventHandler(object sender, PVCSectionChangedEventArgs e);

    public class PVCSectionChangedEventArgs : EventArgs
    {
        public PVCSectionChangedEventArgs(string oldSection, string newSection)
        {
            OldSection = oldSection;
            NewSection = newSection;
        }

        public string OldSection { get; }

        public string NewSection { get; }
    }
}
