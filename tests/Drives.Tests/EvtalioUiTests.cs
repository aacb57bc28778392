using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using HostStandIn;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Xunit;

namespace Drives.Tests
{
    /// <summary>005: the EVTALIO pages and the parameter list view, offline with the sample project's values.</summary>
    public class EvtalioUiTests
    {
        private readonly Project m_Project = Sample.Open("EVTALIO");
        private StandInConfigObject Drive => m_Project.Device("Drive_1");

        private IEnumerable<string> Registered(string role, string item) =>
            m_Project.Registry.Entries("EVTALIO", role).SelectMany(e => item == null ? new[] { e } : e.Elements(item)).Select(e => (string)e.Attribute("id"));

        private Control Page(string id) => EditorPages.CreatePage(m_Project, Drive, id);

        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static T Named<T>(Control page, string accessibleName) where T : Control =>
            All(page).OfType<T>().Single(c => c.AccessibleName == accessibleName);

        [Fact]
        public void EachRegisteredPage_OpensOfflineThroughTheUserControlFactory()
        {
            List<string> ids = Registered("UserControlFactory", "Page").ToList();
            Assert.Equal(11, ids.Count);
            foreach (string id in ids)
                using (Control view = Page(id))
                    Assert.IsAssignableFrom<ICustomControlInitialize>(Assert.Single(view.Controls.Cast<Control>()));
        }
    }
}
