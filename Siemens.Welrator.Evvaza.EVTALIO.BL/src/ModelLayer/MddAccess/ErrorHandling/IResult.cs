/*
 * Model-side result: an ErrorHandling ResponseCode, a success flag, and a settable error
 * description.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling
{
    public interface IResult
    {
        ResponseCode ResponseCode { get; }

        bool IsOkay { get;  }

        string ErrorDescription { get; set;}
    }
}
