// Stand-in for the host framework: the id of an object in the object model (RID).
namespace Siemens.Automation.OMSPlus.Managed
{
    public struct Rid
    {
        public Rid(uint id) { Id = id; }
        public uint Id { get; }
        public override string ToString() => "0x" + Id.ToString("X8");
    }
}
