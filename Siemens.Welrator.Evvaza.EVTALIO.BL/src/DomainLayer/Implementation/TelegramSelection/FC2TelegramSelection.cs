/*
 * Keeps the MDD variable InOutLength in step with the telegram parameter v_p000922. Once
 * RegisterTelegramChange has been called, each reported attribute change of that parameter runs
 * OnCallBackChangeTelegramSelection. That method maps the value 1 to 4 and 999 to 8 and writes the
 * result through the ISetParameterValue writer. The write is skipped for changes made during undo,
 * when the variable already holds the mapped value, or while the drive is online. Both symbols are
 * fetched from the MDD access factory on every property read rather than cached.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation.TelegramSelection
{
    /// <summary>
    /// String constants used by the selection logic: two symbol names, and the P922 values paired
    /// with the selection values they map to.
    /// </summary>
    class TelegramStringConstants
    {
        internal const string TelegramParameter922 = "v_p000922";
        
        internal const string TelegramSelectionDropdown = "InOutLength";
        
        /// <summary>
        /// A P922 value of 1 maps to StdTelegramSelection, and 999 maps to FreeTelegramSelection.
        /// </summary>
        internal const string StdTelegram = "1";
        
        internal const string FreeTelegram = "999";
        
        internal const string StdTelegramSelection = "4";
        
        internal const string FreeTelegramSelection = "8";
    }

    class FC2TelegramSelection : IFC2TelegramSelector
    {
        #region Member Variables

        /// <summary>
        /// Consulted only when the mapped value differs from the current one.
        /// </summary>
        private readonly IOnlineService onlineService;

        #endregion

        #region Protected Properties

        protected ISetParameterValue ParameterValueWriter
        {
            get;
            set;
        }

        protected IMddAccessFactory MddAccessFactory
        {
            get; private set;
        }

        protected Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObject ConfigObject
        {
            get; private set;
        }

        protected ISymbol TelegramSymbolP922
        {
            get
            {
                return MddAccessFactory.GetMddSymbol(TelegramStringConstants.TelegramParameter922);
            }
        }

        protected String CurrentvalueP922
        {
            get
            {
                // P922 is compared as text, so its values are matched through their ToString form.
                return TelegramSymbolP922.CurrentValue.ToString();
            }
        }

        protected ISymbol TelegramSelectionMDDVariable
        {
            get
            {
                return MddAccessFactory.GetMddSymbol(TelegramStringConstants.TelegramSelectionDropdown);
            }
        }

        protected String StdTelegram
        {
            get
            {
                return TelegramStringConstants.StdTelegram;
            }
        }

        protected String FreeTelegram
        {
            get
            {
                return TelegramStringConstants.FreeTelegram;
            }
        }

        protected String TelegramSelectionStd
        {
            get
            {
                return TelegramStringConstants.StdTelegramSelection;
            }
        }

        protected String TelegramSelectionFree
        {
            get
            {
                return TelegramStringConstants.FreeTelegramSelection;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Creates the telegram selection handler
        /// </summary>
        /// <param name="fC2DriveData">offlineData</param>
        /// <param name="writer">command implementation for synchronous writing of the parameters</param>
        /// <param name="onlineService">online service instance</param>
        public FC2TelegramSelection(IFC2DriveData fC2DriveData, ISetParameterValue writer, IOnlineService onlineService)
        {
            if (fC2DriveData == null)
            {
                throw new ArgumentNullException(nameof(fC2DriveData));
            }
            // A null fC2DriveData or writer throws ArgumentNullException, while onlineService is
            // stored as given.
            MddAccessFactory = fC2DriveData.GetMddAccessFactory();
            ConfigObject = fC2DriveData.FC2ConfigObject;

            ParameterValueWriter = writer ?? throw new ArgumentNullException(nameof(writer));
            this.onlineService = onlineService;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Registering Telegram parameter change event
        /// </summary>
        void IFC2TelegramSelector.RegisterTelegramChange()
        {
            // Subscribes by P922's symbol name; until this explicit IFC2TelegramSelector member is
            // called, no change is mirrored.
            ConfigObject.Events.RegisterAttributeChanged(TelegramSymbolP922.Name, new ConfigObjectEventHandler(OnCallBackChangeTelegramSelection));
        }

        #endregion

        #region private Methods

        /// <summary>
        /// This method is triggered when the P922 parameter value is changed
        /// </summary>
        private void OnCallBackChangeTelegramSelection(object sender, Siemens.Welrator.HwConfiguration.Basics.Basics.ConfigObjectEventArgs e)
        {
            // Changes created during undo return here, before the mapping is even computed.
            if (e.CreatedDuringUndo)
            {
                return;
            }
            // This is computed before the other checks, so a P922 value other than 1 or 999 throws
            // NotSupportedException out of the event handler, even when the drive is online.
            object telegramSelectionUpdatedValue = GetTelegramSelection();
            // The online state is queried only after the values are found to differ. Example: P922
            // changed to 999 while InOutLength holds "4" writes "8" when offline.
            if (!TelegramSelectionMDDVariable.CurrentValue.Equals(telegramSelectionUpdatedValue) && !DriveOnline())
            {
                ParameterValueWriter.SetParameter(TelegramSelectionMDDVariable, telegramSelectionUpdatedValue);
            }
        }
        private bool DriveOnline()
        {
            bool isOnline = onlineService.IsOnline;
            return isOnline;
        }

        /// <summary>
        /// method to GetTelegramSelection
        /// </summary>
        protected String GetTelegramSelection()
        {
            // The two tests cannot both match, so the order of the checks does not change the
            // result.
            if (IsStandardTelegram())
            {
                return TelegramSelectionStd;
            }
            else if (IsFreeTelegram())
            {
                return TelegramSelectionFree;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// method to check whether telegram is freetelegram
        /// </summary>
        protected bool IsFreeTelegram()
        {
            return CurrentvalueP922 == FreeTelegram;
        }

        /// <summary>
        /// method to check whether telegram is standard telegram
        /// </summary>
        protected bool IsStandardTelegram()
        {
            return CurrentvalueP922 == StdTelegram;
        }
        #endregion
    }
}
