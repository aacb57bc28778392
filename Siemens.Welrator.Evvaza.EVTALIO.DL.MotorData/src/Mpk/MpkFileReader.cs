/*
 * Reads files from a package opened through the packaging service by copying them into a fresh
 * temporary directory. The copied paths are passed to a callback, and the directory is deleted
 * right after the callback. Listing and extraction each open their own service instance and
 * dispose it at the end of their using block. Extracted paths are therefore only valid while the
 * callback runs. Each copy is marked hidden and temporary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Siemens.Automation.Basics.PackagingService;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Mpk
{
    internal class MpkFileReader : IMpkReader
    {
        IEnumerable<string> IMpkReader.GetFileNamesFromPackage(string packageFolder)
        {
            using (IPackagingService packaging = GetPackagingService(packageFolder))
            {
                // The result is returned from inside the using block, so it must remain usable
                // after the service is disposed.
                return packaging.GetFiles();
            }
        }

        bool IMpkReader.ExtractFiles(string packageFolder, IEnumerable<string> filesToExtract, Action<IEnumerable<string>> callback)
        {
            if (packageFolder == null)
            {
                throw new ArgumentNullException(nameof(packageFolder));
            }
            if (callback == null)
            {
                throw new ArgumentNullException(nameof(callback));
            }
            if (filesToExtract == null)
            {
                throw new ArgumentNullException(nameof(filesToExtract));
            }

            // This becomes false when a file's stream is Stream.Null. Extraction then stops, and
            // the callback receives only the files copied before that one.
            bool allSucceeded = true;
            IList<string> filePaths = new List<string>();

            string temporaryDirectoryPath = CreateTemporaryDirectory();
            using (IPackagingService packaging = GetPackagingService(packageFolder))
            {
                foreach (string fileName in filesToExtract)
                {
                    using (Stream packageStream = OpenPackageStream(packaging, fileName))
                    {
                        // Stream.Null serves as the not-found signal, and this comparison is by
                        // reference.
                        if (packageStream == Stream.Null)
                        {
                            allSucceeded = false;
                            break;
                        }
                        // Only the name part of the entry is used, so two entries with the same
                        // file name map to the same temporary file.
                        using (FileStream fileStream = CreateNewFileStream(temporaryDirectoryPath, fileName))
                        {
                            packageStream.CopyTo(fileStream);
                        }
                    }

                    // Paths are built from the file name alone, matching where the copy is
                    // written.
                    filePaths.Add(Path.Combine(temporaryDirectoryPath, Path.GetFileName(fileName)));
                }
            }

            // The callback runs after the service is disposed and before the directory is deleted.
            callback.Invoke(filePaths);

            DeleteTemporaryDirectory(temporaryDirectoryPath, true);

            return allSucceeded;
        }

        private IPackagingService GetPackagingService(string serviceName)
        {
            if (serviceName == null)
            {
                throw new ArgumentNullException(nameof(serviceName));
            }

            // The caller owns the returned service and must dispose it.
            return PackagingAccess.Open(serviceName);
        }

        private Stream OpenPackageStream(IPackagingService packagingService, string fileNameWithExtension)
        {
            if (packagingService == null)
            {
                throw new ArgumentNullException(nameof(packagingService));
            }
            if (fileNameWithExtension == null)
            {
                throw new ArgumentNullException(nameof(fileNameWithExtension));
            }

            return packagingService.OpenStream(fileNameWithExtension);
        }

        private FileStream CreateNewFileStream(string folderPath, string fileNameWithExtension)
        {
            string fileName = Path.GetFileName(fileNameWithExtension);
            string temporaryFilePath = Path.Combine(folderPath, fileName);

            // File.Create truncates any file already at that path. The hidden and temporary
            // attributes are then set while the stream is still open.
            FileStream fileStream = File.Create(temporaryFilePath);
            File.SetAttributes(temporaryFilePath, FileAttributes.Hidden | FileAttributes.Temporary);
            return fileStream;
        }

        private string CreateTemporaryDirectory()
        {
            string temporaryDirectoryPath;

            do
            {
                // Random names with an "MD" prefix, such as MDab12cd34.xyz under the temp folder,
                // are tried until one does not yet exist.
                temporaryDirectoryPath = Path.Combine(Path.GetTempPath(), "MD" + Path.GetRandomFileName());
            } while (Directory.Exists(temporaryDirectoryPath));

            Directory.CreateDirectory(temporaryDirectoryPath);
            return temporaryDirectoryPath;
        }

        private void DeleteTemporaryDirectory(string directoryPath, bool recursive)
        {
            // The existence check avoids DirectoryNotFoundException when the directory is already
            // gone. Recursive deletion also removes the extracted copies.
            if (Directory.Exists(directoryPath))
            {
                Directory.Delete(directoryPath, recursive);
            }
        }
    }
}
