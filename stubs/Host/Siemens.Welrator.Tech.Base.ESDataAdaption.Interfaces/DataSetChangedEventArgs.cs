// Stand-in for the host framework: the drive data sets of a drive changed.
using System;

namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    public class DataSetChangedEventArgs : EventArgs
    {
    }
}
