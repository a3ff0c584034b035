using Newtonsoft.Json;

namespace SoftwareUpdate {
  /// <summary>
  /// Lowercase property names serve directly as JSON keys for Json.NET, so renaming one changes the
  /// key it writes and reads. Only UpdateType and FilePath take their key from an attribute instead
  /// of their name.
  /// </summary>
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

    /// <summary>
    /// Kept as "type" on the wire, whatever the property is called.
    /// </summary>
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

    /// <summary>
    /// Kept as "path" on the wire, whatever the property is called.
    /// </summary>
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
