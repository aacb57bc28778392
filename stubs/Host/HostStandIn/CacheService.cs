// Stand-in for the host framework: data kept per object for the run of the start.
using System;
using System.Collections.Generic;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace HostStandIn
{
    public class CacheService : ICacheService
    {
        private readonly Dictionary<Tuple<Guid, string>, object> m_Data = new Dictionary<Tuple<Guid, string>, object>();

        public bool LoadData<T>(Guid objectId, string key, out T value)
        {
            bool found = m_Data.TryGetValue(Tuple.Create(objectId, key), out object stored) && stored is T;
            value = found ? (T)stored : default(T);
            return found;
        }

        public void SaveData<T>(Guid objectId, string key, T value) => m_Data[Tuple.Create(objectId, key)] = value;
    }
}
