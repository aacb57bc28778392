// Stand-in for the host framework: a type attribute of a meta type: its name and value text.
namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public interface ITypeAttributeInfo
    {
        string Name { get; }
        string Value { get; }
        bool GetValueAsInt32(out int value);
    }
}
