// The updater lorvilor, run as the program (its paths end in Environment.Exit) in a child
// process under the test run's X display, against stubs/update-server; windows read and
// driven with xdotool (Mono gives each control an X window named by its text).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// Each test gets its own temporary folder holding a copy of the updater and its two libraries;
/// Dispose kills every process the test started that is still running and removes the folder.
/// </summary>
public class LorvilorTests : IDisposable
{
    /// <summary>
    /// The GUID in the folder name keeps the folders of separate tests and runs apart.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "lorvilor-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Only the download test sets sleeping; Dispose skips whichever of the three is null.
    /// </summary>
    Process server, app, sleeping;

    public LorvilorTests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "srv"));
        // Copied from the test output folder, so the updater runs from, and writes into, a folder
        // the test owns.
        foreach (string f in new[] { "lorvilor.exe", "DotNetZip.dll", "Newtonsoft.Json.dll" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
    }

    public void Dispose()
    {
        foreach (Process p in new[] { app, server, sleeping })
            if (p != null && !p.HasExited) p.Kill();
        Directory.Delete(dir, true);
    }

    static Process Run(string file, string args, string cwd = null)
    {
        // Output is redirected so xdotool's replies and the server's first line can be read; UTF-8
        // keeps window names with non-ASCII text intact.
        return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = cwd ?? "",
            RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = Encoding.UTF8 });
    }

    static string X(string args)
    {
        Process p = Run("xdotool", args);
        string s = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return s;
    }

    /// <summary>
    /// One window name per line; the split also yields a trailing empty entry.
    /// </summary>
    static string[] Windows() => X("search --name . getwindowname %@").Split('\n');

    static bool Until(Func<bool> ok)
    {
        // Up to 100 checks, 200 ms apart, about 20 seconds. It returns false rather than throwing,
        // so the caller asserts.
        for (int i = 0; i < 100; i++, Thread.Sleep(200))
            if (ok()) return true;
        return false;
    }

    static int FreePort()
    {
        // Port 0 makes the system pick a free port, which is released at once; nothing listens on
        // it afterwards.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    int Serve(string extra = "")
    {
        string zip = Path.Combine(dir, "srv", "pkg.zip"), root = AppDomain.CurrentDomain.BaseDirectory;
        // A one-entry package, new.txt holding 1.1.0, which the download test later finds in the
        // updater's folder.
        using (var z = new Ionic.Zip.ZipFile()) { z.AddEntry("new.txt", "1.1.0"); z.Save(zip); }
        while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
        // With port 0 the stub server picks its own port; the extra flags go before the package
        // path.
        server = Run("python3", "stubs/update-server/server.py --port 0 --vercode 2 --vername 1.1.0 --notes fixes " + extra + " " + zip, root);
        // The port is taken from the last space-separated word of the server's first output line,
        // parsed as a URI.
        return new Uri(server.StandardOutput.ReadLine().Split(' ').Last()).Port;
    }

    void Launch(int port, bool fromApp, string stop = null, string install = "")
    {
        // The updater reads the server address from its own config file, under the key shown.
        File.WriteAllText(Path.Combine(dir, "lorvilor.exe.config"),
            "<configuration><appSettings><add key=\"1166\" value=\"http://127.0.0.1:" + port + "/\"/></appSettings></configuration>");
        // The launch argument is a JSON object with keys as written; fromApp, the process name to
        // stop and the install command change from test to test.
        var a = new JObject { ["#24"] = "1700000000", ["#36"] = fromApp, ["#56"] = new JArray(stop == null ? new string[0] : new[] { stop }),
            ["#76"] = 1L, ["#92"] = "jalrovio", ["#112"] = "jalrovio", ["#138"] = 1, ["#156"] = "1.0.0", ["#174"] = 1, ["#194"] = "",
            ["#214"] = 1L, ["#234"] = "当前说明", ["#258"] = 0, ["#276"] = install };
        // Encoded as URL-safe Base64: the padding is dropped, and + and / become - and _.
        string arg = Convert.ToBase64String(Encoding.UTF8.GetBytes(a.ToString(Formatting.None))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        app = Run("mono", "lorvilor.exe " + arg, dir);
    }

    [Fact]
    public void ArgumentFillsWindowUntilCheckAnswers()
    {
        // Nothing listens on a fresh free port, so the window stays in its checking state while
        // its texts are read.
        Launch(FreePort(), true);
        Assert.True(Until(() => Windows().Contains("1.0.0")));
        string[] w = Windows();
        Assert.Contains("jalrovio 更新说明：", w);
        Assert.Contains("当前说明", w);
        Assert.Contains("检查中...", w);
    }

    [Fact]
    public void CheckShowsNewerVersionAndNotes()
    {
        Launch(Serve(), false);
        Assert.True(Until(() => Windows().Contains("1.1.0 (有更新)")));
        Assert.Contains("fixes", Windows());
    }

    [Fact]
    public void DownloadUnpacksStopsProcessAndRunsInstallCommand()
    {
        // A copy of sleep under a random name, so the updater can stop it by name without touching
        // other sleep processes.
        string sleeper = Path.Combine(dir, "lvs" + Guid.NewGuid().ToString("N").Substring(0, 8)), script = Path.Combine(dir, "install.sh");
        File.WriteAllText(script, "#!/bin/sh\ntouch " + dir + "/installed\n");
        Run("cp", "/bin/sleep " + sleeper).WaitForExit();
        Run("chmod", "+x " + script).WaitForExit();
        sleeping = Run(sleeper, "60");
        Launch(Serve(), true, Path.GetFileName(sleeper), script);
        Assert.True(Until(() => Windows().Contains("1.1.0 (有更新)")));
        // Focuses the window whose name is exactly #836 and presses Enter.
        X("search --name ^#836$ windowfocus key Return");
        // A box with an OK button appears; Enter answers it, and the updater then exits.
        Assert.True(Until(() => Windows().Contains("OK")));
        X("key Return");
        Assert.True(app.WaitForExit(20000));
        // Mono may end this exit in the message box's finalizer (a GDI+ error, code 255)
        Assert.True(app.ExitCode == 1 || app.StandardError.ReadToEnd().Contains("Component.Finalize"));
        // The package's entry now sits in the updater's folder with its content.
        Assert.Equal("1.1.0", File.ReadAllText(Path.Combine(dir, "new.txt")));
        Assert.True(sleeping.HasExited);
        // The install command may finish after the updater exits, so its marker file is polled
        // for.
        Assert.True(Until(() => File.Exists(Path.Combine(dir, "installed"))));
    }

    [Fact]
    public void NoNewerVersionClosesWithoutInstallingEvenWhenForced()
    {
        // The server reports version code 1 with the force flag; the updater exits by itself with
        // code 2.
        Launch(Serve("--vercode 1 --force"), false);
        Assert.True(app.WaitForExit(20000));
        Assert.Equal(2, app.ExitCode);
    }

    [Fact]
    public void FailureCode332ShowsBoxAndCloses()
    {
        Launch(Serve("--fail 332"), true);
        Assert.True(Until(() => Windows().Contains("OK")));
        X("key Return");
        Assert.True(app.WaitForExit(20000));
        // After the box for failure 332 is answered, the exit code is 0.
        Assert.Equal(0, app.ExitCode);
    }

    [Fact]
    public void ServerDownClosesWhenNotFromApp()
    {
        // No server is listening and the launch is not from the app, so the updater exits by
        // itself with code 0.
        Launch(FreePort(), false);
        Assert.True(app.WaitForExit(20000));
        Assert.Equal(0, app.ExitCode);
    }
}
