using Newtonsoft.Json.Linq;

namespace App.Settings2
{
    /// <summary>
    /// This program's product record, handed to the updater. The ten values follow the
    /// updater's SoftInfo fields in order: softid, softname, processname, vercode, vername,
    /// hardcode, hardname, modifyid, modifynote, softenv.
    /// </summary>
    public static class ConfigValues
    {
        public const long MaxSize = 1;
        public const string PrimaryLabel = "jalrovio";
        /// <summary>Processes the updater stops before installing, separated by '|'.</summary>
        public const string PipeSeparatedItems = "jalrovio";
        public const int RetryLimit = 1;
        public const string SecondaryLabel = "1.0.0";
        public const int StartOffset = 0;
        public const string EndOffset = "标准型";
        public const long ElapsedTicks = 0;
        public const string Suffix = "";
        public const int DefaultState = 0;
        public const string AlternateLabel = "jalrovio";

        public static JArray SplitToJsonArray()
        {
            return new JArray(PipeSeparatedItems.Split('|'));
        }
    }
}
