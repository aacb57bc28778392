/*
 * Holds one fault record as read-only values, set once by the constructor. The code, the value and
 * the four time parts are typed as object, so whatever types the caller passes are kept unchanged.
 * The two indexes are int.
 */
#region Imports


#endregion

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces
{
    public class Fault
    {
        /// <summary>
        /// Stores each argument as given, with no checks, so null is accepted for every object
        /// argument.
        /// </summary>
        public Fault(object faultCode, object faultIntValue, object faultTimeReceivedDays,
            object faultTimeReceivedMillis, object faultTimeRemovedDays, object faultTimeRemovedMillis,
            int faultIndex, int faultAcknowledgeIndex)
        {
            FaultCode = faultCode;
            FaultIntValue = faultIntValue;
            FaultTimeReceivedDays = faultTimeReceivedDays;
            FaultTimeReceivedMillis = faultTimeReceivedMillis;
            FaultTimeRemovedDays = faultTimeRemovedDays;
            FaultTimeRemovedMillis = faultTimeRemovedMillis;
            FaultIndex = faultIndex;
            FaultAcknowledgeIndex = faultAcknowledgeIndex;
        }
        /// <summary>
        /// The received and removed times each arrive as a days part and a milliseconds part, and
        /// the two parts are kept separately.
        /// </summary>
        public object FaultTimeRemovedMillis { get;}
        public object FaultTimeRemovedDays { get; }
        public object FaultCode { get; }
        public object FaultIntValue { get; }
        public object FaultTimeReceivedDays { get; }
        public object FaultTimeReceivedMillis { get; }
        public int FaultIndex { get; }
        public int FaultAcknowledgeIndex { get; }
    }
}
