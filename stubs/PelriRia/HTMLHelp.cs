// Stand-in for the maker's PelriRia.HTMLHelp library, which is not available here.
// The HTML Help viewer is a Windows program, so the topic asked for is written to standard output.
using System;

namespace PelriRia.HTMLHelp
{
    public static class Helper
    {
        public static void ShowTopic(object parent, string helpName, int topicId)
        {
            Console.WriteLine("Help {0}, topic {1}", helpName, topicId);
        }
    }
}
