// Stand-in for the host framework: a theme: its colors and fonts.
using System.Drawing;

namespace Siemens.Automation.UI.Theming
{
    public class Theme
    {
        public ThemeColors Color { get; } = new ThemeColors();
        public ThemeFonts Font { get; } = new ThemeFonts();
    }

    /// <summary>The theme's colors by use.</summary>
    public class ThemeColors
    {
        public Color AppHeaderLight { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color Dialog { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color DialogDark { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color DialogLight { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color Font { get; } = System.Drawing.Color.Black;
        public Color FontColor => Font;
        public Color GridBorder { get; } = System.Drawing.Color.FromArgb(204, 204, 204);
        public Color GridCellOnline { get; } = System.Drawing.Color.FromArgb(255, 165, 0);
        public Color GridCellOnlineReadonly { get; } = System.Drawing.Color.FromArgb(255, 210, 150);
        public Color GridReadonly { get; } = System.Drawing.Color.FromArgb(240, 240, 240);
        public Color GroupboxBackgroundSublevel { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color RolloutErrorInput { get; } = System.Drawing.Color.FromArgb(255, 204, 204);
        public Color RolloutWarningInput { get; } = System.Drawing.Color.FromArgb(255, 240, 200);
        public Color TCSeparator { get; } = System.Drawing.Color.FromArgb(204, 204, 204);
        public Color TabActive { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color TabReadonly { get; } = System.Drawing.Color.FromArgb(240, 240, 240);
        public Color TextfieldBorder { get; } = System.Drawing.Color.FromArgb(204, 204, 204);
        public Color TextfieldBorderHover { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color ToolBarButtonHov { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color TreeBody { get; } = System.Drawing.Color.FromArgb(230, 230, 230);
        public Color TreeSeparator { get; } = System.Drawing.Color.FromArgb(204, 204, 204);
        public Color White { get; } = System.Drawing.Color.White;
    }

    /// <summary>The theme's fonts by use.</summary>
    public class ThemeFonts
    {
        public Font DialogHeadlineLV1 { get; } = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
    }
}
