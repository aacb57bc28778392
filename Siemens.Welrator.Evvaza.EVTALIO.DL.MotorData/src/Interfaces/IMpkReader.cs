/*
 * Lists the files in a named package and extracts chosen files, handing the extracted paths to a
 * callback and reporting success.
 */
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces
{
    internal interface IMpkReader
    {
        IEnumerable<string> GetFileNamesFromPackage(string packageFolder);
        bool ExtractFiles(string packageFolder, IEnumerable<string> filesToExtract, Action<IEnumerable<string>> callback);
    }
}
