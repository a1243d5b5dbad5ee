// Stand-in for the update server (stubs/UpdateServer): the served folder.
// The folder is laid out the way the program's manifest tool writes it (src/Form1.UpdateJson.cs,
// updateJsonFilesToolStripMenuItem_Click): app.json + app/, firmware.json + firmwaries/
// (doc.json, driver.json, doc/ and drivers/ may be there too; nothing here serves them).
// Manifests are computed on every request from the JSON files, with size, write time and MD5
// taken from the files themselves, in the tool's formats.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UpdateServer
{
    public sealed class Folder
    {
        public const string AppJsonName = "app.json";
        public const string FirmwareJsonName = "firmware.json";
        public const string AppDir = "app";
        public const string FirmwareDir = "firmwaries";

        static readonly JsonSerializerOptions WriteOptions = new JsonSerializerOptions
        {
            // As the tool writes its files: Cyrillic kept readable, indented.
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            WriteIndented = true
        };

        readonly string root;
        readonly ConcurrentDictionary<string, bool> warned = new ConcurrentDictionary<string, bool>();

        public Folder(string root)
        {
            this.root = Path.GetFullPath(root);
        }

        public string Root => root;

        /// <summary>Thrown when a manifest source file is missing (404) or unreadable (500).</summary>
        public sealed class SourceException : Exception
        {
            public int Status { get; }
            public SourceException(int status, string message) : base(message) { Status = status; }
        }

        public static string Serialize<T>(T value) => JsonSerializer.Serialize(value, WriteOptions);

        /// <summary>
        /// The app manifest: one AppQuery per fullsetup/setup entry of app.json whose file is in
        /// app/, in file order (the program keeps the version of the last entry it accepts).
        /// </summary>
        public List<AppQuery> AppManifest()
        {
            var apps = ReadList<AppJson>(AppJsonName);
            var result = new List<AppQuery>();
            foreach (var app in apps)
            {
                if (app == null)
                    continue;
                if ((app.version ?? "").Split('.').Length != 4)
                    WarnOnce($"app.json: version \"{app.version}\" of \"{app.name}\" is not four dot-separated parts; the program downloads nothing for it");
                foreach (var list in new[] { app.fullsetup, app.setup })
                {
                    if (list == null)
                        continue;
                    foreach (var fi in list)
                    {
                        if (fi == null)
                            continue;
                        var path = ResolveFile(AppDir, fi.name);
                        if (path == null)
                        {
                            WarnOnce($"app.json: \"{fi.name}\" of \"{app.name}\" {app.version} is not a file in {AppDir}/; left out of the manifest");
                            continue;
                        }
                        if (!fi.name.Contains(".fullsetup") && !fi.name.Contains(".setup"))
                            WarnOnce($"app.json: \"{fi.name}\" has neither \".fullsetup\" nor \".setup\" in its name; the program ignores it");
                        if (!fi.name.Contains("win-x64") && !fi.name.Contains("win-x86"))
                            WarnOnce($"app.json: \"{fi.name}\" has neither \"win-x64\" nor \"win-x86\" in its name; the program never downloads it");
                        var info = new FileInfo(path);
                        WarnIfEmpty(info);
                        result.Add(new AppQuery
                        {
                            type = "app",
                            description = app.name,
                            version = app.version,
                            name = fi.name,
                            md5 = Md5(info),
                            lastModified = FormatTime(info),
                            contentLength = info.Length.ToString(CultureInfo.InvariantCulture)
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The firmware manifest: one FirmwareQuery per firmware.json entry whose file is in
        /// firmwaries/; id is the entry's position in firmware.json, as the tool renumbers it.
        /// </summary>
        public List<FirmwareQuery> FirmwareManifest()
        {
            var firmwares = ReadList<FirmwareJson>(FirmwareJsonName);
            var result = new List<FirmwareQuery>();
            for (int i = 0; i < firmwares.Count; i++)
            {
                var fw = firmwares[i];
                if (fw == null)
                    continue;
                var path = ResolveFile(FirmwareDir, fw.name);
                if (path == null)
                {
                    WarnOnce($"firmware.json: \"{fw.name}\" (type {fw.type}) is not a file in {FirmwareDir}/; left out of the manifest");
                    continue;
                }
                var info = new FileInfo(path);
                WarnIfEmpty(info);
                result.Add(new FirmwareQuery
                {
                    id = i,
                    type = fw.type,
                    model = fw.model,
                    description = fw.description,
                    softwareVersion = fw.softwareVersion,
                    hardwareVersion = fw.hardwareVersion,
                    name = fw.name,
                    md5 = Md5(info),
                    lastModified = FormatTime(info),
                    contentLength = info.Length.ToString(CultureInfo.InvariantCulture)
                });
            }
            return result;
        }

        /// <summary>
        /// Full path of the file NAME inside the subfolder SUB of the root, or null when it is missing.
        /// </summary>
        public string ResolveFile(string sub, string name)
        {
            string full = Path.Combine(root, sub, name);
            return File.Exists(full) ? full : null;
        }

        List<T> ReadList<T>(string fileName)
        {
            string path = Path.Combine(root, fileName);
            if (!File.Exists(path))
                throw new SourceException(404, $"{fileName} is missing in {root}");
            try
            {
                // ReadAllText drops a byte order mark, if a hand-written file has one. Default
                // options, as the program's tool reads the file: property names are case-sensitive.
                var list = JsonSerializer.Deserialize<List<T>>(File.ReadAllText(path));
                return list ?? new List<T>();
            }
            catch (Exception ex)
            {
                throw new SourceException(500, $"{fileName} can't be read: {ex.Message}");
            }
        }

        // The tool's format: local write time, 24-hour clock, no time zone.
        static string FormatTime(FileInfo info) =>
            info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        // The tool's format: uppercase hex, no separators.
        static string Md5(FileInfo info)
        {
            using (var md5 = MD5.Create())
            using (var stream = info.OpenRead())
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
        }

        void WarnIfEmpty(FileInfo info)
        {
            if (info.Length == 0)
                WarnOnce($"{info.Name} is empty: the program's download progress divides by its size and fails");
        }

        void WarnOnce(string message)
        {
            if (warned.TryAdd(message, true))
                Program.Log("warning: " + message);
        }
    }
}
