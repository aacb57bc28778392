// Stand-in for the host framework: paints a grid cell: background, borders and the cell's text.
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class CellPainter
    {
        public Color AutoFilloutAreaColor { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color DragDropFrameColor { get; set; }
        public int DragDropFrameWidth { get; set; }
        public Editable Editable { get; set; }
        public Color ExpandCollapseImageColor { get; set; }
        public Color FinishedSelectionColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public BorderAttribute HorizontalSeparator { get; set; }
        public Enabled Icon { get; set; }
        public Alignment IconAlignment { get; set; }
        public VerticalAlignment IconVerticalAlignment { get; set; }
        public Color IndentLineColor { get; set; }
        public Color IndentRectColor { get; set; }
        public int IndentationCount { get; set; }
        public Image IndentationIcon { get; set; }
        public VerticalAlignment IndentationIconAlignment { get; set; }
        public BorderAttribute LeftBorder { get; set; }
        public bool LeftLightBar { get; set; }
        public Image LeftSideImage { get; set; }
        public Color LightColor { get; set; }
        public BorderAttribute LowerBorder { get; set; }
        public Enabled MultiLine { get; set; }
        public string PromptText { get; set; }
        public bool ReorderFlag { get; set; }
        public string ReplacementText { get; set; }
        public BorderAttribute RightBorder { get; set; }
        public Image RightSideImage { get; set; }
        public bool ShowCenterArea { get; set; } = true;
        public bool ShowExpandCollapseSymbol { get; set; }
        public bool ShowLeftArea { get; set; }
        public bool ShowPromptText { get; set; }
        public bool ShowReplacementText { get; set; }
        public bool ShowRightArea { get; set; }
        public bool ShowUnitText { get; set; }
        public StringFormat StringFormat { get; set; }
        public Alignment TextAlignment { get; set; }
        public object TextRendererDC { get; set; }
        public VerticalAlignment TextVerticalAlignment { get; set; } = VerticalAlignment.Center;
        public bool TopLightBar { get; set; }
        public bool UITypeEditorEnabled { get; set; }
        public UITypeEditorEditStyle UITypeEditorStyle { get; set; }
        public string UnitText { get; set; }
        public BorderAttribute UpperBorder { get; set; }
        public BorderAttribute VerticalSeparator { get; set; }

        /// <summary>Paints the cell's background, its text (with the unit where shown) and its lower and right borders.</summary>
        public virtual void Paint(Graphics graphics, Rectangle bounds, object content, Font defaultFont)
        {
            using (var back = new SolidBrush(BackColor))
                graphics.FillRectangle(back, bounds);
            string text = content?.ToString() ?? string.Empty;
            if (ShowUnitText && !string.IsNullOrEmpty(UnitText))
                text += " " + UnitText;
            if (text.Length == 0 && ShowReplacementText)
                text = ReplacementText ?? string.Empty;
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter
                | (TextAlignment == Alignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            var textBounds = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 4, bounds.Height);
            TextRenderer.DrawText(graphics, text, Font ?? defaultFont, textBounds, ForeColor, flags);
            DrawBorder(graphics, LowerBorder ?? HorizontalSeparator, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            DrawBorder(graphics, RightBorder ?? VerticalSeparator, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
        }

        private static void DrawBorder(Graphics graphics, BorderAttribute border, int x1, int y1, int x2, int y2)
        {
            border = border ?? new BorderAttribute { Color = Color.LightGray };
            if (border.LineStyle == LineStyles.None || border.Width <= 0)
                return;
            using (var pen = new Pen(border.Color, border.Width))
                graphics.DrawLine(pen, x1, y1, x2, y2);
        }
    }
}
