// Stand-in for the host framework: the installed metadata files of one host service.
using System;
using Siemens.Automation.Basics.IO;

namespace Siemens.Automation.Basics.MetaService
{
    public interface IMetaAccess : IDisposable
    {
        PlatformStream Open(string fileName);
    }
}
