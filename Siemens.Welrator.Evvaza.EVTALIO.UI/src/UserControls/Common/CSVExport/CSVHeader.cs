/*
 * Builds the fixed leading lines of a CSV export: localized captions, then the project, name and
 * order number values that subclasses supply. The result holds three strings. The first is the
 * caption line, which ends in two separators. The second is the value line, with the name in
 * double quotes and a trailing separator. The third is empty, and the exporter writes it as a
 * blank line. With "," and values P1, D1 and X1, the value line is P1,"D1",X1,
 */
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.Basics;

using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport
{
   internal abstract class CSVHeader
   {
      /// <summary>
      /// These are resource keys. The captions are looked up from them each time GetHeader runs.
      /// </summary>
      private string CSVExportCaptionProject = "CSVExport_Caption_Project";
      private string CSVExportCaptionName = "CSVExport_Caption_Name";
      private string CSVExportCaptionOrderNo = "CSVExport_Caption_OrderNumber";

      internal virtual string Filename
      {
         get;
         set;
      }
      protected abstract string ProjectName
      {
         get;
      }
      protected abstract string DriveName
      {
         get;
      }
      protected abstract string DriveOrderNumber
      {
         get;
      }

      internal virtual List<string> GetHeader(string separator)
      {
         var csvHeader = new List<string>();
         var csvHeaderProject = new MultiLanguageString(CSVExportCaptionProject, typeof(Resources.Resources));
         var csvHeaderName = new MultiLanguageString(CSVExportCaptionName, typeof(Resources.Resources));
         var csvHeaderOrderNumber = new MultiLanguageString(CSVExportCaptionOrderNo, typeof(Resources.Resources));

         var strBuilder = new StringBuilder();
         strBuilder.Append(csvHeaderProject);
         strBuilder.Append(separator);
         strBuilder.Append(csvHeaderName);
         strBuilder.Append(separator);
         strBuilder.Append(csvHeaderOrderNumber);
         strBuilder.Append(separator);
         strBuilder.Append(separator);
         csvHeader.Add(strBuilder.ToString());
         // The builder is cleared so it can be reused for the value line.
         strBuilder.Length = 0;

         strBuilder.Append(ProjectName);
         strBuilder.Append(separator);
         // Quoting keeps a separator inside the name from splitting the field.
         strBuilder.Append('"');
         strBuilder.Append(DriveName);
         strBuilder.Append('"');
         strBuilder.Append(separator);
         strBuilder.Append(DriveOrderNumber);
         strBuilder.Append(separator);
         csvHeader.Add(strBuilder.ToString());
         strBuilder.Length = 0;
         // The builder is empty here, so this adds the blank third line.
         csvHeader.Add(strBuilder.ToString());
         return csvHeader;
      }

   }
}
