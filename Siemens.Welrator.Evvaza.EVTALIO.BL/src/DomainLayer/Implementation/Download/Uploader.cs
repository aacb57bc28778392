/*
 * Reads a parameter list from the drive and applies the values to the offline data. Execute reads
 * with ReadSync, then, if the load process still continues, hands the transporter's ReadSymbols to
 * the offline data's parameter setter. The progress text is refreshed before and after that step.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download
{
    /// <summary>
    /// Class to upload the drive contents
    /// </summary>
    class Uploader : IFC2Loader
    {
        #region Properties
        internal IFC2Mediator Mediator { get; set; }

        IFC2DriveDataTransporter DataWriter
        {
            get
            {
                return Mediator.DataTransporter;
            }
        }

        IFC2DriveData DriveData
        {
            get
            {
                return Mediator.OfflineData;
            }
        }
        #endregion
        #region Constructors

        public Uploader(IFC2Mediator mediator)
        {
            Mediator = mediator;
        }
        #endregion
        #region Public Methods
        public bool Execute(IList<ISymbol> parameterList)
        {
            // A failed read returns false without touching the progress text or the offline data.
            var result = DataWriter.ReadSync(parameterList);
            if (result)
            {
                UpdateProgressText();
                // When the process state does not continue, no values are applied and the
                // successful read result is returned.
                if (IsProcessStateContinued())
                {
                    var setValueResult =
                        DriveData.GetSetParameterValue().SetParameters(
                            DataWriter.ReadSymbols, Mediator);
                    // A null result from SetParameters counts as failure.
                    result = setValueResult != null && setValueResult.IsOkay;
                }

                UpdateProgressText();
            }

            return result;
        }
        #endregion
        public bool PostExecute()
        {
            throw new System.NotImplementedException();
        }

        public bool PreExecute()
        {
            throw new System.NotImplementedException();
        }

        #region Internal Methods
        internal bool IsProcessStateContinued()
        {
          return Mediator.LoadProperties.IsProcessStateContinued;
        }

        internal void UpdateProgressText()
        {
            Mediator.LoadProperties.UpdateProgressText(Mediator.LoadProperties.CurrentProgressValue, 1);
        }
        #endregion
    }
}
