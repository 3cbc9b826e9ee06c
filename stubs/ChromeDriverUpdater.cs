// Stand-in of the Chrome driver updater that the maker's server hands out: Debian's chromium-driver already
// matches Debian's Chromium, so it only records Chromium's major version in driver.version beside itself
// (the path it is started by may end in "\ChromeDriverUpdater.exe").
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

internal static class ChromeDriverUpdater
{
    private static void Main()
    {
        var chromium = Process.Start(new ProcessStartInfo("chromium", "--version") { UseShellExecute = false, RedirectStandardOutput = true });
        string dir = Path.GetDirectoryName(typeof(ChromeDriverUpdater).Assembly.Location.Replace('\\', '/'));
        File.WriteAllText(Path.Combine(dir, "driver.version"), Regex.Match(chromium.StandardOutput.ReadToEnd(), @"\d+").Value);
    }
}
