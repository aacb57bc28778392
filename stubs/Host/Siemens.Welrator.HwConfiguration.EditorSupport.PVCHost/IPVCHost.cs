// Stand-in for the host framework: the host of the property view controls (editor pages).

namespace Siemens.Welrator.HwConfiguration.EditorSupport.PVCHost
{
    public interface IPVCHost
    {
    }
}
