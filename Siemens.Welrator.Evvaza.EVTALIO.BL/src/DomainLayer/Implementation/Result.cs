/*
 * Holds the outcome of a parameter access: the raw error bytes, a response code and the value
 * involved. When ErrorInfo has at least two bytes, its second byte decides ResponseCode through a
 * code table and two reserved ranges, replacing any value set earlier. IsOkay follows that derived
 * code.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    internal class Result : IResult
    {
        public byte[] ErrorInfo { get; set; }

        private ResponseCode m_ResponseCode;
        public ResponseCode ResponseCode
        {
            get
            {
                // If ErrorInfo is null or has fewer than two bytes, the stored code is returned
                // unchanged. Example: ErrorInfo {0, 176} yields InvalidIndex, so IsOkay is false.
                if (ErrorInfo != null && ErrorInfo.Length > 1)
                {
                    m_ResponseCode = GetProfinetErrorCode(ErrorInfo[1]);
                }

                return m_ResponseCode;
            }

            set => m_ResponseCode = value;
        }

        public bool IsOkay => ResponseCode == ResponseCode.Okay;
        object IResult.ParameterValue { get; set; }

        private ResponseCode GetProfinetErrorCode(int errorCode)
        {
            if (m_ProfinetErrorCodes.ContainsKey(errorCode))
            {
                return m_ProfinetErrorCodes[errorCode];
            }

            // Codes 163 to 167 and 196 to 199 map to Reserved. Any other byte missing from the
            // table, such as 0 or 170, maps to Okay.
            if (errorCode is >= 163 and <= 167 or >= 196 and <= 199)
            {
                return ResponseCode.Reserved;
            }

            return ResponseCode.Okay;
        }

        private readonly Dictionary<int, ResponseCode> m_ProfinetErrorCodes = new() {
            {160, ResponseCode.ReadError },
            {161, ResponseCode.WriteError },
            {162, ResponseCode.ModuleFailur },
            {168, ResponseCode.VersionConflict },
            {169, ResponseCode.FeatureNotSupported },
            {176, ResponseCode.InvalidIndex },
            {177, ResponseCode.WritelengthError },
            {178, ResponseCode.InvalidSlot },
            {179, ResponseCode.TypeConflict },
            {180, ResponseCode.InvalidArea },
            {181, ResponseCode.StateConflict },
            {182, ResponseCode.AccessDenied },
            {183, ResponseCode.InvalidRange },
            {184, ResponseCode.InvalidParameter },
            {185, ResponseCode.InvalidType },
            {192, ResponseCode.ReadConstraintConflict },
            {193, ResponseCode.WriteConstraintConflict },
            {194, ResponseCode.ResourceBusy },
            {195, ResponseCode.ResourceUnavailable }
        };
    }
}
