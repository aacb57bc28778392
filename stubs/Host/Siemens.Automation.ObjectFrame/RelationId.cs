// Stand-in for the host framework: names a relation between core objects.
namespace Siemens.Automation.ObjectFrame
{
    public struct RelationId
    {
        public RelationId(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }
}
