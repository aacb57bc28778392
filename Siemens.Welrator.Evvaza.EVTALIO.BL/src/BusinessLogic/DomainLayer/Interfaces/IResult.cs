/*
 * Carries the outcome of a drive access: a ResponseCode from DomainLayer.Implementation, raw error
 * bytes, a success flag and a parameter value.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces
{
    public interface IResult
    {
        ResponseCode ResponseCode { get; set; }
        byte[] ErrorInfo { get; set; }
        bool IsOkay { get; }

        object ParameterValue { get; set; }
    }
}
