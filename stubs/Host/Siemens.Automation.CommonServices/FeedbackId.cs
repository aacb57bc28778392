// Stand-in for the host framework: the id of a message: the service id and the message id.
using System;

namespace Siemens.Automation.CommonServices
{
    public sealed class FeedbackId : IComparable
    {
        public FeedbackId(string serviceId, string messageId)
        {
            ServiceId = serviceId;
            MessageId = messageId;
        }

        public string ServiceId { get; }
        public string MessageId { get; }

        public int CompareTo(object obj)
        {
            var other = obj as FeedbackId;
            if (other == null)
                return 1;
            int c = string.CompareOrdinal(ServiceId, other.ServiceId);
            return c != 0 ? c : string.CompareOrdinal(MessageId, other.MessageId);
        }

        public override string ToString() => ServiceId + "/" + MessageId;
    }
}
