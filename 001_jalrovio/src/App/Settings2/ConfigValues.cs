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
        public const long SoftId = 1;
        public const string SoftName = "jalrovio";
        /// <summary>Processes the updater stops before installing, separated by '|'.</summary>
        public const string ProcessNames = "jalrovio";
        public const int VerCode = 1;
        public const string VerName = "1.0.0";
        public const int HardCode = 0;
        public const string HardName = "标准型";
        public const long ModifyId = 0;
        public const string ModifyNote = "";
        public const int SoftEnv = 0;
        public const string AlternateLabel = "jalrovio";

        public static JArray SplitToJsonArray()
        {
            return new JArray(ProcessNames.Split('|'));
        }
    }
}
