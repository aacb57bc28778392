// Stand-in for the host framework: an opened package: its file list and streams.
using System;
using System.Collections.Generic;
using System.IO;

namespace Siemens.Automation.Basics.PackagingService
{
    public interface IPackagingService : IDisposable
    {
        IList<string> GetFiles();
        Stream OpenStream(string fileName);
        bool Exists(string fileName);
    }
}
