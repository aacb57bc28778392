// Stand-in for the host framework: a text attribute with one text per language.
using System.Collections.Generic;
using System.Globalization;

namespace Siemens.Automation.ObjectFrame
{
    public class CoreTextAttribute
    {
        private readonly Dictionary<CultureInfo, string> m_Texts = new Dictionary<CultureInfo, string>();

        public string this[CultureInfo culture]
        {
            get => m_Texts.TryGetValue(culture, out string text) ? text : null;
            set => m_Texts[culture] = value;
        }
    }
}
