// Stand-in for the host framework: tells that a property adapter's value or state changed, and how to refresh.
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    public class PropertyAdapterUpdateEventArgs : EventArgs
    {
        public PropertyAdapterUpdateEventArgs() { }

        public PropertyAdapterUpdateEventArgs(PropertyChangedReason reason, bool refreshUI = true, bool reValidateFilters = false)
        {
            PropertyChangedReason = reason;
            UpdateControlState = refreshUI;
            UpdateControlStateExclusive = reValidateFilters;
        }

        public PropertyAdapterUpdateEventArgs(bool refreshUI, bool reValidateFilters)
        {
            UpdateControlState = refreshUI;
            UpdateControlStateExclusive = reValidateFilters;
        }

        public PropertyAdapterUpdateEventArgs(bool postpone, bool forceUpdate, PropertyChangedReason reason = PropertyChangedReason.Other)
        {
            PropertyChangedReason = reason;
        }

        /// <summary>A change that failed: the error shown at the property.</summary>
        public PropertyAdapterUpdateEventArgs(IErrorInfo errorInfo, PropertyChangedReason reason, bool refreshUI, bool reValidateFilters)
            : this(reason, refreshUI, reValidateFilters)
        {
            ErrorInfo = errorInfo;
        }

        public PropertyAdapterUpdateEventArgs(IErrorInfo errorInfo, bool reValidateFilters)
        {
            ErrorInfo = errorInfo;
            UpdateControlStateExclusive = reValidateFilters;
        }

        public IErrorInfo ErrorInfo { get; set; }
        public PropertyChangedReason PropertyChangedReason { get; set; } = PropertyChangedReason.Other;
        public bool UpdateControlState { get; set; }
        public bool UpdateControlStateExclusive { get; set; }
    }
}
