/*
 * Finds a versioned motor database package, lists its files, has them extracted, and passes each
 * extracted file to an XML parser that reports entries to a caller-supplied collector. The package
 * reader and the parser are created lazily on first use unless the internal setters replace them.
 * Read checks its arguments, builds the package path from the version, and returns early when the
 * package holds no files. Files are parsed inside the extraction callback; with the default
 * reader, that callback runs before the temporary copies are deleted. Format, access and I/O
 * failures are traced and rethrown.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Mpk;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Acx
{
    public class MotorDataReader
    {
        /// <summary>
        /// The version replaces {0}, so "V1" gives data\FC2Adv\V1\MotorDB. This relative path is
        /// passed on as the package name.
        /// </summary>
        private const string MotorDataPackagePath = @"data\FC2Adv\{0}\MotorDB";

        private IMpkReader m_MpkReader;
        private IFwXmlFileParser m_MotorDataParser;

        internal IMpkReader MpkReader
        {
            get
            {
                return m_MpkReader ?? (m_MpkReader = new MpkFileReader());
            }
            set
            {
                m_MpkReader = value;
            }
        }

        internal IFwXmlFileParser MotorDataParser
        {
            get
            {
                return m_MotorDataParser ?? (m_MotorDataParser = new MotorDatabaseParser());
            }
            set
            {
                m_MotorDataParser = value;
            }
        }

        public void Read(string version, string dataTag, IFwDataCollector dataCollector)
        {
            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentNullException(nameof(version));
            }
            if (string.IsNullOrEmpty(dataTag))
            {
                throw new ArgumentNullException(nameof(dataTag));
            }
            if (dataCollector == null)
            {
                throw new ArgumentNullException(nameof(dataCollector));
            }

            string motorDataPackagePath = string.Format(MotorDataPackagePath, version);

            try
            {
                // ToArray materializes the names once, so the emptiness check and the extraction
                // use the same list.
                string[] motorDataFiles = MpkReader.GetFileNamesFromPackage(motorDataPackagePath).ToArray();
                if (motorDataFiles.Length == 0)
                {
                    return;
                }
                
                // Parsing must happen inside the callback, because the extracted paths are only
                // guaranteed to exist while it runs.
                MpkReader.ExtractFiles(
                    motorDataPackagePath,
                    motorDataFiles,
                    filePaths =>
                    {
                        foreach (string motorDataFilePath in filePaths)
                        {
                            MotorDataParser.Parse(motorDataFilePath, dataTag, dataCollector);
                        }
                    });
            }
            catch (Exception e) when (e is FormatException || e is UnauthorizedAccessException || e is System.IO.IOException)
            {
                // Only the three filtered exception types reach this point, so others, such as
                // NotSupportedException from the parser, pass through without tracing. The bare
                // throw keeps the original stack trace.
                Trace.WriteLine(e);
                throw;
            }
        }
    }
}
