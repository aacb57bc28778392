/*
 * Carries the changed parameter numbers, as strings, to handlers such as OnParametersChanged,
 * which maps them to DO parameters.
 */
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Basics.ToDoSyncService
{
    internal class ToDoChangedParametersEventArgs : EventArgs
    {
        internal IEnumerable<string> ChangedParameters { get; }

        public ToDoChangedParametersEventArgs(IEnumerable<string> changedParameters)
        {
            this.ChangedParameters = changedParameters;
        }
    }
}
