// Stand-in for the host framework: the editor control the grid made for a cell.
using System;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public delegate void EditorEventHandler(object sender, EditorEventArgs e);

    public class EditorEventArgs : EventArgs
    {
        public EditorEventArgs(string columnIdentifier, object rowIdentifier, Control editorControl)
        {
            ColumnIdentifier = columnIdentifier;
            RowIdentifier = rowIdentifier;
            EditorControl = editorControl;
        }

        public string ColumnIdentifier { get; }
        public object RowIdentifier { get; }
        public Control EditorControl { get; }
    }
}
