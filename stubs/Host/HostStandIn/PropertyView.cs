// Stand-in for the host framework: the property view that hosts an editor page: refreshes it and tells of section changes.
using System.Windows.Forms;
using Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost;

namespace HostStandIn
{
    public class PropertyView : IPropertyViewControlWrapper, Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IPropertyViewUpdate
    {
        public PropertyView(string section) { Section = section; }

        public string Section { get; private set; }
        /// <summary>The page shown in the view, once created.</summary>
        public Control Page { get; set; }

        public event PVCSectionChangedEventHandler SectionChanged;

        public void UpdatePropertyView() => Page?.Refresh();

        /// <summary>Moves the view to another section and tells the listeners.</summary>
        public void ChangeSection(string section)
        {
            string old = Section;
            Section = section;
            SectionChanged?.Invoke(this, new PVCSectionChangedEventArgs(old, section));
        }
    }
}
