// Stand-in for the host framework: a text in the user's languages, made from a plain string.
namespace Siemens.Automation.Basics
{
    public class MultilingualText
    {
        private readonly string m_Text;

        public MultilingualText(string text) { m_Text = text; }

        public override string ToString() => m_Text;

        public static implicit operator MultilingualText(string text) => text == null ? null : new MultilingualText(text);
        public static implicit operator string(MultilingualText text) => text?.m_Text;
        public static explicit operator MultiLanguageString(MultilingualText text) => text == null ? null : new MultiLanguageString(text.m_Text);
    }
}
