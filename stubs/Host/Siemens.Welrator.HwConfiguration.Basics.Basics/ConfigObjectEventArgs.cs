// Stand-in for the host framework: tells which attribute of which config object changed.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public class ConfigObjectEventArgs : EventArgs
    {
        public ConfigObjectEventArgs(IConfigObject configObject, string attribute)
        {
            ConfigObject = configObject;
            Attribute = attribute;
        }

        public IConfigObject ConfigObject { get; }
        public string Attribute { get; }
        /// <summary>Whether the change is an undo (or roll-back) restoring an earlier value.</summary>
        public bool CreatedDuringUndo { get; set; }
    }
}
