using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Ionic.Zip;

namespace SoftwareUpdate {
  class SoftwareRecord {
    private long softId;
    private string softName;
    private string processName;
    private int versionCode;
    private string versionName;
    private int hardwareCode;
    private string hardwareName;
    private long modifyId;
    private string modifyNote;
    private int softEnvironment;
    private int updateType;
    private int updateStatus;
    private string updateNote;
    private string filePath;
    private long fileLength;
    private bool forceUpdate;

    public long softid {
      get { return softId; }
      set { softId = value; }
    }

    public string softname {
      get { return softName; }
      set { softName = value; }
    }

    public string processname {
      get { return processName; }
      set { processName = value; }
    }

    public int vercode {
      get { return versionCode; }
      set { versionCode = value; }
    }

    public string vername {
      get { return versionName; }
      set { versionName = value; }
    }

    public int hardcode {
      get { return hardwareCode; }
      set { hardwareCode = value; }
    }

    public string hardname {
      get { return hardwareName; }
      set { hardwareName = value; }
    }

    public long modifyid {
      get { return modifyId; }
      set { modifyId = value; }
    }

    public string modifynote {
      get { return modifyNote; }
      set { modifyNote = value; }
    }

    public int softenv {
      get { return softEnvironment; }
      set { softEnvironment = value; }
    }

    [JsonProperty("type")]
    public int UpdateType {
      get { return updateType; }
      set { updateType = value; }
    }

    public int status {
      get { return updateStatus; }
      set { updateStatus = value; }
    }

    public string updatenote {
      get { return updateNote; }
      set { updateNote = value; }
    }

    [JsonProperty("path")]
    public string FilePath {
      get { return filePath; }
      set { filePath = value; }
    }

    public long length {
      get { return fileLength; }
      set { fileLength = value; }
    }

    public bool forceupdate {
      get { return forceUpdate; }
      set { forceUpdate = value; }
    }
  }
}

namespace UpdaterLauncher {
  static class Program
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new lorvilor.FormMain(args));
    }
  }
}

namespace ZipExtraction {
  class ZipExtractor { // extract zip file
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ExtractZip(string file_path, string target_dir) {
      try {
        using (var zip = ZipFile.Read(file_path)) {
          foreach (var e in zip) {
            if (!LocalizedStrings.Messages.wK5Von6YgL(1374).Equals(e.FileName)) {
              if (!IsWithinDirectory(target_dir, e.FileName)) {
                continue;
              }
              e.Extract(target_dir, ExtractExistingFileAction.OverwriteSilently);
            }
            else {
              try {
                e.Extract(target_dir + LocalizedStrings.Messages.wK5Von6YgL(1406), ExtractExistingFileAction.OverwriteSilently);

                File.Copy(LocalizedStrings.Messages.wK5Von6YgL(1418),LocalizedStrings.Messages.wK5Von6YgL(1458), true);
                Directory.Delete(LocalizedStrings.Messages.wK5Von6YgL(1490),true);
              }
              catch { }
            }
          }
        }
        return true;
      }
      catch {
        return false;
      }
    }

    private static bool IsWithinDirectory(string base_dir, string entry_name) {
      try {
        string root = Path.GetFullPath(string.IsNullOrEmpty(base_dir) ? "." : base_dir);
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString())) {
          root += Path.DirectorySeparatorChar;
        }
        string full = Path.GetFullPath(Path.Combine(root, entry_name));
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
      }
      catch {
        return false;
      }
    }
  }
}

namespace lorvilor.Properties {
  [CompilerGenerated]
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceStore {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        if (resourceMan == null)
        {
          resourceMan = new ResourceManager("lorvilor.Properties.Resources", typeof(Resources).Assembly);
        }
        return resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return resourceCulture; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { resourceCulture = value; }
    }
  }


  [CompilerGenerated]
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance;

    public static Settings Default {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return defaultInstance;
      }
    }

    static Settings()
    {
      defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
    }
  }
}
