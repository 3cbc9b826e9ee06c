// Stand-in of the program's setup that the maker's server hands out: it installs nothing, it records in
// setup.log beside itself that it ran, with its version.
using System;
using System.IO;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

internal static class Setup
{
    private static void Main()
    {
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.log"), DateTime.Now + " setup " + typeof(Setup).Assembly.GetName().Version + " ran\n");
    }
}
