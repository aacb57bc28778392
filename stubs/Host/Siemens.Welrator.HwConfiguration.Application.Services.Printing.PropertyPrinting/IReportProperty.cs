// Stand-in for the host framework: one property line of a printed report.
using System.Drawing;

namespace Siemens.Welrator.HwConfiguration.Application.Services.Printing.PropertyPrinting
{
    public interface IReportProperty
    {
        void AddImage(string key, Image image);
    }
}
