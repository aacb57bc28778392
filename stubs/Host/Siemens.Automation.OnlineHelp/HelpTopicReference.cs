// Stand-in for the host framework: a topic in a help file, by file name and topic id.
namespace Siemens.Automation.OnlineHelp
{
    public class HelpTopicReference
    {
        public HelpTopicReference(string helpFile, int topicId)
        {
            HelpFile = helpFile;
            TopicId = topicId;
        }

        public string HelpFile { get; }
        public int TopicId { get; }

        public override string ToString() => HelpFile + "#" + TopicId;
    }
}
