// Stand-in for the host framework: a section of a printed report: sub-sections and property lines.
namespace Siemens.Welrator.HwConfiguration.Application.Services.Printing.PropertyPrinting
{
    public interface IPrintingSection
    {
        IPrintingSection AddSubSection(string name, string caption, int sortIndex, PrintingSectionStyle style, int width, IActionDataPrintItem printItem);
        IReportProperty AddProperty(string key, string name, string secondColumn, string value, int sortIndex, bool hidden, int width, IActionDataPrintItem printItem);
    }
}
