using System;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ConfigurationTool.Tests
{
    /// <summary>
    /// Starts stubs/device/device.py on a pty pair (socat) as the device of the given JSON,
    /// changed by `change`; the program's end is Port (/dev/ttyUSB9N).
    /// </summary>
    public sealed class DeviceStandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Port;
        private readonly string stateFile;
        private readonly Process process;

        public DeviceStandIn(string file = "device-235.json", Action<JObject> change = null)
        {
            for (int n = 91; Port == null || File.Exists(Port); n++)
                Port = "/dev/ttyUSB" + n;
            var dir = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var config = JObject.Parse(File.ReadAllText(Path.Combine(Root, "stubs", "device", file)));
            change?.Invoke(config);
            var configFile = Path.Combine(dir, "device.json");
            File.WriteAllText(configFile, config.ToString());
            stateFile = Path.Combine(dir, "state.json");
            process = Process.Start(new ProcessStartInfo("python3",
                $"\"{Path.Combine(Root, "stubs", "device", "device.py")}\" \"{configFile}\" --link {Port} --dev-link {dir}/dev --state \"{stateFile}\" --quiet-polls")
                { UseShellExecute = false, RedirectStandardError = true });
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Log += e.Data + "\n"; };
            process.BeginErrorReadLine();
            Assert.True(AppHost.WaitFor(() => File.Exists(Port), 10000), "the stand-in's pty did not appear");
        }

        /// <summary>Everything the stand-in logged on stderr.</summary>
        public string Log = string.Empty;

        /// <summary>The stand-in's state as it last wrote it.</summary>
        public JObject State
        {
            get
            {
                for (int i = 0; ; i++)
                {
                    try { return JObject.Parse(File.ReadAllText(stateFile)); }
                    catch (Exception) when (i < 50) { System.Threading.Thread.Sleep(20); }
                }
            }
        }

        /// <summary>Sends a signal (STOP, CONT) to the stand-in.</summary>
        public void Signal(string name) =>
            Process.Start(new ProcessStartInfo("kill", $"-{name} {process.Id}") { UseShellExecute = false }).WaitForExit();

        /// <summary>A config.ini for the program that selects this port.</summary>
        public void WriteConfig(string dir, int baudRate = 115200) =>
            File.WriteAllText(Path.Combine(dir, "config.ini"), $"{{\r\n  PortName: \"{Port}\",\r\n  BaudRate: {baudRate}\r\n}}");

        public void Dispose()
        {
            // SIGTERM: the stand-in stops its socat, which removes the port's link
            Process.Start(new ProcessStartInfo("kill", process.Id.ToString()) { UseShellExecute = false }).WaitForExit();
            Assert.True(process.WaitForExit(10000) && AppHost.WaitFor(() => !File.Exists(Port), 10000), "the stand-in did not stop");
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ConfigurationTool.slnx")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }
}
