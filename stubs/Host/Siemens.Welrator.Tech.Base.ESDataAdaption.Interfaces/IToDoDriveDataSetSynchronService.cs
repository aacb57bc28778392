// Stand-in for the host framework: the drive data sets of a drive and their synchron services.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    public interface IToDoDriveDataSetSynchronService
    {
        event EventHandler<DataSetChangedEventArgs> DataSetsChanged;
        void GetEnabledDataSets(out IEnumerable<uint> dataSets);
        IToDoParameterSynchronService GetSynchronServiceForDDS(uint dataSet);
    }

    public interface IToDoDriveDataSetSynchronService<T>
    {
        void GetEnabledDataSets(out IEnumerable<uint> dataSets);
        T GetSynchronServiceForDDS(uint dataSet);
    }
}
