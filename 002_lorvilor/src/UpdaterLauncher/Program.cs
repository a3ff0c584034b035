/*
 * Runs the updater window with the command-line arguments, after turning on visual styles and GDI
 * text rendering, both before any window exists.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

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
