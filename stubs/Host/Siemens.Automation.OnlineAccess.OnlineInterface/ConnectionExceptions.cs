// Stand-in for the host framework: the errors of opening a connection to a device.
using System;

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    /// <summary>The connection service cannot reach this kind of object.</summary>
    public class CoreObjectNotSupportedByServiceException : Exception
    {
        public CoreObjectNotSupportedByServiceException(string message) : base(message) { }
    }

    /// <summary>The device's address is not configured or not found.</summary>
    public class AddressNotFoundException : Exception
    {
        public AddressNotFoundException(string message) : base(message) { }
    }
}
