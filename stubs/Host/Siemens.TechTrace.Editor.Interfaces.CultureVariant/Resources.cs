// Stand-in for the host framework: the trace editor's texts; a key without a resource reads as the key itself.
namespace Siemens.TechTrace.Editor.Interfaces.CultureVariant
{
    public static class Resources
    {
    }
}
