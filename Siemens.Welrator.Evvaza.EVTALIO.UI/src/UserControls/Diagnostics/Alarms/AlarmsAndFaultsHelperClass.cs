namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms
{
  using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.Services;
  using System;
  using System.Collections;

  /// <summary>
  ///   Class for the provide the functions that are going to be used in Alarms and Faults controls.
  /// </summary>
  internal class AlarmsAndFaultsHelperClass
  {
    /// <summary>
    ///   Gets or sets the Config Facade.
    /// </summary>
    internal IConfigServiceFacade ConfigFacade { get; set; }

    /// <summary>
    ///   Initialize the class AlarmsAndFaultsHelperClass.
    /// </summary>
    /// <param name="configFacade">ConfigFacade instance.</param>
    internal AlarmsAndFaultsHelperClass(IConfigServiceFacade configFacade)
    {
      ConfigFacade = configFacade;
    }

    /// <summary>
    /// Check if any new Fault generated.
    /// </summary>
    /// <param name="oldFaults">Previous faults list.</param>
    /// <returns>True if any new fault generated.</returns>
    internal bool CheckIfAnyNewFaultCreated(ArrayList oldFaults)
    {
      // The cast assumes the symbol reads as an object array; a null read yields no new fault.
      var newFaultsList = (object[])ConfigFacade.AccessOnlineSymbolData.ReadSymbolValue("r_r000945");
      return  CheckIfAnyNewActiveFaultCreated(oldFaults, newFaultsList);
    }

    internal bool CheckIfAnyNewActiveFaultCreated(ArrayList oldActiveFaults, object[] newActiveFaults)
    {
      var newList = new ArrayList();

      if(newActiveFaults==null)
         return false;
      // Exactly the first eight entries are examined, so the array must hold at least eight; zero
      // codes are treated as empty slots.
      for (var i = 0; i <= 7; i++)
      {
        if (Convert.ToInt32(newActiveFaults[i]) != 0)
          newList.Add(newActiveFaults[i].ToString());
      }

      return CompareOldListWithNewList(oldActiveFaults, newList);
    }

    internal bool CheckIfAnyNewAlarmCreated(ArrayList oldFaults)
    {
      var alarmList = (object[])ConfigFacade.AccessOnlineSymbolData.ReadSymbolValue("r_r002122");
      var removedTime = (object[])ConfigFacade.AccessOnlineSymbolData.ReadSymbolValue("r_r002125");

      return CheckIfAnyNewActiveAlarmCreated(oldFaults,alarmList,removedTime);
    }

    internal bool CheckIfAnyNewActiveAlarmCreated(ArrayList oldAlarms, object[] alarmList, object[] removedTime)
    {
      var newList = new ArrayList();

      if(alarmList==null)
        return false;
      for (var i = 0; i <= 7; i++)
      {
        // An alarm counts as active only while its removal time is zero; removedTime must also
        // hold eight entries and must not be null.
        var isTimeRemoved = Convert.ToInt32(removedTime[i]) == 0;
        // The non-short-circuit '&' evaluates both conditions, which here only matters because
        // both are already computed.
        if (Convert.ToInt32(alarmList[i]) != 0 & isTimeRemoved)
          newList.Add(alarmList[i].ToString());
      }
      return CompareOldListWithNewList(oldAlarms, newList);
    }
    private bool CompareOldListWithNewList(ArrayList oldList, ArrayList newList)
    {
      // Any difference in count or order counts as new, so a resolved fault or reordered entries
      // also return true; entries in oldList must not be null.
      if (newList.Count != oldList.Count)
        return true;

      for (var i = 0; i < newList.Count; i++)
      {
        if (oldList[i].ToString() != newList[i].ToString())
          return true;
      }
      return false;
    }
  }
}
