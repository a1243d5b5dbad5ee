/*
 * Checks that Config and its per-model Config.Device files survive a write and a read from disk,
 * and how DeviceVersion formats version text. xUnit builds a new instance for each test, so the
 * constructor gives every test its own empty temporary folder and Dispose deletes it. The first
 * test saves through a Config and reads back through a second one. The other tests write
 * config.ini or model files directly and check how odd values, empty model names and another
 * model's keys are read.
 */
using System;
using System.IO;
using System.Text;
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class ConfigTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each test's folder name is unique
        /// and safe to use as a path.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "config-" + Guid.NewGuid().ToString("N"));

        public ConfigTests() => Directory.CreateDirectory(directory);

        /// <summary>
        /// The recursive delete also removes config.ini and every model_*.ini the test wrote.
        /// </summary>
        public void Dispose() => Directory.Delete(directory, true);

        [Fact]
        public void SavedSettingsAndTheModelFileAreReadBack()
        {
            var config = new Config();
            config.OpenFile(directory + "\\config.ini"); // no file yet: fixes the folder, as at start-up
            config.port_name = "COM7";
            config.baudrate = 57600;
            config.login = "operator";
            config.password = "secret";
            // The assertion below shows that model 205's settings are kept in model_640m.ini.
            var model = config.Model(205);
            model.firmware = @"C:\firmware\rbgu_3.6.hex";
            model.time_zone = -3;
            model.host_name = "server.example.ru";
            (model.max_active_time, model.max_reg_time, model.battery_level, model.period_read_sensor) = (300, 240, 15, 60);
            // SaveModel writes the model's own file. SaveFile writes config.ini, which names that
            // model file, so the next Config can find it.
            config.SaveModel(205);
            config.SaveFile(directory + "\\config.ini");
            Assert.True(File.Exists(directory + "\\model_640m.ini"));

            var read = new Config();
            read.OpenFile(directory + "\\config.ini");
            Assert.Equal(("COM7", 57600, "operator", "secret"), (read.port_name, read.baudrate, read.login, read.password));
            model = read.Model(205);
            Assert.Equal((@"C:\firmware\rbgu_3.6.hex", (sbyte)-3, "server.example.ru"), (model.firmware, model.time_zone, model.host_name));
            // Model 999 has no saved settings, so the numeric limits checked next must come from
            // the fallback as well as the firmware path.
            var fallback = read.Model(999);
            Assert.Equal(@"C:\firmware\rbgu_3.6.hex", fallback.firmware); // the first saved model seeds the fallback
            Assert.Equal(((ushort)300, (ushort)240, (byte)15, (ushort)60), (fallback.max_active_time, fallback.max_reg_time, fallback.battery_level, fallback.period_read_sensor));
        }

        [Fact]
        public void AnUnparsableBaudRateGivesZeroAndAnEmptyModelNameFallsBackToTheFixedFileName()
        {
            new Config.Device(648) { firmware = "hdc.hex" }.SaveFile(directory + "\\model_648m.ini");
            // BaudRate "fast" is not a number, and Model648M is empty. The text is written in code
            // page 1251, the encoding the model files are read with.
            File.WriteAllText(directory + "\\config.ini", "{\r\n  PortName: \"COM3\",\r\n  BaudRate: fast,\r\n  Model648M: \"\"\r\n}", Encoding.GetEncoding(1251));
            var read = new Config();
            read.OpenFile(directory + "\\config.ini");
            // Model 216 gets "hdc.hex", so with the name empty it reads the fixed model_648m.ini
            // written above.
            Assert.Equal(("COM3", 0, "hdc.hex"), (read.port_name, read.baudrate, read.Model(216).firmware));
        }

        [Fact]
        public void EachModelReadsOnlyItsOwnKeyGroups()
        {
            new Config.Device(648) { max_active_time = 300, psm = 1, active_time = 20, leakage = 700, host_name = "host" }.SaveFile(directory + "\\model.ini");
            var same = new Config.Device(648);
            same.OpenFile(directory + "\\model.ini");
            // MaxActiveTime (300, too big for a byte) comes before ActiveTime and must not spoil it.
            Assert.Equal(((ushort)300, (byte)1, (byte)20, (ushort)700, "host"), (same.max_active_time, same.psm, same.active_time, same.leakage, same.host_name));
            // A 640 reading the 648's file picks up only the shared HostName. Its 648-only fields
            // stay at zero.
            var other = new Config.Device(640);
            other.OpenFile(directory + "\\model.ini");
            Assert.Equal(((ushort)0, (byte)0, (byte)0, "host"), (other.max_active_time, other.psm, other.active_time, other.host_name));
            // Model 669 has its own group for psm, tau, active_time and leakage, so it gets them
            // back from its own file.
            new Config.Device(669) { psm = 1, tau = 5, active_time = 20, leakage = 700 }.SaveFile(directory + "\\model_669m.ini");
            var seals = new Config.Device(669);
            seals.OpenFile(directory + "\\model_669m.ini");
            Assert.Equal(((byte)1, (byte)5, (byte)20, (ushort)700), (seals.psm, seals.tau, seals.active_time, seals.leakage));
        }

        /// <summary>
        /// A trailing ".0" is dropped unless showLastZero is set. "7\0\0" ends at the NUL
        /// characters and gives "7" with Minor -1, because there is no minor part.
        /// </summary>
        [Theory]
        [InlineData("3.6.0", false, "3.6", 3, 6)]
        [InlineData("3.6.0", true, "3.6.0", 3, 6)]
        [InlineData("3.6.1", false, "3.6.1", 3, 6)]
        [InlineData("7\0\0", true, "7", 7, -1)]
        public void DeviceVersionText(string version, bool showLastZero, string text, int major, int minor)
        {
            var parsed = new DeviceVersion(version, showLastZero);
            Assert.Equal((text, major, minor), (parsed.ToString(), parsed.Major, parsed.Minor));
        }
    }
}
