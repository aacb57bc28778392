// The start's actions on one device; each later part adds the actions its jobs need.
using System;
using System.Collections.Generic;
using System.Linq;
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
                case "compile":
                {
                    CompileFramework.Result compiled = CompileFramework.Compile(m_Project, m_Device);
                    return "compile: " + compiled.ReturnValue + string.Concat(compiled.Files.Select(f => Environment.NewLine + "written: " + f));
                }
                case "check":
                    return "check: " + ConsistencyCheck.Run(m_Project, m_Device).Messages.Count + " message(s)";
                case "adaptermodel":
                    return string.Concat(ModelBuilders.Run(m_Project, m_Device).Select(r =>
                        "adapter model of " + r.Source + ":" + Environment.NewLine
                        + string.Concat(r.Model.Select(o => ((Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework.AdapterObject)o).Dump(1)))
                        + "interpreted: " + r.Interpreted + " (LADDR " + r.Interpreted.AttributeAccess.GetAnyAttribute<uint>("LADDR", null, 0u)
                        + "), " + r.Source.Core.Parent + ".PnIoOperatingMode = "
                        + r.Source.LinkAccess.ParentObject.AttributeAccess.GetAnyAttribute<uint>("PnIoOperatingMode", null, 0u) + Environment.NewLine));
                default:
                    throw new ArgumentException("Unknown action " + action);
            }
        }
    }
}
