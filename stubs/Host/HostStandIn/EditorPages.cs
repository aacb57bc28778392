// Stand-in for the host framework: creates a device's editor pages and views as the host's property view does, and shows them in a window.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace HostStandIn
{
    public static class EditorPages
    {
        /// <summary>The editor the host shows device pages in.</summary>
        public const string CommissioningEditor = "Siemens.Welrator.HwConfiguration.EditorSupport.Commissioning";

        /// <summary>
        /// Creates page ID through the device type's registered user-control factory, places it in a view of the
        /// commissioning editor's window and initializes it with the device's property container and the host's
        /// parameters (ConfigObject, WorkingContext, SectionChangeNotification, CurrentSection, INITDATA).
        /// Returns the view holding the page.
        /// </summary>
        public static Control CreatePage(Project project, StandInConfigObject device, string id)
        {
            string deviceType = Project.DeviceType(device);
            XElement factoryEntry = project.Registry.Entries(deviceType, "UserControlFactory")
                .FirstOrDefault(f => f.Elements("Page").Any(p => (string)p.Attribute("id") == id))
                ?? throw new ArgumentException("No user-control factory registers page " + id + " for " + deviceType);
            XElement pageEntry = factoryEntry.Elements("Page").First(p => (string)p.Attribute("id") == id);
            var factory = (IUserControlFactory)project.Context.DlcManager.Load((string)factoryEntry.Attribute("class"));
            var page = factory.CreateUserControl(id) as Control ?? throw new InvalidOperationException("The factory made no control for page " + id);
            EditorWindow window = OpenWindow(project, device, CommissioningEditor);
            var view = new ViewHost { ViewFrame = window, Size = page.Size };
            window.View = view;
            page.Dock = DockStyle.Fill;
            view.Controls.Add(page);
            Initialize(project, device, page, id, (string)pageEntry.Attribute("initData"));
            return view;
        }

        /// <summary>
        /// Creates view ID: the registered view class is loaded through the DLC manager; an IView gets the device's
        /// core object as payload and its window as view frame and hands out its control; a control is shown as it is
        /// (initialized like a page where it takes that).
        /// </summary>
        public static Control CreateView(Project project, StandInConfigObject device, string id)
        {
            string deviceType = Project.DeviceType(device);
            XElement viewEntry = project.Registry.Entries(deviceType, "View").FirstOrDefault(v => (string)v.Attribute("id") == id)
                ?? throw new ArgumentException("No view " + id + " registered for " + deviceType);
            object view = project.Context.DlcManager.Load((string)viewEntry.Attribute("class"));
            EditorWindow window = OpenWindow(project, device, id);
            window.View = view;
            if (view is IView hosted)
            {
                hosted.ViewFrame = window;
                hosted.SetPayload(device.CoreObject);
                // an editor view shows the view info of its id (the root menu of the description it starts at)
                (view as Siemens.Welrator.HwConfiguration.EditorSupport.View.IEditorView)?.Show(new Siemens.Welrator.HwConfiguration.EditorSupport.View.ViewInfo(id));
                return hosted.Control ?? throw new InvalidOperationException("View " + id + " has no control");
            }
            var control = view as Control ?? throw new InvalidOperationException("View " + id + " is neither a view nor a control");
            Initialize(project, device, control, id, (string)viewEntry.Attribute("initData"));
            return control;
        }

        /// <summary>The window of an editor on the device; it becomes the active editor.</summary>
        private static EditorWindow OpenWindow(Project project, StandInConfigObject device, string editorId)
        {
            var window = new EditorWindow(editorId, editorId + "/" + device.Core.Id, project.Context);
            ActiveEditorService.Current = window;
            return window;
        }

        private static void Initialize(Project project, StandInConfigObject device, Control page, string section, string initData)
        {
            var propertyView = new PropertyView(section) { Page = page };
            var parameters = new NameObjectCollection();
            parameters["ConfigObject"] = device;
            parameters["WorkingContext"] = project.Context;
            parameters["SectionChangeNotification"] = propertyView;
            parameters["CurrentSection"] = section;
            parameters["INITDATA"] = initData;
            (page as ICustomControlInitialize)?.Initialize(device as IPropertyContainer, parameters);
        }

        /// <summary>Shows the control in a window; with a PNG file name it saves a screenshot and closes (after the given time, e.g. an online
        /// page's first read cycle), else it runs until closed.</summary>
        public static void Show(Control control, string title, string pngFile, int settleMilliseconds = 0)
        {
            var size = new Size(Math.Max(control.Width, 640), Math.Max(control.Height, 480));
            using (var form = new Form { Text = title, ClientSize = size, StartPosition = FormStartPosition.CenterScreen })
            {
                ActiveEditorService.Current?.Attach(form);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                if (pngFile == null)
                {
                    Application.Run(form);
                    return;
                }
                form.Show();
                for (var settle = System.Diagnostics.Stopwatch.StartNew(); settle.ElapsedMilliseconds < settleMilliseconds; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                Application.DoEvents();
                using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                {
                    control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, form.ClientSize));
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        // Mono's DrawToBitmap paints the control alone; its children are painted on top here.
                        using (Graphics graphics = Graphics.FromImage(bitmap))
                            foreach (Control child in control.Controls.Cast<Control>().Reverse())
                                Render(child, graphics, child.Location);
                    }
                    bitmap.Save(pngFile, ImageFormat.Png);
                }
                form.Close();
            }
        }

        /// <summary>Paints a control at an offset through its own paint methods, then its children.</summary>
        private static void Render(Control control, Graphics graphics, Point origin)
        {
            if (!control.Visible)
                return;
            GraphicsState state = graphics.Save();
            graphics.TranslateTransform(origin.X, origin.Y);
            var bounds = new Rectangle(0, 0, control.Width, control.Height);
            graphics.IntersectClip(bounds);
            var args = new PaintEventArgs(graphics, bounds);
            foreach (string method in new[] { "OnPaintBackground", "OnPaintBackgroundInternal", "OnPaintInternal", "OnPaint" })
                typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(PaintEventArgs) }, null)?.Invoke(control, new object[] { args });
            graphics.Restore(state);
            foreach (Control child in control.Controls.Cast<Control>().Reverse())
                Render(child, graphics, new Point(origin.X + child.Left, origin.Y + child.Top));
        }
    }
}
