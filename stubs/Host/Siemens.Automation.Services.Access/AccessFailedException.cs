// Stand-in for the host framework: the failure of an access to the object store.
using System;

namespace Siemens.Automation.Services.Access
{
    public class AccessFailedException : Exception
    {
        public AccessFailedException(string message) : base(message) { }
    }
}
