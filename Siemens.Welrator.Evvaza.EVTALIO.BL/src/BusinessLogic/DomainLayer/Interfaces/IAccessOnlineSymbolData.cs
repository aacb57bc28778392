/*
 * Declares online access to a drive's symbols by name. It covers reading a value and writing a
 * value with a bool success flag. It also covers device commands that report success as bool,
 * lists of active and historical alarms and faults, and the online configuration and a settable
 * working context.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices.ConnectionService.Private;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Timer = System.Timers.Timer;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces
{
    public interface IAccessOnlineSymbolData
    {
        object ReadSymbolValue(string pName);

        /// <summary>
        /// The value goes in as object, and the outcome is only a bool, with no error detail.
        /// </summary>
        bool WriteSymbolValue(string pName, object newValue);

        bool RestoreFactorySettings();

        bool RestoreSafetyIntegratedParameters();

        bool ResetSecurityPassword();

        bool StartSafetyIntegratedCommissioning(object pwdChange);

        bool EndSafetyIntegratedCommissioning(bool result);

        bool ForceRamToRom();

        List<Alarm> GetActiveAlarms();

        List<Alarm> GetAlarmHistory();

        List<Fault> GetActiveFaults();

        List<Fault> GetFaultHistory();

        IOnlineConfiguration OnlineConfig { get; }

        IWorkingContext ViewWorkingContext { get; set; }
    }
}
