// Stand-in for the host framework: the attribute set every core object has.
namespace Siemens.Automation.ObjectFrame
{
    public interface ICoreAttributes
    {
        string Name { get; set; }
        string Subtype { get; set; }
        ICoreObject Parent { get; set; }
        CoreTextAttribute Comment { get; }
    }
}
