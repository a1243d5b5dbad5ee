// Stand-in for the update server (stubs/UpdateServer): the JSON shapes it reads and writes.
// They mirror the program's classes in src/User/Update.cs, property for property (the program
// reads them with System.Text.Json's default options, so names are case-sensitive and types
// must match: in AppQuery/FirmwareQuery contentLength is a JSON string, id and type numbers).
//   AppJson, FirmwareJson  - the folder's app.json and firmware.json (written by Form1.UpdateJson.cs).
//   AppQuery, FirmwareQuery - what GET api/files?type=app and GET api/devices answer.
using System.Collections.Generic;

namespace UpdateServer
{
    public class AppJson
    {
        public class fileInfo
        {
            public string name { get; set; } = "Undefined";
            public string lastModified { get; set; } = "Undefined";
            public long contentLength { get; set; }
        }

        public class linkInfo
        {
            public string name { get; set; } = "Undefined";
            public string link { get; set; } = "Undefined";
        }

        public string name { get; set; } = "Undefined";
        public string version { get; set; } = "Undefined";
        public List<fileInfo> fullsetup { get; set; } = new List<fileInfo>();
        public List<fileInfo> setup { get; set; } = new List<fileInfo>();
        public List<linkInfo> links { get; set; } = new List<linkInfo>();
    }

    public class FirmwareJson
    {
        public int id { get; set; }
        public int type { get; set; }
        public string model { get; set; } = "Undefined";
        public string description { get; set; } = "Undefined";
        public string softwareVersion { get; set; } = "Undefined";
        public string hardwareVersion { get; set; } = "Undefined";
        public string name { get; set; } = "Undefined";
        public string md5 { get; set; } = "Undefined";
        public string lastModified { get; set; } = "Undefined";
        public long contentLength { get; set; }
    }

    public class AppQuery
    {
        public string type { get; set; } = "Undefined";
        public string description { get; set; } = "Undefined";
        public string version { get; set; } = "Undefined";
        public string name { get; set; } = "Undefined";
        public string md5 { get; set; } = "Undefined";
        public string lastModified { get; set; } = "Undefined";
        public string contentLength { get; set; } = "Undefined";
    }

    public class FirmwareQuery
    {
        public int id { get; set; }
        public int type { get; set; }
        public string model { get; set; } = "Undefined";
        public string description { get; set; } = "Undefined";
        public string softwareVersion { get; set; } = "Undefined";
        public string hardwareVersion { get; set; } = "Undefined";
        public string name { get; set; } = "Undefined";
        public string md5 { get; set; } = "Undefined";
        public string lastModified { get; set; } = "Undefined";
        public string contentLength { get; set; } = "Undefined";
    }
}
