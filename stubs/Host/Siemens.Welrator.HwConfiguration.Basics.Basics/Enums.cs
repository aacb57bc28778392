// Stand-in for the host framework: small enums of Siemens.Welrator.HwConfiguration.Basics.Basics.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    [Flags]
    public enum OperationalModes
    {
        None = 0, Creating = 1, Loading = 2, Deleting = 4, Copying = 8, Undo = 16, StackRootElement = 32,
        Offline = 64, Online = 128, Operative = 256, Simulation = 512, ConfigRoutingOnlineOffline = 1024
    }

    public delegate void ConfigObjectEventHandler(object sender, ConfigObjectEventArgs e);
}
