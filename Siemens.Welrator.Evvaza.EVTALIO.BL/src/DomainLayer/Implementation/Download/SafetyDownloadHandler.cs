/*
 * Writes a safety parameter's in-download and post-download values, but only when bit 0 of offline
 * parameter 9601 is set. The SafetyParameter object supplies the number and both values. With the
 * bit clear, PreExecute and PostExecute write nothing and return true.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.Loader;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download
{
    /// <summary>
    /// Class to perform safety parameter handling related action
    /// </summary>
    class SafetyDownloadHandler : AbstractDownloadHandler
    {
        #region Properties
        SafetyParameter SafetyParameter;
        public object ValuePostDownload
        {
            get
            {
                return SafetyParameter.ValuePostDownload;
            }
        }
        public override object ValueInDownload
        {
            get
            {
                return SafetyParameter.ValueInDownload;
            }
        }

        public override ushort ParameterNumber
        {
            get
            {
                // The base constructor reads this before SafetyParameter is assigned, so it
                // returns 0 there and the lookup is skipped; the constructor below repeats
                // InitializeParameter once the field is set.
                return SafetyParameter?.ParameterNumber ?? 0;
            }
        }
        #endregion
        #region Constructors
        public SafetyDownloadHandler(IFC2Mediator mediator, SafetyParameter safetyParameter) 
            : base(mediator)
        {
            SafetyParameter = safetyParameter;
            InitializeParameter();
        }
        #endregion
        #region Public Methods

        public override bool PreExecute()
        {
            var retValue = true;
            if (SafetyFunctionEnabled())
            {
                ParameterValue = ValueInDownload;
                retValue = Write();
            }
            return retValue;
        }

        public override bool PostExecute()
        {
            var retValue = true;
            if (SafetyFunctionEnabled())
            {
                ParameterValue = ValuePostDownload;
                retValue = Write();
            }
            return retValue;
        }

        private bool SafetyFunctionEnabled()
        {
            // Read from offline data on every call, so a change between PreExecute and PostExecute
            // takes effect; uint.Parse throws FormatException for non-numeric text. Example: 3 has
            // bit 0 set, 2 does not.
            uint safetyStatus = uint.Parse(OfflineData.GetSymbol(9601).CurrentValue.ToString());
            return (safetyStatus & 0x01) == 0x01;
        }

        #endregion
    }
}
