// Stand-in for the host framework: the context menu a grid part is about to show; listeners edit or remove its items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);

    public class ContextMenuEventArgs : EventArgs
    {
        public ContextMenuEventArgs(List<ContextMenuItem> contextMenu) { ContextMenu = contextMenu; }

        public List<ContextMenuItem> ContextMenu { get; }
    }

    public class ContextMenuItem
    {
        public ContextMenuItem(ContextMenuCommandId commandId) { ActionItem = new ActionItem { CommandID = (int)commandId }; }

        public ActionItem ActionItem { get; }
    }

    public class ActionItem
    {
        public int CommandID { get; set; }
        public bool DefaultItem { get; set; }
        public Image SmallImage { get; set; }
        public Shortcut ShortcutKeys { get; set; }
        public bool Enabled { get; set; } = true;
    }
}
