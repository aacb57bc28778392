// The start's actions on one device; each later part adds the actions its jobs need.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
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
                case "page":
                case "view":
                {
                    string id = args[i++];
                    string png = null;
                    if (i + 1 < args.Count && args[i] == "png")
                    {
                        png = args[i + 1];
                        i += 2;
                    }
                    Control control = action == "page"
                        ? EditorPages.CreatePage(m_Project, m_Device, id)
                        : EditorPages.CreateView(m_Project, m_Device, id);
                    EditorPages.Show(control, m_Device + " - " + id, png);
                    return action + " " + id + (png != null ? " saved to " + png : " closed");
                }
                default:
                    throw new ArgumentException("Unknown action " + action);
            }
        }
    }
}
