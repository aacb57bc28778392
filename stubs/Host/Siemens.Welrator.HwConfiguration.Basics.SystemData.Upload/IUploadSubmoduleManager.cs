// Stand-in for the host framework: a module's manager that creates its submodules on upload.
using System.Collections.Generic;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData.Upload
{
    public interface IUploadSubmoduleManager
    {
        void CreateSubmodules(IConfigObject module, int maxSubslotNumber, Dictionary<int, IConfigObjectTypeInfo> submodules, object names, uint submoduleConfig);
    }
}
