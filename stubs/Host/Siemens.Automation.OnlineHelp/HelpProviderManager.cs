// Stand-in for the host framework: opens the online help at a topic (here: prints the topic).
using System;

namespace Siemens.Automation.OnlineHelp
{
    public static class HelpProviderManager
    {
        public static void ShowContextHelp(HelpTopicReference topic) => Console.WriteLine("[help] " + topic);
    }
}
