// Stand-in for the host framework: creates a device's editor pages and views as the host's property view does, and shows them in a window.
using System;
using System.Collections.Generic;
using System.IO;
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
using Siemens.Automation.UI.Controls.Grid;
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

        /// <summary>Shows the control in a window; with a PNG file name it saves a screenshot and closes, else it runs until closed.</summary>
        public static void Show(Control control, string title, string pngFile) => Show(control, title, pngFile, new KeyValuePair<string, string>[0]);

        /// <summary>
        /// Shows the control in a window and takes the user's steps on it, one at a time: ("click", NAME) clicks the control
        /// of that name, ("enter", "NAME=TEXT") types the text into the field of that name and leaves it, ("type", TEXT) types
        /// keys, ("undo", "") is the host's undo. A step acts on the dialog the previous one opened, if it is still open. A
        /// dialog is shown (saved as PNG-dialogN.png with a PNG file name) and, once no step is left for it, answered once by
        /// the start's answer; one still open after that is closed as Cancel. The window is then saved (with a PNG file name)
        /// and closed; without steps it runs until closed. The steps and the screenshot wait the given time first (e.g. an
        /// online page's first read cycle). Returns what happened to the steps and dialogs.
        /// </summary>
        public static List<string> Show(Control control, string title, string pngFile, IList<KeyValuePair<string, string>> steps, int settleMilliseconds = 0)
        {
            var log = new List<string>();
            var size = new Size(Math.Max(control.Width, 640), Math.Max(control.Height, 480));
            using (var form = new PageWindow { Text = title, ClientSize = size, StartPosition = FormStartPosition.CenterScreen })
            {
                ActiveEditorService.Current?.Attach(form);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                // The window is wide enough for the columns of its grids.
                form.Load += (sender, e) => form.Width += Descendants(control).OfType<Grid>().Where(g => g.Visible)
                    .Select(g => (g.RowHeader.RowHeaderVisible ? 30 : 0) + g.Columns.Where(c => c.Visible).Sum(c => c.Width) + 2 - g.Width).DefaultIfEmpty(0).Max(w => Math.Max(0, w));
                if (pngFile == null && steps.Count == 0)
                {
                    Application.Run(form);
                    return log;
                }
                form.Show();
                for (var settle = System.Diagnostics.Stopwatch.StartNew(); settle.ElapsedMilliseconds < settleMilliseconds; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                if (steps.Count == 0)
                {
                    Application.DoEvents();
                    Save(control, form.ClientSize, pngFile);
                    form.Close();
                    return log;
                }
                var pending = new Queue<KeyValuePair<string, string>>(steps);
                var seen = new List<Form>();
                var answered = new List<Form>();
                Control busy = null;
                Exception failed = null;
                System.Diagnostics.Stopwatch progress = null, waiting = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    // A step runs posted, outside the tick: a dialog it opens keeps it waiting while the timer goes on.
                    // A step that fails closes the dialogs and the window; its exception is thrown when they are closed.
                    // A step posted while another waits in its dialog gives the wait back when it ends, so the next
                    // step on the window waits until the dialog's ShowDialog has returned.
                    void Post(Control target, Action act)
                    {
                        Control waiter = busy;
                        busy = target;
                        form.BeginInvoke((Action)(() =>
                        {
                            try { act(); }
                            catch (Exception exception) { failed = failed ?? exception; }
                            busy = waiter;
                        }));
                    }
                    timer.Tick += (sender, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Modal && f.Visible);
                        Control target = (Control)dialog ?? form;
                        if (failed != null)
                        {
                            if (dialog != null)
                                dialog.DialogResult = DialogResult.Cancel;
                            else
                            {
                                timer.Stop();
                                form.Close();
                            }
                        }
                        else if (dialog != null && !seen.Contains(dialog))
                        {
                            seen.Add(dialog);
                            string file = pngFile == null ? null : Path.ChangeExtension(pngFile, null) + "-dialog" + seen.Count + ".png";
                            if (file != null)
                                Save(dialog, dialog.ClientSize, file);
                            log.Add("dialog " + dialog.GetType().Name + " shown" + (file != null ? " saved to " + file : ""));
                        }
                        else if (busy == target)
                            return;
                        // A progress the step opened is shown modal by the host: the user waits for its end (at most a minute).
                        else if (FeedbackContext.Progresses > 0 && (progress ??= System.Diagnostics.Stopwatch.StartNew()).ElapsedMilliseconds < 60000)
                            return;
                        // ("wait", NAME): the user waits until the named control can be used (at most a minute), e.g. for a job's end.
                        else if (pending.Count > 0 && pending.Peek().Key == "wait")
                        {
                            Control awaited = Find(target, pending.Peek().Value);
                            bool ready = awaited != null && awaited.Enabled && awaited.Visible;
                            if (ready || (waiting ??= System.Diagnostics.Stopwatch.StartNew()).ElapsedMilliseconds > 60000)
                            {
                                log.AddRange(ready ? new string[0] : new[] { "wait " + pending.Peek().Value + ": not available" });
                                pending.Dequeue();
                                waiting = null;
                            }
                        }
                        else if (pending.Count > 0)
                        {
                            KeyValuePair<string, string> step = pending.Dequeue();
                            Post(target, () => { string taken = Take(target, step); if (taken != null) log.Add(taken); });
                        }
                        // A dialog still open after its answer (e.g. a wrong password) is closed as Cancel, as a user gives up.
                        else if (dialog != null && answered.Contains(dialog))
                        {
                            if (dialog.DialogResult != DialogResult.Cancel)
                                log.Add("dialog " + dialog.GetType().Name + " still open: closed as Cancel");
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                        else if (dialog != null)
                        {
                            answered.Add(dialog);
                            Post(dialog, () => log.Add("dialog " + dialog.GetType().Name + " answered " + Answer(dialog)));
                        }
                        else
                        {
                            timer.Stop();
                            if (pngFile != null)
                                Save(control, form.ClientSize, pngFile);
                            form.Close();
                            // A page may refuse to close (e.g. while it holds the drive): the start goes on, the page is disposed at its end.
                            if (form.Visible)
                            {
                                log.Add("close refused");
                                form.Hide();
                            }
                        }
                    };
                    timer.Start();
                    // Pumped until the window is closed or hidden, not by Application.Run: a page's own DoEvents (e.g. after a
                    // restart) may run the tick that closes the window and would take the quit message Application.Run waits for.
                    while (form.Visible)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }
                if (failed != null)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();
            }
            return log;
        }

        /// <summary>
        /// A user's step: a click on the named control, a text typed into the named field, which is then left (a combo box's
        /// choice is committed), keys typed, or the host's undo. Returns what it prints: null for a click or entry taken,
        /// "NAME: hidden" / "disabled" / "read-only" where no user can act (nothing done), "not accepted" where the field's
        /// validation keeps the text from being taken.
        /// </summary>
        private static string Take(Control root, KeyValuePair<string, string> step)
        {
            if (step.Key == "type")
                return TypeKeys(root, step.Value);
            if (step.Key == "undo")
            {
                var undo = (UndoManager)ActiveEditorService.Current.WorkingContext.DlcManager.Load(UndoManager.DlcName);
                string description = undo.NextUndo;
                if (!undo.CanUndo)
                    return "undo: nothing to undo";
                undo.Undo();
                return "undo " + description;
            }
            int eq = step.Value.IndexOf('=');
            string name = step.Key == "enter" && eq > 0 ? step.Value.Substring(0, eq) : step.Value;
            Control control = Find(root, name);
            if (control == null && step.Key == "click" && ClickCell(root, name))
                return null;
            if (control == null)
                throw new ArgumentException("No control " + name + " on " + root.GetType().Name);
            if (!control.Visible || !control.Enabled || (step.Key == "enter" && control.GetType().GetProperty("ReadOnly")?.GetValue(control) as bool? == true))
                return name + ": " + (!control.Visible ? "hidden" : !control.Enabled ? "disabled" : "read-only");
            if (step.Key == "click")
            {
                Raise(control, "OnClick", EventArgs.Empty);
                return null;
            }
            Raise(control, "OnEnter", EventArgs.Empty);
            control.Text = step.Value.Substring(eq + 1);
            if (control is ComboBox)
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Raise(control, "OnLeave", EventArgs.Empty);
            var validating = new System.ComponentModel.CancelEventArgs();
            Raise(control, "OnValidating", validating);
            if (!validating.Cancel)
                Raise(control, "OnValidated", EventArgs.Empty);
            return validating.Cancel ? step.Key + " " + step.Value + ": not accepted" : null;
        }

        /// <summary>
        /// type TEXT: the keys of the text (down, press, up) into the focused control, or, where a grid has a current cell and
        /// nothing else has the focus, into the grid; the grid's part may act on them later (e.g. a go-to after a pause), so the
        /// step waits for a selection for up to two seconds and prints the row then selected.
        /// </summary>
        private static string TypeKeys(Control root, string text)
        {
            Control focused = root;
            while (focused is ContainerControl container && container.ActiveControl != null)
                focused = container.ActiveControl;
            Grid grid = focused as Grid ?? (focused == root || !focused.Focused ? Descendants(root).OfType<Grid>().Select(g => g.Body).FirstOrDefault(g => g.ReferenceCell != null) : null);
            Control target = grid ?? focused;
            Selection before = grid?.SelectionManager.Selection;
            foreach (char key in text)
            {
                Keys code = char.IsLetterOrDigit(key) ? (Keys)char.ToUpperInvariant(key) : Keys.None;
                var down = new KeyEventArgs(code);
                Raise(target, "OnKeyDown", down);
                if (!down.SuppressKeyPress)
                    Raise(target, "OnKeyPress", new KeyPressEventArgs(key));
                Raise(target, "OnKeyUp", new KeyEventArgs(code));
            }
            if (grid == null)
                return "type " + text + " into " + target.Name;
            for (var wait = System.Diagnostics.Stopwatch.StartNew(); grid.SelectionManager.Selection == before && wait.ElapsedMilliseconds < 2000; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
            object row = grid.SelectionManager.Selection?.FirstSelectedAreaConsideringDefaultSelection?.RowIdentifiers?.FirstOrDefault();
            string first = grid.Columns.FirstOrDefault(c => c.Visible)?.Identifier;
            return "type " + text + ": row " + (row == null ? "(none)" : Convert.ToString(grid.GetCell(first, row)?.CellData?.DisplayValue)) + " selected";
        }

        /// <summary>A click into the grid cell named COLUMN:TEXT, the cell of that column in the row whose first column shows TEXT; false when there is none.</summary>
        private static bool ClickCell(Control root, string name)
        {
            int colon = name.IndexOf(':');
            foreach (Grid grid in colon < 0 ? new Grid[0] : Descendants(root).OfType<Grid>().Select(g => g.Body).Distinct())
            {
                string first = grid.Columns.FirstOrDefault(c => c.Visible)?.Identifier, column = name.Substring(0, colon);
                object row = grid.Rows.Identifiers.FirstOrDefault(r => Convert.ToString(grid.GetCell(first, r)?.CellData?.DisplayValue) == name.Substring(colon + 1));
                if (row == null || grid.Columns.All(c => c.Identifier != column))
                    continue;
                grid.ScrollRowInView(row);
                Rectangle cell = grid.CellBounds(column, row);
                Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
                return true;
            }
            return false;
        }

        private static void Raise(Control control, string method, EventArgs args) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });

        /// <summary>
        /// The control of that name below root (an unnamed one by its accessible name), or held in a field of that name (designers
        /// leave some unnamed); FIELD.MEMBER: the control a member of the field's object holds (e.g. a row of controls that is no control).
        /// </summary>
        private static Control Find(Control root, string name)
        {
            string[] path = name.Split('.');
            var pending = new Queue<Control>(new[] { root });
            while (pending.Count > 0)
            {
                Control control = pending.Dequeue();
                if (control.Name == name || (control.Name == "" && control.AccessibleName == name))
                    return control;
                object held = control.GetType().GetField(path[0], BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(control);
                foreach (string member in path.Skip(1))
                    held = held?.GetType().GetProperty(member)?.GetValue(held);
                if (held is Control field)
                    return field;
                foreach (Control child in control.Controls)
                    pending.Enqueue(child);
            }
            return null;
        }

        /// <summary>
        /// Answers a dialog as a user would with the start's answer (without one: its accept button): clicks the visible button
        /// for it; a dialog without such a button is closed (Cancel).
        /// </summary>
        private static DialogResult Answer(Form dialog)
        {
            DialogResult result = Enum.TryParse(Host.Answer, true, out DialogResult answer) ? answer
                : (dialog.AcceptButton as Button)?.Visible == true ? ((Button)dialog.AcceptButton).DialogResult : DialogResult.Cancel;
            bool accept = result == DialogResult.OK || result == DialogResult.Yes;
            Control button = new[] { (accept ? dialog.AcceptButton : dialog.CancelButton) as Control }
                .Concat(Descendants(dialog).OfType<Button>().Where(b => b.DialogResult == result)).FirstOrDefault(b => b != null && b.Visible);
            if (button != null)
                Raise(button, "OnClick", EventArgs.Empty);
            else
                dialog.DialogResult = DialogResult.Cancel;
            return dialog.DialogResult;
        }

        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>Saves a screenshot of a shown control.</summary>
        private static void Save(Control control, Size size, string pngFile)
        {
            using (var bitmap = new Bitmap(size.Width, size.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, size));
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Mono's DrawToBitmap paints the control alone; its children are painted on top here.
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                        foreach (Control child in control.Controls.Cast<Control>().Reverse())
                            Render(child, graphics, child.Location);
                }
                bitmap.Save(pngFile, ImageFormat.Png);
            }
        }

        /// <summary>A page's window: closed, it validates no field (Mono's form validates every one, each binding then writing its
        /// shown text); the host validates the field being left, and each step leaves the field it enters.</summary>
        private sealed class PageWindow : Form
        {
            public override bool ValidateChildren() => true;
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
