// Stand-in for the host framework: one drive parameter value handed to a technology object.
namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    public interface IDoParameter
    {
        DoParameterType Type { get; }
        object Value { get; }
    }
}
