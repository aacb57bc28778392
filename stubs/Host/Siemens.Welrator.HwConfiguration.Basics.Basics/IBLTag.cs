// Stand-in for the host framework: a PLC tag of a controller: its name, logical address and data type.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IBLTag
    {
        string Name { get; set; }
        string LogicalAddress { get; set; }
        string DataTypeName { get; set; }
        void Delete();
    }
}
