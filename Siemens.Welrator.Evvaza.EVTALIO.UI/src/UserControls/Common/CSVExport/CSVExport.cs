/*
 * Writes one CSV file from a header object and a list of body objects, and reports through a flag
 * whether the whole write finished. The file holds the header lines, a blank line, and then for
 * each body a column-header line, its non-empty lines and a blank line. IO and access errors are
 * caught and shown to the user in a warning message box instead of being thrown, and Export then
 * returns false. The writer is kept in a field so Dispose can release it if an export is
 * interrupted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics;

using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport
{
   internal class CSVExport : IDisposable
   {
      private readonly CSVHeader m_CSVHeader;
      private readonly List<ICSVBody> m_CSVBodies;
      private bool m_ExportDone;
      private StreamWriter m_StreamWriter;
      private bool Disposed
      {
         get;
         set;
      }

      internal string Filename
      {
         get;
         set;
      }

      internal CSVExport(CSVHeader cSVHeader, List<ICSVBody> csvBodies)
      {
         m_CSVHeader = cSVHeader;
         m_CSVBodies = csvBodies;
         m_ExportDone = false;
      }

      internal bool Export(string filePath)
      {
         DoExport(filePath);
         return m_ExportDone;
      }

      private void DoExport(string filePath)
      {
         // Reset first so a repeated export that fails does not report the earlier success.
         m_ExportDone = false;
         string exportErrorCoreText = new MultiLanguageString("CSVExport_Error_CoreText", typeof(Resources.Resources)).ToString();
         string exportErrorCaption = new MultiLanguageString("CSVExport_Error_Caption", typeof(Resources.Resources)).ToString();

         try
         {
            // Passing false overwrites any existing file instead of appending. The last argument
            // is the writer's buffer size.
            using (m_StreamWriter = new StreamWriter(filePath, false, Encoding.GetEncoding("UTF-8"), 400000))
            {
               m_StreamWriter.AutoFlush = false;
               // Keeps only the text after the last backslash, so "C:\out\a.csv" gives "a.csv". A
               // path with no backslash gives -1 + 1 = 0 and keeps the whole string.
               this.Filename = filePath.Substring(filePath.LastIndexOf('\\') + 1);
               // The header must receive the file name before GetHeader is called.
               m_CSVHeader.Filename = this.Filename;
               ExportHeader();
               m_StreamWriter.WriteLine();
               foreach (ICSVBody csvBody in m_CSVBodies)
               {
                  WriteBodyToFile(csvBody);
                  // Flushing after each body writes the buffered text to the file in chunks
                  // instead of all at once at the end.
                  m_StreamWriter.Flush();
               }

               // Success is set before the final flush and close. If either of those throws an
               // IOException, the catch below sets it back to false.
               m_ExportDone = true;
               m_StreamWriter.Flush();
               m_StreamWriter.Close();
            }
         }
         catch (IOException)
         {
            m_ExportDone = false;
            string exportErrorMessage = Resources.Resources.CSVExport_Error_MessageFileOpen;
            MessageBox.Show(exportErrorCoreText, exportErrorMessage, exportErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
         catch (UnauthorizedAccessException)
         {
            m_ExportDone = false;
            string exportErrorMessage = Resources.Resources.CSVExport_Error_MessageFileReadOnly;
            MessageBox.Show(exportErrorCoreText, exportErrorMessage, exportErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
      }

      private void ExportHeader()
      {
         foreach (var csvHeaderEntry in m_CSVHeader.GetHeader(","))
         {
            m_StreamWriter.WriteLine(csvHeaderEntry);
         }
      }

      private void WriteBodyToFile(ICSVBody csvBody)
      {
         m_StreamWriter.WriteLine(csvBody.GetBodyColumnHeader(","));
         var bodyEntryCount = csvBody.BodyLineCount;
         for (var i = 0; i < bodyEntryCount; i++)
         {
            var body = csvBody.GetBodyLine(i);
            // Empty lines are dropped. Each line must be non-null, because Length is read without
            // a check.
            if (body.Length > 0)
            {
               m_StreamWriter.WriteLine(body);
            }
         }

         m_StreamWriter.WriteLine();
      }

      private const string m_Separator = ",";

      private void Dispose(bool isDisposing)
      {
         // Repeated calls, such as Dispose followed by the finalizer, do nothing after the first.
         if (Disposed)
         {
            return;
         }

         // The writer is only disposed on the Dispose path. From the finalizer, only the reference
         // is dropped.
         if (isDisposing)
         {
            // Free managed resources.
            m_StreamWriter?.Dispose();
         }

         // Free unmanaged resources.
         m_StreamWriter = null;
         Disposed = true;
      }

      public void Dispose()
      {
         Dispose(true);
         // Take yourself off the Finalization queue to prevent finalization code for this object from executing a second time.
         GC.SuppressFinalize(this);
      }

      ~CSVExport()
      {
         Dispose(false);
      }
   }
}
