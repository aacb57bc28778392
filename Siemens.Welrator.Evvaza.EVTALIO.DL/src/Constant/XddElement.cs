/*
 * Holds the element names that are appended to an item name to build Xdd attribute paths, such as
 * "Xdd:item/LABEL", when menu and parameter data are read.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.DL.Constant
{
    /// <summary>
    /// The XddElements abstract from MDD
    /// </summary>
    internal class XddElement
    {
        internal const string Items = "ITEMS";
        internal const string AdditionalAttributes = "ADDITIONAL_ATTRIBUTES";
        internal const string Elements = "ELEMENTS";
        internal const string ElementType = "ELEMENT_TYPE";
        internal const string Label = "LABEL";
        internal const string DefaultValue = "DEFAULT_VALUE";
        internal const string ConstantUnit = "CONSTANT_UNIT";
        internal const string Type = "TYPE";
        internal const string MinValue = "MIN_VALUE";
        internal const string MaxValue = "MAX_VALUE";
        /// <summary>
        /// Unlike the other names, these two are in mixed case; they are looked up when a
        /// variable's type is ENUMERATED or BIT_ENUMERATED.
        /// </summary>
        internal const string Enumerated = "Enumerated";
        internal const string BitEnumerated = "BitEnumerated";
        internal const string Help = "HELP";
        internal const string Handling = "HANDLING";
        internal const string Validity = "VALIDITY";
        internal const string DisplayFormat = "DISPLAY_FORMAT";
        internal const string EditFormat = "EDIT_FORMAT";
        internal const string Access = "ACCESS";
    }
}
