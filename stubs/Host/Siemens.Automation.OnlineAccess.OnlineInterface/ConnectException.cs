// Stand-in for the host framework: a connection to an online target could not be made or used.
using System;

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public class ConnectException : Exception
    {
        public ConnectException(string message) : base(message) { }
    }
}
