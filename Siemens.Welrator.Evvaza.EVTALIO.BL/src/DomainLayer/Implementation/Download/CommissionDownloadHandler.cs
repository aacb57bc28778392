/*
 * Writes 29 to parameter 10 through the inherited PreExecute and writes 0 to it in PostExecute.
 * Each write goes out at once through Write, and its result is returned.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download
{
    /// <summary>
    /// Class to perform Commission download operation
    /// </summary>
    class CommissionDownloadHandler : AbstractDownloadHandler
    {
        #region Properties
        public object ValuePostDownload
        {
            get
            {
                return 0;
            }
        }
        public override object ValueInDownload
        {
            get
            {
                return 29;
            }
        }

        internal ushort CommissionParamNumber
        {
            get
            {
                return 10;
            }
        }
        public override ushort ParameterNumber
        {
            get
            {
                return CommissionParamNumber;
            }
        }
        #endregion
        #region Constructor

        public CommissionDownloadHandler(IFC2Mediator mediator) 
            : base(mediator)
        {
            
        }
        #endregion
        #region Public Methods
        public override bool PostExecute()
        {
            // The value is assigned to the offline symbol before the write, so the symbol holds 0
            // whether or not the write succeeds.
            ParameterValue = ValuePostDownload;
            var success = Write();
            return success;
        }
        #endregion
    }
}
