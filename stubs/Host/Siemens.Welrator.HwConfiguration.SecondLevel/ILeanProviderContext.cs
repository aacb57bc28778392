// Stand-in for the host framework: the context a lean method provider runs in.
namespace Siemens.Welrator.HwConfiguration.SecondLevel
{
    public interface ILeanProviderContext
    {
    }
}
