/*
 * Base for steps that set one drive parameter around a download. The constructor stores the
 * mediator and looks up Parameter in the offline data by ParameterNumber. The default PreExecute
 * assigns ValueInDownload to that symbol and writes it through WriteSync, while subclasses define
 * PostExecute. A write sends whatever value was assigned to the offline symbol last.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.Download
{
    /// <summary>
    /// Class to perform download related operation
    /// </summary>
    abstract class AbstractDownloadHandler :  IDownloadHandler
    {
        #region Properties

        internal IFC2Mediator Mediator { get;}

        internal IFC2DriveData OfflineData
        {
            get
            {
                return Mediator.OfflineData;
            }
        }

        internal IFC2DriveDataTransporter DataTransporter
        {
            get
            {
                return Mediator.DataTransporter;
            }
        }

        internal ISymbol Parameter { get; set; }

        /// <summary>
        /// Property to get/set value for a parameter
        /// </summary>
        public virtual object ParameterValue
        {
            set
            {
                Parameter.SetValue(value);
            }
            get
            {
                return Parameter.CurrentValue;
            }
        }

        public abstract bool PostExecute();

        public abstract ushort ParameterNumber
        {
            get;
        }

        public abstract object ValueInDownload
        {
            get;
        }

        #endregion
        #region Constructor
        protected AbstractDownloadHandler(IFC2Mediator mediator)
        {
            Mediator = mediator;
            
            // ParameterNumber is virtual and is read here before the subclass constructor runs, so
            // a subclass that needs its own fields returns 0 and calls InitializeParameter itself.
            InitializeParameter();
        }
        #endregion
        #region Public Methods

        public void InitializeParameter()
        {
            // A number of 0 leaves Parameter unchanged, which is null on a first call.
            if (ParameterNumber != 0)
            {
                Parameter = OfflineData.GetSymbol(ParameterNumber);
            }        
        }

        public bool Write()
        {
            
            // Wraps the single symbol in a list because WriteSync takes a list, and returns the
            // transporter's result as is.
            IList<ISymbol> writeList = new List<ISymbol>() { Parameter };
            bool success = DataTransporter.WriteSync(writeList);
            return success;
        }

        public virtual bool PreExecute()
        {
            ParameterValue = ValueInDownload;
            bool success = Write();
            return success;
          
        }

        public void Sleep_Time()
        {
            // Blocks the calling thread for one second; the polling handlers call it before each
            // read.
            System.Threading.Thread.Sleep(1000);
        }
        #endregion
    }
}
