// Stand-in for the host framework: the item of a print action that a report section belongs to.
namespace Siemens.Welrator.HwConfiguration.Application.Services.Printing.PropertyPrinting
{
    public interface IActionDataPrintItem
    {
        string Name { get; }
    }
}
