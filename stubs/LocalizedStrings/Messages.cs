// Stand-in for the updater's hidden string table (see README, "Stand-ins").
// Every entry is a placeholder made from its number, "#" + n, the same on every call,
// unless the program's .config has an appSettings entry keyed by that number.
using System.Configuration;

namespace LocalizedStrings
{
    public static class Messages
    {
        public static string Get(int n)
        {
            return ConfigurationManager.AppSettings[n.ToString()] ?? "#" + n;
        }
    }
}
