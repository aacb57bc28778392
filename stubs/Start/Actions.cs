// The start's actions on one device; each later part adds the actions its jobs need.
using System;
using System.Collections.Generic;
using HostStandIn;

namespace Start
{
    public class Actions
    {
        private readonly Project m_Project;
        private readonly StandInConfigObject m_Device;

        public Actions(Project project, StandInConfigObject device)
        {
            m_Project = project;
            m_Device = device;
        }

        /// <summary>Runs the action at args[i], advances i past its arguments and returns what it prints.</summary>
        public string Run(IList<string> args, ref int i)
        {
            string action = args[i++];
            switch (action)
            {
                default:
                    throw new ArgumentException("Unknown action " + action);
            }
        }
    }
}
