/*
 * Three naming formats for a variant: parameter number, variable name, array name.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    public enum VariantFormat
    {
        ParameterNumber,
        VariableName,
        ArrayName
    }
}
