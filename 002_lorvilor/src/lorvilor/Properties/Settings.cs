using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace lorvilor.Properties {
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
