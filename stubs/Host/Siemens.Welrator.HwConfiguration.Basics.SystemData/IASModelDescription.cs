// Stand-in for the host framework: the product model of a controller: the file it is read from.

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData
{
    public interface IASModelDescription
    {
        string PaomPath { get; }
    }
}
