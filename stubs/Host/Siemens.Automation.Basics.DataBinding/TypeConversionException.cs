// Stand-in for the host framework: a value that cannot be converted, with the text shown to the user.
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    public class TypeConversionException : Exception
    {
        public TypeConversionException(MultiLanguageString message) : base(message?.ToString()) { DisplayMessage = message; }

        public MultiLanguageString DisplayMessage { get; }
    }
}
