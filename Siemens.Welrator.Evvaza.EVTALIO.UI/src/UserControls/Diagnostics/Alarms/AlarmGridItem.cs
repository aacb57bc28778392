namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms
{
  using System;
  using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport;

  /// <summary>
  /// Represents one object in the Alarms gid
  /// </summary>
  class AlarmGridItem : BaseGridDataItem
  {
    public string Message { get; }
    public string Time { get; }
    public string Code { get; }
    public sealed override object RowIdent { get; set; }
    public string AlarmBufferNumber { get; }


    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="code">Message Code</param>
    /// <param name="time">Message Time</param>
    /// <param name="message">Message Text</param>
    /// <param name="alarmBufferNumber">Alarm Buffer Number</param>
    internal AlarmGridItem(int row, string code, string time, string message, string alarmBufferNumber)
      : base(row)
    {
      Time = time;
      Message = message;
      Code = code;
      // The row index is boxed into RowIdent, so two items built with the same row have equal
      // identities.
      RowIdent = row;
      AlarmBufferNumber = alarmBufferNumber;
    }
  }
}
