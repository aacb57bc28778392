// Stand-in for the host framework: an attribute set read by attribute name.
namespace Siemens.Automation.ObjectFrame
{
    public interface IGenericAttributeSet
    {
        object GetAttribute(string name);
    }
}
