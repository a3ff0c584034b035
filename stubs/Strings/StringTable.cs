// Stand-in for the program's hidden string table (see README, "Stand-ins").
// Every entry is a placeholder made from its number, "#" + n, the same on every call,
// unless the program's .config has an appSettings entry keyed by that number.
using System.Configuration;

namespace ResourceStrings
{
    public static class StringTable
    {
        public static string Get(int n)
        {
            return ConfigurationManager.AppSettings[n.ToString()] ?? "#" + n;
        }

        public static string GetString(int n)
        {
            return Get(n);
        }
    }
}

namespace StringResources
{
    public static class StringTable
    {
        public static string Get(int n)
        {
            return ResourceStrings.StringTable.Get(n);
        }

        public static string GetString(int n)
        {
            return ResourceStrings.StringTable.Get(n);
        }
    }
}

namespace jalrovio
{
    public static class Tools
    {
        public static string GetFormString(int n)
        {
            return ResourceStrings.StringTable.Get(n);
        }
    }
}

namespace LanguageResource
{
    // The same hidden table keyed by name: it returns the name, except for the entries that
    // the project file format needs to work at all (the file dialog filter and the text encodings).
    public static class JalroVioResource
    {
        public static string GetString(string name)
        {
            switch (name)
            {
                case "FormLad_String16":
                    return name + "|*" + ResourceStrings.StringTable.Get(3942);
                case "FormLad_String17":
                case "FormLad_String20":
                case "FormLad_String23":
                case "FormLad_String27":
                case "FormLad_String32":
                case "FormLad_String34":
                    return "utf-8";
                default:
                    return name;
            }
        }
    }
}
