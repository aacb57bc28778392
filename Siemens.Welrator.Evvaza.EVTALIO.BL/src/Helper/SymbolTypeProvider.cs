/*
 * Classifies a named symbol of a configuration object using the element and additional-attribute
 * data returned by the variable accessor. GetSymbolType handles names containing '[' directly.
 * Otherwise it parses the element type and, for variables whose additional attribute has a "Bico"
 * child, takes the classification from that child's value. GetType separately maps the accessor's
 * data-type value onto SymbolSubType, falling back to NONE.
 */
using System.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Helper
{
    /// <summary>
    /// The SymbolTypeProvider
    /// </summary>
    internal class SymbolTypeProvider
    {
        /// <summary>
        /// Defines the m_VariableAccessor
        /// </summary>
        private readonly IMddVariableAccessor m_VariableAccessor;

        /// <summary>
        /// Initializes a new instance of the <see cref="SymbolTypeProvider"/> class.
        /// </summary>
        /// <param name="mddVariableAccessor">The mddVariableAccessor<see cref="IMddVariableAccessor"/></param>
        internal SymbolTypeProvider(IMddVariableAccessor mddVariableAccessor)
        {
            m_VariableAccessor = mddVariableAccessor;
        }

        /// <summary>
        /// The GetSymbolType
        /// </summary>
        /// <param name="configObject">The configObject<see cref="IConfigObject"/></param>
        /// <param name="symbolName">The symbolName<see cref="string"/></param>
        /// <returns>The <see cref="SymbolType"/></returns>
        internal SymbolType GetSymbolType(IConfigObject configObject, string symbolName)
        {
            // Any name with an opening bracket is classified as OUTPUT_bo without asking the
            // accessor.
            if (symbolName.Contains('['))
            {
                return SymbolType.OUTPUT_bo;
            }

            if (m_VariableAccessor.GetElementType(configObject, symbolName) is ICompositeAttribute element)
            {
                // Enum.Parse here is case-sensitive and throws ArgumentException when the element
                // value names no SymbolType member.
                SymbolType elementType = (SymbolType)System.Enum.Parse(typeof(SymbolType), element.Value);

                if (elementType == SymbolType.VARIABLE)
                {
                    var additionalVariableInfo = m_VariableAccessor.GetParameterAdditionalAttributeByName(configObject, symbolName) as ICompositeAttribute;
                    if (additionalVariableInfo != null)
                    {
                        // The Bico value replaces the element type only for VARIABLE symbols whose
                        // additional attribute is composite and has a child named "Bico"; in every
                        // other case the parsed element type is returned.
                        var bicoParameter = additionalVariableInfo.Children.Any(x => x.Name == "Bico");
                        if (bicoParameter)
                        {
                            return GetSymbolTypeInternal(additionalVariableInfo);
                        }
                    }
                }
                return elementType;
            }
            // Reached when the accessor returns nothing or returns a value that is not a composite
            // attribute.
            return SymbolType.UNKNOWN;
        }

        internal SymbolSubType GetType(IConfigObject configObject, string symbolName)
        {
            string dataType = m_VariableAccessor.GetType(configObject, symbolName)?.ToString();
            SymbolSubType symbolSubType = SymbolSubType.NONE;
            // A null data type leaves NONE, and so does a name that does not parse.
            if (dataType != null && !System.Enum.TryParse(dataType, out symbolSubType))
            {
                symbolSubType = SymbolSubType.NONE;
            }
            return symbolSubType;
        }

        private SymbolType GetSymbolTypeInternal(ICompositeAttribute compositeAttribute)
        {
            SymbolType type;

            // Spaces become underscores and case is ignored, so a Bico value "output bo" parses to
            // OUTPUT_bo. Single throws if more than one child is named "Bico".
            if (!System.Enum.TryParse(compositeAttribute.Children.Single(x => x.Name == "Bico").Value.Replace(' ', '_'), true, out type))
            {
                type = SymbolType.UNKNOWN;
            }

            return type;
        }
    }
}
