// Stand-in for the host framework: the failure of an upload, with its message id and arguments.
using System;

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData.Upload
{
    public class UploadException : Exception
    {
        public UploadException(string messageId, params object[] arguments) : base(messageId)
        {
            MessageId = messageId;
            Arguments = arguments;
        }

        public string MessageId { get; }
        public object[] Arguments { get; }
    }
}
