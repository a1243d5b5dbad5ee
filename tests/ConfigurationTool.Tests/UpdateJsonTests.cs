using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class UpdateJsonTests
    {
        // As Form1-Events.cs reads the saved server answers.
        private static List<T> Read<T>(string json) => JsonSerializer.Deserialize<List<T>>(new MemoryStream(Encoding.UTF8.GetBytes(json)));

        [Fact]
        public void AppQueryListIsReadAsTheServerSendsItAndMissingFieldsStayUndefined()
        {
            var apps = Read<Update.AppQuery>("[{\"type\":\"app\",\"description\":\"Конфигуратор «Квант»\",\"version\":\"2.1.0\",\"name\":\"tool.fullsetup.exe\"," +
                "\"lastModified\":\"2024-05-01\",\"contentLength\":\"1048576\"},{\"description\":\"other\"}]");
            Assert.Equal(("app", "Конфигуратор «Квант»", "2.1.0", "tool.fullsetup.exe", "2024-05-01", "1048576"),
                (apps[0].type, apps[0].description, apps[0].version, apps[0].name, apps[0].lastModified, apps[0].contentLength));
            Assert.Equal(("other", "Undefined", "Undefined"), (apps[1].description, apps[1].version, apps[1].contentLength));
        }

        [Fact]
        public void FirmwareQueryListSurvivesARoundTrip()
        {
            var sent = new List<Update.FirmwareQuery>
            {
                new Update.FirmwareQuery { id = 7, type = 216, model = "648M", description = "HDC", softwareVersion = "3.6.0", hardwareVersion = "6.2", name = "648m.hex", md5 = "d41d8cd9", lastModified = "2024-05-01", contentLength = "20480" },
                new Update.FirmwareQuery { id = 8 },
            };
            string Fields(Update.FirmwareQuery f) => string.Join("|", f.id, f.type, f.model, f.description, f.softwareVersion, f.hardwareVersion, f.name, f.md5, f.lastModified, f.contentLength);
            Assert.Equal(sent.Select(Fields), Read<Update.FirmwareQuery>(JsonSerializer.Serialize(sent)).Select(Fields));
        }

        [Fact]
        public void PercentageIsTheRoundedShareOfTheTotal() =>
            Assert.Equal(67, new Update.HttpDownloadProgress { BytesReceived = 2, TotalBytesToReceive = 3 }.Percentage);
    }
}
