// The start: opens a project as the host does and runs actions on one of its devices.
using System;
using System.Collections.Generic;
using System.Linq;
using HostStandIn;

namespace Start
{
    public static class Program
    {
        /// <summary>Start.exe PROJECT.xml [--answer yes|no|ok|cancel] [DEVICE ACTION…]</summary>
        public static int Main(string[] args)
        {
            var rest = new List<string>(args);
            int answer = rest.IndexOf("--answer");
            if (answer >= 0 && answer + 1 < rest.Count)
            {
                Host.Answer = rest[answer + 1];
                rest.RemoveRange(answer, 2);
            }
            if (rest.Count == 0)
            {
                Console.Error.WriteLine("usage: Start.exe PROJECT.xml [--answer yes|no|ok|cancel] [DEVICE ACTION…]");
                return 2;
            }
            Project project = Host.Open(rest[0]);
            // The host's synchronizer is its UI thread's: the main thread holds it from the moment the project is open.
            project.Context.DlcManager.Load(ThreadSynchronizer.DlcName);
            if (rest.Count == 1)
            {
                foreach (StandInConfigObject device in project.Devices)
                    Console.WriteLine(device.Core.Name + "\t" + Project.DeviceType(device) + "\t" + device.ConfigObjectType.Name);
                return 0;
            }
            StandInConfigObject target = project.Device(rest[1]);
            var actions = new Actions(project, target);
            for (int i = 2; i < rest.Count;)
            {
                string result = actions.Run(rest, ref i);
                if (result != null)
                    Console.WriteLine(result);
            }
            // The host closes the project: each loaded DLC is asked whether it can be unloaded.
            foreach (string line in ((DlcManager)project.Context.DlcManager).Close())
                Console.WriteLine("close: " + line);
            return 0;
        }
    }
}
