/*
 * Checks the log writer against real files in a fresh temporary folder. Each test builds a Log,
 * points its Path at the folder and adds entries through a multi-line TextBox, then reads the
 * files back in code page 1251 or inspects the box. The constructor makes the folder and the box,
 * and Dispose removes both, so every test starts with no files. MonthFolder rebuilds the year and
 * month path the files are expected in.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class LogTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps repeated or parallel runs from reading each other's
        /// files.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N"));
        private TextBox box;

        public LogTests()
        {
            Directory.CreateDirectory(directory);
            // The TextBox is created through AppHost.OnUiThread, so the control belongs to
            // AppHost's UI thread rather than to the test thread.
            AppHost.OnUiThread(() => box = new TextBox { Multiline = true });
        }

        public void Dispose()
        {
            box.Dispose();
            // The recursive delete also removes the logs tree that the tests created under the
            // folder.
            Directory.Delete(directory, true);
        }

        // Path\logs\yyyy\MMMM\ built as Log builds it (MONO_IOMAP=all maps the backslashes).
        private string MonthFolder => directory + @"\logs\" + DateTime.Now.ToString("yyyy") + @"\" + DateTime.Now.ToString("MMMM") + @"\";

        [Fact]
        public void AddAppendsEveryEntryWithIdAndCodeToTheDailyFileInCodePage1251()
        {
            var log = new Log { Path = directory };
            // The ID 0x1A2B is written as eight hex digits, 0x00001A2B. The Debug entry below
            // still reaches the file, though the screen would hide it.
            log.Add(0x1A2B, box, "Info", 5, "- >>", "Привет");
            log.Add(0x1A2B, box, "Debug", 7, "<<", "hidden on screen");
            // The name uses the current culture's short date unchanged, so this expects a culture
            // whose dates contain no '/'.
            string[] lines = File.ReadAllLines(MonthFolder + "monitoring — " + DateTime.Now.Date.ToShortDateString() + ".log", Encoding.GetEncoding(1251));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("] ID: 0x00001A2B [5] Info: - >> Привет", lines[0]);
            Assert.EndsWith("] ID: 0x00001A2B [7] Debug: << hidden on screen", lines[1]);
        }

        [Fact]
        public void OutsideDebugTheScreenHidesDebugExceptionAndSerialPortEntriesAndTheCode()
        {
            var log = new Log { Path = directory };
            foreach (var type in new[] { "Info", "Debug", "Exception", "Serial port" })
                log.Add(1, box, type, 5, "- >>", "text");
            // Only the Info entry reaches the box, with a bracketed prefix and without the ID or
            // the [5] code. The pattern \r?\n accepts either line ending.
            Assert.Matches(@"^\[[^\]]+\] Info: - >> text\r?\n$", box.Text);

            // With isDebug set, Debug entries and their code appear on screen, still with no ID
            // after the prefix.
            log.isDebug = true;
            log.Add(1, box, "Debug", 7, "<<", "now shown");
            Assert.EndsWith("] [7] Debug: << now shown" + Environment.NewLine, box.Text);
        }

        [Fact]
        public void UnderACultureWhoseDatesHaveSlashesTheDailyFilesStayInTheMonthFolder()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // en-US short dates contain '/', which would otherwise split a file name into further
            // folders.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var log = new Log { Path = directory };
                log.Add(1, box, "Info", 5, "- >>", "text");
                // The chained assignment points both lists at the same folder, because setting
                // Path on the Log itself does not set theirs.
                log.listOfDevices.Path = log.listOfAttachedDevices.Path = directory;
                log.listOfDevices.Add(205123456789, 861234567890123, "8970101");
                log.listOfAttachedDevices.Create("Подключено датчиков: 0", "657M");
                // Every file name is expected to carry the date with each '/' replaced by '.'.
                var date = DateTime.Now.ToShortDateString().Replace('/', '.');
                // Ordinal sorting keeps the expected order independent of the culture that is set.
                Assert.Equal(new[] { $"attached_devices_657M — {date}.log", $"list_of_devices — {date}.csv", $"monitoring — {date}.log" },
                    Directory.GetFiles(MonthFolder).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ListOfDevicesWritesAHeaderAndEachDeviceOnce()
        {
            // The list is used on its own, with only its own Path set.
            var list = new Log().listOfDevices;
            list.Path = directory;
            list.Add(205123456789, 861234567890123, "8970101");
            // Adding the same device a second time adds no second row.
            list.Add(205123456789, 861234567890123, "8970101");
            list.Add(216000000001, 0, "8970102"); // no IMEI: dropped
            list.Add(216000000001, 861234567890124, "8970102");
            // The tab-separated header row comes first, followed by one row per accepted device,
            // in the order they were added.
            Assert.Equal(new[] { "SERIALNUM\tIMEI\tICCID", "205123456789\t861234567890123\t8970101", "216000000001\t861234567890124\t8970102" },
                File.ReadAllLines(MonthFolder + "list_of_devices — " + DateTime.Now.ToShortDateString() + ".csv", Encoding.GetEncoding(1251)));
        }
    }
}
