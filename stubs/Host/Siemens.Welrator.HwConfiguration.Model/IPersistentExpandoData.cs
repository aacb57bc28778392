// Stand-in for the host framework: the attribute set of freely added persistent attributes.

namespace Siemens.Welrator.HwConfiguration.Model
{
    public interface IPersistentExpandoData
    {
    }
}
