/*
 * Waits after a download until parameter 7855 reads 100. PreExecute does nothing and returns true.
 * PostExecute polls once a second until it sees 100 or passes the retry limit, and reports whether
 * it saw 100.
 */
using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download
{
    /// <summary>
    /// Class to perform drive unit ready check after download
    /// </summary>
    class DriveUnitReadyHandler : AbstractDownloadHandler
    {
        #region Properties
        public override ushort ParameterNumber
        {
            get
            {
                return 7855;
            }
        }

        public int MaxRetryCount { get { return 180; } }

        public override object ValueInDownload
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public int UpdatedValue 
        {
            get
            {
                // Convert.ToByte throws OverflowException for values outside 0 to 255 and
                // FormatException for text that is not a number.
                var source = Convert.ToByte(ReadData);
                return source;
            }
            
        }

        public object ReadData { get; private set; }

        public int RetryCount { get; private set; }

        public int DURCurrentValue { get; private set; }

        public bool IsContinueNeeded {

            get
            {
                // RetryCount rises after each read and the loop goes on while it is at most 180,
                // so PostExecute reads up to 181 times, about three minutes.
                return !IsDriveUnitReady && RetryCount <= MaxRetryCount;
            }
        }

        public bool IsDriveUnitReady
        {
            get
            {
                return DURCurrentValue == 100;
            }
        }

        #endregion
        #region Constructor
        public DriveUnitReadyHandler(IFC2Mediator mediator) 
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
                 ReadCurrentDriveUnitReadyState();
                 RetryCount++;
             } while (IsContinueNeeded);

            return IsDriveUnitReady;
        }

        public override bool PreExecute()
        {
            return true;
        }

        #endregion

        #region Private Methods
        private  void Initialize()
        {
            RetryCount = 0;
            // Starting at 0 keeps IsDriveUnitReady false until a read returns 100.
            DURCurrentValue = 0;
        }

        private void ReadCurrentDriveUnitReadyState()
        {
            // Looks the symbol up again before every read; a null value keeps the previous
            // reading.
            InitializeParameter();
            ReadData = DataTransporter.ReadSymbolValue(Parameter).ParameterValue;
            if (ReadData != null)
            {
                DURCurrentValue = UpdatedValue;
            }
        }
        #endregion
    }
}
