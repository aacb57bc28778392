/*
 * Waits after a download until the first element of parameter 3996 reads 0. PreExecute does
 * nothing and returns true. PostExecute reads the parameter once a second until that element is 0
 * or the retry limit passes, and reports whether 0 was seen.
 */
using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download
{
    /// <summary>
    /// Class handles Inhibit/DriveReady state after the Load operation.
    /// </summary>
    class InhibitStatusHandler : AbstractDownloadHandler
    {
        #region Properties
        public override ushort ParameterNumber
        {
            get
            {
                return 3996;
            }
        }

        public override object ValueInDownload
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public int MaxRetryCount { get { return 180; } }
        public bool IsInhibitedAchieved
        {
            get
            {
                return InhibitedCurrentValue == 0;
            }
        }

        public int InhibitedCurrentValue { get; private set; }
        public object[] ReadData { get; private set; }

        public int UpdatedValue
        {
            get
            {
                // Only element 0 of the array is checked; Convert.ToByte throws OverflowException
                // outside 0 to 255.
                var readIndex1OfArray = Convert.ToByte(ReadData[0]);
                return readIndex1OfArray;
            }
        }

        public int RetryCount { get; private set; }

        public bool IsContinueNeeded
        {
            get
            {
                // With the limit of 180, the loop reads at most 181 times, one second apart.
                return !IsInhibitedAchieved && RetryCount <= MaxRetryCount;
            }
        }
        #endregion
        #region Constructor
        public InhibitStatusHandler(IFC2Mediator mediator) 
            : base(mediator)
        {
         
        }
        #endregion
        #region Public Methods

        public override bool PostExecute()
        {
            Initialize();
             do
             {
                 Sleep_Time();
                 ReadCurrentInhibitedState();
                 RetryCount++;
             } while (IsContinueNeeded);

            return IsInhibitedAchieved;
        }

        public override bool PreExecute()
        {
             return true;
        }
        #endregion
        #region Private Methods

        private void Initialize()
        {
            RetryCount = 0;
            // A nonzero start keeps IsInhibitedAchieved false until a read returns 0, so if every
            // read yields null, PostExecute returns false.
            InhibitedCurrentValue = 99;
        }
             
        private void ReadCurrentInhibitedState()
        {
            InitializeParameter();
            // The value has to be an object array or the cast throws InvalidCastException; a null
            // value keeps the last reading.
            ReadData = (object[])DataTransporter.ReadSymbolValue(Parameter).ParameterValue;
            if (ReadData != null)
            {
                InhibitedCurrentValue = UpdatedValue;
            }
        }
        #endregion
    }
}
