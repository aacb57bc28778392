/*
 * Holds two fixed service identifiers, one for messages and one for feedback.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL
{
    internal class ServiceId
    {
        internal static readonly string MESSAGE_CONFIG = "FC2.Messages";
        internal static readonly string FEEDBACK_SERVICE = "FC2BusinessLogic.FeedbackService";
    }
}
