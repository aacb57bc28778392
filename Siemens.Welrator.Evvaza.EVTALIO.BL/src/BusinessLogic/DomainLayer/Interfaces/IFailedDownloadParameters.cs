/*
 * Reports whether failed-parameter details were obtained, and returns a parameter's online value
 * as 16-bit words.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces
{
    internal interface IFailedDownloadParameters
    {
        bool GetFailedParametersDetails();

        ushort[] GetOnlineValue(int parameterNumber);
    }
}
