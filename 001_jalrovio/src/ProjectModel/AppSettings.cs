using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using jalrovio.Properties;

namespace ProjectModel
{
    /// <summary>
    /// The editor's settings. Port, LastPath, History and Model are kept between runs in the
    /// user settings; the rest are the limits of the controller family, indexed by Model.
    /// </summary>
    public static class AppSettings
    {
        public static string Port
        {
            get { return Settings.Default.Port; }
            set { Settings.Default.Port = value; Settings.Default.Save(); }
        }

        public static string LastPath
        {
            get { return Settings.Default.LastPath; }
            set { Settings.Default.LastPath = value; Settings.Default.Save(); }
        }

        /// <summary>Recently opened files, newest first; stored one path a line.</summary>
        public static List<string> History
        {
            get { return (Settings.Default.History ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList(); }
            set { Settings.Default.History = string.Join("\n", value); Settings.Default.Save(); }
        }

        public static int Model
        {
            get { return Settings.Default.Model; }
            set { Settings.Default.Model = value; Settings.Default.Save(); }
        }

        public static int Offset
        {
            get { return Model; }
        }

        /// <summary>Program words per model.</summary>
        public static readonly int[] ProgramWordLimits = { 1000 };
        /// <summary>Register that the download frames are written to, per model.</summary>
        public static readonly ushort[] DownloadRegisters = { 0x8000 };
        /// <summary>Program words per download frame.</summary>
        public const int FrameWords = 100;
        /// <summary>Last word of every download frame.</summary>
        public const ushort MagicCode = 0xAA55;
        /// <summary>Rows of the parameter table.</summary>
        public const int ParamRows = 8;

        public static readonly Color ErrorColor = Color.Red;
        public static readonly Color OkColor = Color.Green;
        public static readonly Color TextColor = Color.Black;
        public static readonly Color HighlightColor = Color.White;
        public static readonly Color AlternateColor = Color.LightGray;
    }
}
