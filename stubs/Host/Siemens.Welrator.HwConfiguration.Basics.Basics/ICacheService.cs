// Stand-in for the host framework: data kept per object for the time of a session.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface ICacheService
    {
        bool LoadData<T>(Guid objectId, string key, out T value);
        void SaveData<T>(Guid objectId, string key, T value);
    }
}
