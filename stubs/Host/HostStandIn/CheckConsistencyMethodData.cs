// Stand-in for the host framework: the method data of a consistency check: prints and keeps each message it logs.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;

namespace HostStandIn
{
    public class CheckConsistencyMethodData : MethodData, ICheckConsistencyMethodData
    {
        public CheckConsistencyMethodData() : base("CheckConsistency") { }

        /// <summary>The messages logged, as "object: service/message (parameters) [attribute] @location".</summary>
        public List<string> Messages { get; } = new List<string>();

        public void Log(IConfigBase configObject, string serviceId, string messageId, MessageCellParameters parameters, string attributeName)
        {
            string text = configObject?.CoreObject + ": " + serviceId + "/" + messageId;
            if (parameters?.Parameters != null && parameters.Parameters.Length > 0)
                text += " (" + string.Join(", ", parameters.Parameters.Select(p => Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture))) + ")";
            if (attributeName != null)
                text += " [" + attributeName + "]";
            if (parameters?.LocationNavigator?.LocationText != null)
                text += " @ " + parameters.LocationNavigator.LocationText;
            Messages.Add(text);
            Console.WriteLine(text);
        }
    }
}
