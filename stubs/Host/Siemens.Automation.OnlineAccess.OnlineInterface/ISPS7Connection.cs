// Stand-in for the host framework: an SPS7 connection to a device, with its variable access.
using System;

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public interface ISPS7Connection : IConnection
    {
        /// <summary>The largest protocol data unit the connection carries, in bytes.</summary>
        int PduSize { get; }
        IControlAndMonitor ControlAndMonitor { get; }
    }

    /// <summary>Control and monitoring of a device's variables.</summary>
    public interface IControlAndMonitor
    {
        IVariableController VariableController { get; }
    }

    /// <summary>Reads and writes variable containers; the methods return an <see cref="ERROR_CODES"/> value.</summary>
    public interface IVariableController
    {
        /// <summary>A new, empty variable container.</summary>
        IOamVariableContainer VariableContainer { get; }
        int Read(ref IOamVariableContainer container);
        int Write(ref IOamVariableContainer container, bool confirmed);
        IAsyncResult BeginRead(ref IOamVariableContainer container, bool confirmed, AsyncCallback callback, object state);
        int EndRead(IAsyncResult asyncResult);
        IAsyncResult BeginWrite(ref IOamVariableContainer container, bool confirmed, AsyncCallback callback, object state);
        int EndWrite(IAsyncResult asyncResult);
    }

    /// <summary>Result codes of the variable access.</summary>
    public enum ERROR_CODES
    {
        S_OK = 0
    }
}
