using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation
{
    internal class FailedDownloadParameters : IFailedDownloadParameters
    {
        #region Fields

        internal IFC2DriveData OfflineData => Mediator.OfflineData;

        internal IFC2Mediator Mediator { get; set; }

        private IFC2DriveDataTransporter DataWriter => Mediator.DataTransporter;
        internal LoadDataProperties LoadProperties => Mediator.LoadProperties;
        #endregion

        private bool m_isSuccess = true;

        #region Constructor

        #region Public member

        public FailedDownloadParameters(IFC2Mediator mediator)
        {
            Mediator = mediator;
        }

        public bool GetFailedParametersDetails()
        {
            ushort[] arrayLength = GetOnlineValue(9406); // R_9406_array_1
            var length = arrayLength.Length;
            if (length == 0 || arrayLength[0] == 0)
            {
                return m_isSuccess;
            }

            ushort[] arrayIndex = GetOnlineValue(9407); // R_9407_array_1 
            ushort[] arrayDetail = GetOnlineValue(9408); // R_9408_array_1

            for (var i = 0; i < length; i++)
            {
                if (arrayLength[i] == 0)
                {
                    break;
                }
                LoadProperties.LogFeedbackContext(FeedbackMessageId.FAILED_PARAMETERS,
                    new object[] { arrayLength[i], arrayIndex[i], arrayDetail[i] });
                m_isSuccess = false;
            }
            return m_isSuccess;
        }

        #endregion

        #region Implementation details

        public virtual ushort[] GetOnlineValue(int parameterNumber)
        {
            var param = OfflineData.GetSymbol(parameterNumber);
            var onlineParameterValue = (object[])DataWriter.ReadSymbolValue(param)?.ParameterValue;
            if (onlineParameterValue == null)
            {
                m_isSuccess = false;
                return new ushort[0];
            }

            var onlineValue = new ushort[onlineParameterValue.Length];
            for (var i = 0; i < onlineParameterValue.Length; i++)
            {
                onlineValue[i] = Convert.ToUInt16(onlineParameterValue[i]);
            }

            return onlineValue;
        }
        #endregion

        #endregion

    }

    public class FaultParameters
    {
        public const string FaultCode = "r_r000945";
        public const string FaultIntValue = "r_r000949";
        public const string FaultTimeReceivedDays = "r_r002130";
        public const string FaultTimeReceivedMillis = "r_r000948";
        public const string FaultTimeRemovedDays = "r_r002136";
        public const string FaultTimeRemovedMillis = "r_r002109";
    }
}
