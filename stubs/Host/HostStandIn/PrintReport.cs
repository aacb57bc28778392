// Stand-in for the host framework: a printed report as the property printing builds it: sections with their property lines, kept to be read back.
using System.Collections.Generic;
using System.Drawing;
using Siemens.Welrator.HwConfiguration.Application.Services.Printing.PropertyPrinting;

namespace HostStandIn
{
    /// <summary>
    /// Builds a report tree to read back: each sub-section becomes a child report and each property
    /// a line, in the order added; style, width, hidden and print item arguments are not kept.
    /// </summary>
    public class PrintReport : IPrintingSection, IActionDataPrintItem
    {
        public PrintReport(string name) { Name = name; }

        public string Name { get; }
        public string Caption { get; private set; }
        public int SortIndex { get; private set; }
        public List<PrintReport> Sections { get; } = new List<PrintReport>();
        public List<Line> Properties { get; } = new List<Line>();

        public IPrintingSection AddSubSection(string name, string caption, int sortIndex, PrintingSectionStyle style, int width, IActionDataPrintItem printItem)
        {
            var section = new PrintReport(name) { Caption = caption, SortIndex = sortIndex };
            Sections.Add(section);
            return section;
        }

        public IReportProperty AddProperty(string key, string name, string secondColumn, string value, int sortIndex, bool hidden, int width, IActionDataPrintItem printItem)
        {
            var line = new Line { Key = key, Name = name, SecondColumn = secondColumn, Value = value, SortIndex = sortIndex };
            Properties.Add(line);
            return line;
        }

        /// <summary>One property line of a section, with the images shown beside it.</summary>
        public class Line : IReportProperty
        {
            public string Key { get; set; }
            public string Name { get; set; }
            public string SecondColumn { get; set; }
            public string Value { get; set; }
            public int SortIndex { get; set; }
            public Dictionary<string, Image> Images { get; } = new Dictionary<string, Image>();
            public void AddImage(string key, Image image) => Images[key] = image;
        }
    }
}
