/*
 * Converts a value in place to a given type and returns whether the conversion succeeded.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Helper.Converter
{
    public interface IMddTypeConverter
    {
        bool ConvertTo(System.Type desiredType, ref object value);
    }
}
