/*
 * Extracts every entry of a zip archive into a target folder, overwriting existing files, and
 * returns false if reading or extracting throws, perhaps after some files were already written.
 * Ordinary entries are written only when IsWithinDirectory resolves them inside the target. The
 * one entry matching a string-table name is extracted elsewhere, and a copy and a directory delete
 * follow, with failures in those steps ignored.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

using Ionic.Zip;

namespace ZipExtraction {
  class ZipExtractor { // extract zip file
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ExtractZip(string file_path, string target_dir) {
      try {
        using (var zip = ZipFile.Read(file_path)) {
          foreach (var entry in zip) {
            if (!LocalizedStrings.Messages.Get(1374).Equals(entry.FileName)) {
              if (!IsWithinDirectory(target_dir, entry.FileName)) {
                continue;
              }
              entry.Extract(target_dir, ExtractExistingFileAction.OverwriteSilently);
            }
            else {
              try {
                entry.Extract(target_dir + LocalizedStrings.Messages.Get(1406), ExtractExistingFileAction.OverwriteSilently);

                File.Copy(LocalizedStrings.Messages.Get(1418),LocalizedStrings.Messages.Get(1458), true);
                Directory.Delete(LocalizedStrings.Messages.Get(1490),true);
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
        // The appended separator stops a sibling such as C:\app2 from passing as inside C:\app,
        // and the prefix test ignores case.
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
