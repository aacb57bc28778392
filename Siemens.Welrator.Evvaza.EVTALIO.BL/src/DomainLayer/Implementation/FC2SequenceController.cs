using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    /// <summary>
    /// FC2 sequence controller
    /// </summary>
    internal class FC2SequenceController : IFC2SequenceController
    {
        /// <summary>
        /// Gets the data transporter.
        /// </summary>
        private IFC2DriveDataTransporter DataTransporter
        {
            get { return Mediator.DataTransporter; }
        }
 
        /// <summary>
        /// Gets the drive target from offline data.
        /// </summary>
        public IFC2DriveData OfflineDriveData
        {
            get
            {
                return this.Mediator.OfflineData;
            }
        }

        /// <summary>
        /// Gets the mediator.
        /// </summary>
        public IFC2Mediator Mediator { get; private set; }

        /// <summary>
        /// Gets the sequence control parameter number.
        /// </summary>
        public ushort SequenceControlParameterNumber
        {
            get
            {
                const ushort SEQCTRLPARAMETERNUMBER = 899;
                return SEQCTRLPARAMETERNUMBER;
            }
        }

        /// <summary>
        /// Gets the control request bit position.
        /// </summary>
        public ushort ControlReqBitPosition
        {
            get
            {
                const ushort EXPLICIT_CONTROL_REQ = 9;
                return EXPLICIT_CONTROL_REQ;
            }
        }

        /// <summary>
        /// Gets the operation enable bit position.
        /// </summary>
        public ushort OperationEnableBitPosition
        {
            get
            {
                const ushort REQ_OP = 2;
                return REQ_OP;
            }
        }

        /// <summary>
        /// Initializes a new instance of the<see cref="FC2SequenceController"/>class.
        /// </summary>
        /// <param name="mediator">Used to get the FC2 mediator instance.</param>
        public FC2SequenceController(IFC2Mediator mediator)
        {
            this.Mediator = mediator;
        }

        /// <summary>
        /// Checks the drive sequence control is enabled or not.
        /// </summary>
        /// <returns>ready to download or not</returns>
        public SequenceControlStatus CheckPreDownload()
        {         
            var returnValue = SequenceControlStatus.Unknown;
            
            // A failed read gives Unknown, which keeps it distinct from None, meaning read but
            // with no bits set.
            if (!this.ReadSeqWordFromDrive(out ushort seqWordValue))
            {
                return returnValue;
            }

            returnValue = SequenceControlStatus.None;

            // Check is operation enabled?
            if (this.IsBitHigh(this.OperationEnableBitPosition, seqWordValue))
            {
                returnValue |= SequenceControlStatus.OperationEnabled;
            }

            // Check is control request enabled?
            if (this.IsBitHigh(this.ControlReqBitPosition, seqWordValue))
            {
                returnValue |= SequenceControlStatus.ControlRequestEnabled;
            }

            return returnValue;
        }

        /// <summary>
        /// Checks the operation is enabled or not.
        /// </summary>
        /// <returns>true if operation is enabled otherwise false</returns>
        public bool IsOperationEnabled()
        {
            return this.GetSequenceBitValue(this.OperationEnableBitPosition);
        }

        /// <summary>
        /// Checks the control request is active or not.
        /// </summary>
        /// <returns>true if control request is enabled otherwise false</returns>
        public bool IsControlRequestActive()
        {
            return this.GetSequenceBitValue(this.ControlReqBitPosition);
        }

        /// <summary>
        /// Gets the bit value of given bit position.
        /// </summary>
        /// <param name="bitPosition">The requested bit position</param>
        /// <returns>true if control request is enabled otherwise false</returns>
        private bool GetSequenceBitValue(ushort bitPosition)
        {
            bool returnValue = this.ReadSeqWordFromDrive(out ushort seqWordValue);

            // A failed read returns false, which looks the same as the bit being low.
            if (!returnValue)
            {
                return returnValue;
            }

            return this.IsBitHigh(bitPosition, seqWordValue);
        }

        /// <summary>
        /// ISs the bit high.
        /// </summary>
        /// <param name="bitIndex">Index of the bit.</param>
        /// <param name="seqWordValue">The sequence word value.</param>
        /// <returns>status of the expected bit</returns>
        private bool IsBitHigh(int bitIndex, uint seqWordValue)
        {
            uint maskValue = (uint)1 << (ushort)bitIndex;
            return (seqWordValue & maskValue) != 0;
        }

        /// <summary>
        /// Reads the sequence word from the connected drive
        /// </summary>
        /// <param name="seqWordValue">Output value.</param>
        /// <returns>operation success or failure</returns>
        private bool ReadSeqWordFromDrive(out ushort seqWordValue)
        {
            bool returnValue = false;
            seqWordValue = 0;

            // Read drive object P899
            ISymbol symbol = this.OfflineDriveData.GetSymbol((int)this.SequenceControlParameterNumber);
            object seqWord = this.DataTransporter.ReadSymbolValue(symbol).ParameterValue;
           
            if (null != seqWord)
            {
                // The value is read from parameter 899; Convert.ToUInt16 throws if it is negative
                // or above 65535.
                seqWordValue = System.Convert.ToUInt16(seqWord);
                returnValue = true;
            }
            return returnValue;
        }
    }
}
