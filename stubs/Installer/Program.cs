// STAND-IN for the program's installer (test helper, not part of the program). The update server
// stand-in serves this file under an installer's name (e.g. ConfigurationTool.1.0.1.0.win-x64.fullsetup.exe);
// the program downloads it and starts it with /SILENT (Mono runs a managed .exe with mono).
// It installs nothing: it appends one line, "<its own file name> <arguments>", to installer.log
// in the folder $INSTALLER_LOG_DIR, or beside itself when that is not set.
using System;
using System.IO;

namespace Installer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var self = typeof(Program).Assembly.Location;
            var dir = Environment.GetEnvironmentVariable("INSTALLER_LOG_DIR") ?? Path.GetDirectoryName(self);
            File.AppendAllText(Path.Combine(dir, "installer.log"), Path.GetFileName(self) + " " + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
