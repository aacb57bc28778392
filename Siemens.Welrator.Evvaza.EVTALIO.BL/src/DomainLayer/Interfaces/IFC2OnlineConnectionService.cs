/*
 * Wraps a drive connection: connect, disconnect and release, plus byte-buffer write and read. Each
 * returns success, and error bytes come back as out data.
 */
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces
{
    public interface IFC2OnlineConnectionService
    {
        bool Connect();

        bool Disconnect();

        bool ReleaseConnection();

        bool Write(byte[] dataBuffer, out byte[] errorInfo);

        /// <summary>
        /// The length is passed by ref, so the implementation can report the size it actually used.
        /// </summary>
        bool Read(byte[] dataBuffer, ref long dataBufferLen, out byte[] errorInfo);

        IConnectionService ConnectionService { get; }
    }
}
