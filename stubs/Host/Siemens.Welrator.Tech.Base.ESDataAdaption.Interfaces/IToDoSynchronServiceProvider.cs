// Stand-in for the host framework: finds the drive data set synchron service of a drive object.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    public interface IToDoEPOSSynchronServiceProvider
    {
        IToDoDriveDataSetSynchronService<T> GetServiceForDo<T>(ICoreObject submodule) where T : IToDoEPOSSynchronService;
        bool IsResponsibleForDriveObject<T>(ICoreObject submodule) where T : IToDoEPOSSynchronService;
    }

    public interface IToDoSynchronServiceProvider : IToDoEPOSSynchronServiceProvider
    {
        IToDoDriveDataSetSynchronService GetServiceForDo(ICoreObject driveObjectSubmoduleId);
        bool IsResponsibleForDriveObject(ICoreObject driveObjectId);
    }
}
