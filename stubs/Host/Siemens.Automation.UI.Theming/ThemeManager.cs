// Stand-in for the host framework: the theme manager: hands out the current theme.

namespace Siemens.Automation.UI.Theming
{
    public class ThemeManager
    {
        private readonly Theme m_Theme = new Theme();

        public static ThemeManager Instance { get; } = new ThemeManager();

        public Theme DefaultTheme => m_Theme;
        public Theme GetTheme() => m_Theme;
        public ThemeColors ThemeColor => m_Theme.Color;
    }
}
