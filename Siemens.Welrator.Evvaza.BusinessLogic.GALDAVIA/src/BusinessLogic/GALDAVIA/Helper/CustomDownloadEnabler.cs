using System;
using System.Collections.Generic;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper
{
    //class for ram2rom to solve HIS-731469
    internal class CustomDownloadEnabler
    {
        private IWorkingContext m_WorkingContext;
        private IDriveCommand m_Command;
        private ISynchronizeInvoke m_Synchronizer;
        private IAsyncResult m_AsyncResult;
        /// <summary>
        /// Name of the DLC service loaded as the ISynchronizeInvoke used to run the command
        /// sequences.
        /// </summary>
        const string ServiceId = "Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer";
        /// <summary>
        /// Single shared instance for the process; the working context and command set through
        /// CommandProcessor apply to every caller.
        /// </summary>
        private static CustomDownloadEnabler customDownloadEnabler;


        /// <summary>
        ///     Gets the DLC service carrying the ISynchronizeInvoke interface. This interface should only be used for 
        ///     asynchrononous execution!
        /// </summary>
        /// <value>The DLC service for the ISynchronizeInvoke interface.</value>
        internal ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                // Loaded lazily on first use; CommandProcessor must have supplied a working
                // context before this.
                return m_Synchronizer ?? (m_Synchronizer = (ISynchronizeInvoke)m_WorkingContext.DlcManager.Load(ServiceId, true));
            }
        }

        /// <summary>
        /// property to identifty if the mode was changed by user
        /// </summary>
        public bool ControlModeChanged { get; set; }
        private CustomDownloadEnabler()
        {
            ControlModeChanged = false;
        }
        /// <summary>
        /// Lazy creation without locking, so it has to be called from one thread.
        /// </summary>
        public static CustomDownloadEnabler GetObject()
        {
            return customDownloadEnabler ?? (customDownloadEnabler = new CustomDownloadEnabler());
        }

        /// <summary>
        /// Gets the pointer to commaind processor
        /// </summary>
        /// <param name="workingContext"></param>
        /// <param name="driveCommand"></param>
        public void CommandProcessor(IWorkingContext workingContext, IDriveCommand driveCommand)
        {
            m_WorkingContext = workingContext;
            m_Command = driveCommand;
        }
        /// <summary>
        /// shall ram2rom and then restart
        /// </summary>
        public void Execute()
        {
            
            // Execute only starts the chain: RamToRom runs on the synchronizer, and its completion
            // callback starts Restart, so the restart never begins before the save has finished.
            DoRamToRomSequentiallyDelegate method = ExecuteRamToRom;
            m_AsyncResult = ThreadSynchronizer.BeginInvoke(method, null);
            
        }
       
        /// <summary>
        /// executes ram2rom 
        /// </summary>
        private void ExecuteRamToRom()
        {
            var lstCommands = new List<string>(1) { "RamToRom" };
            // Ram2RomFinished is passed as the completion callback, which chains on to the
            // restart.
            m_Command.executeSequence(lstCommands, Ram2RomFinished);
        }
        /// <summary>
        /// restart servo
        /// </summary>
        private void ExecuteRestart()
        {
           var lstCommands = new List<string>(1) { "Restart" };
           m_Command.executeSequence(lstCommands, RestartFinished);
        }

        void Ram2RomFinished(object sender, CommandEventArg e)
        {
       
            // The earlier invoke is ended before m_AsyncResult is overwritten by the restart
            // invoke.
            ThreadSynchronizer.EndInvoke(m_AsyncResult);
            DoRestartSequentiallyDelegate method = ExecuteRestart;
            m_AsyncResult = ThreadSynchronizer.BeginInvoke(method, null);
        }
        void RestartFinished(object sender, CommandEventArg e)
        {
         
            // Ends the restart invoke, which closes the chain.
            ThreadSynchronizer.EndInvoke(m_AsyncResult);
        }

        #region delegates
        public delegate void DoRamToRomSequentiallyDelegate();
        public delegate void DoRestartSequentiallyDelegate();
     
        #endregion

    }
}
