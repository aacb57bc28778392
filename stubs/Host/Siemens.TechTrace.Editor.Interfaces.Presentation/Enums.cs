// Stand-in for the host framework: small enums of Siemens.TechTrace.Editor.Interfaces.Presentation.
namespace Siemens.TechTrace.Editor.Interfaces.Presentation
{
    public enum TraceDisplayFormatPreset
    {
        SIEMENS_TRACE_TYPE_NONE = 0,
        SIEMENS_TRACE_TYPE_BOOL_DEC = 1,
        SIEMENS_TRACE_TYPE_BYTE_DEC = 2,
        SIEMENS_TRACE_TYPE_SBYTE_HEX = 3,
        SIEMENS_TRACE_TYPE_WORD_DEC = 4,
        SIEMENS_TRACE_TYPE_REAL_DEC = 5,
        SIEMENS_TRACE_TYPE_ASCII = 6,
        HexDec = 7,
        DecimalSignExpand = 8
    }
}
