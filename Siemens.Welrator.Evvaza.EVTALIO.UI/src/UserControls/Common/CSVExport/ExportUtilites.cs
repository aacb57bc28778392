/*
 * Asks the user, through a save dialog, where to write a CSV file, starting in the Automation
 * subfolder of the user's documents folder.
 */
using Siemens.Automation.UI.Controls;
using System;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.CSVExport
{
    public class ExportUtilites
    {
        internal string AutomationFolder = "\\Automation";

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled or gives no
        /// name; AddExtension with DefaultExt appends .csv when the user types none.
        /// </summary>
        public string GetFileName()
        {
            string fileName = String.Empty;
            using (PlatformSaveFileDialog sfd = new PlatformSaveFileDialog())
            {
                sfd.Filter = "csv files (*.csv)|*.csv";
                sfd.AddExtension = true;
                sfd.DefaultExt = "csv";
                sfd.InitialDirectory = Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal) + AutomationFolder;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    if (!String.IsNullOrEmpty(sfd.FileName))
                    {
                        fileName = sfd.FileName;
                    }
                }
            }

            return fileName;
        }
    }

}
