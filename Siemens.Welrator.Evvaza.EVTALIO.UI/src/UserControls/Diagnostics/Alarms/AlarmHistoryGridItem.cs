namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Diagnostics.Alarms
{
  using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.Common.GridSupport;

  /// <summary>
  /// Represents one object in the AlarmHistory gid
  /// </summary>
  class AlarmHistoryGridItem : BaseGridDataItem
  {
    public string Message { get; set; }

    public string TimeReceived { get; set; }

    public string TimeResolved { get; set; }

    public string Code { get; set; }
    public sealed override object RowIdent { get; set; }

    /// <summary>
    /// The buffer number is the only property here fixed after construction.
    /// </summary>
    public string AlarmBufferNumber { get; }

    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="code">Unique value for the current message</param>
    /// <param name="timeReceived">Time at which the message was generated</param>
    /// <param name="timeResolved">Time at which the message was cancelled</param>
    /// <param name="message">Description of the message</param>
    /// <param name="alarmBufferNumber">Alarm Buffer Number</param>
    internal AlarmHistoryGridItem(int row, string code, string timeReceived, string timeResolved, string message, string alarmBufferNumber)
      : base(row)
    {
      TimeReceived = timeReceived;
      TimeResolved = timeResolved;
      Message = message;
      Code = code;
      // Unlike AlarmGridItem, the row identity is the item itself, so identity follows the object
      // rather than the row index it was built with.
      RowIdent = this;
      AlarmBufferNumber = alarmBufferNumber;
    }
  }
}
