/*
 * Menu and click handlers for the main form, plus a routine that refreshes four JSON catalogues in
 * a folder the user picks. Some handlers open child windows next to the main form, for server,
 * APN, sensors and base stations; others open the log folder or a browser page, save the
 * description text, or request a factory reset. The refresh handler calls one update method for
 * each of app.json, firmware.json, doc.json and driver.json. Each method reads its catalogue,
 * compares entry names with the files in a matching subfolder, copies in each file's size and last
 * write time, and rewrites the catalogue through ModifyFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO.Ports;
using System.Text;
using System.Management;
using System.Diagnostics;
using System.Drawing;
using ConfigurationTool.User;
using System.Text.RegularExpressions;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.WindowsForms;
using GMap.NET;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Security.Cryptography;
using static ConfigurationTool.User.Update;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {

        #region old stuff

        void pbHostName_Click(object sender, EventArgs e)
        {
            // The child window is filled and shown only when hidden, so a second click does not
            // reload settings over values the user is editing.
            if (fServer.Visible == false)
            {
                this.onReadSettings(sender, e);
                this.displaySettings();
                // Quotes are removed before splitting on commas, so a value like "host","5000"
                // becomes host,5000 and then ["host","5000"]; with fewer than two parts the fields
                // keep their old text.
                string[] tmp = Regex.Replace(server.address_name, "\"", string.Empty).Split(new[] { "," }, StringSplitOptions.None);
                if (tmp.Length > 1)
                {
                    fServer.HostName.Text = tmp[0];
                    fServer.Port.Text = tmp[1];
                }
                fServer.Show(this);
                // Positioning happens after Show, using this form's current location and size.
                fServer.SetPosition(this.Location, this.Size);
            }
        }

        void pbApn_Click(object sender, EventArgs e)
        {
            if (fApn.Visible == false)
            {
                this.onReadSettings(sender, e);
                this.displaySettings();
                string[] tmp = Regex.Replace(net.apn, "\"", string.Empty).Split(new[] { "," }, StringSplitOptions.None);
                // Three comma-separated parts are needed (APN, login, password), so a value such
                // as "a","b" with only two parts leaves all three fields unchanged.
                if (tmp.Length > 2)
                {
                    fApn.Apn.Text = tmp[0];
                    fApn.Login.Text = tmp[1];
                    fApn.Password.Text = tmp[2];
                }
                fApn.Show(this);
                fApn.SetPosition(this.Location, this.Size);
            }
        }

        private void сбросДоЗаводскихНастроекToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(fAutorization, "Сбросить устройство до заводских настроек?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only a Yes answer logs the request and assigns 175 to sp_control.txCmd; this method
            // sends nothing itself.
            if (dr == DialogResult.Yes)
            {
                AddToLog(device.stage, "Команда", "- >>", "Сброс до заводских настроек");
                sp_control.txCmd = 175;
            }
        }

        void параметрыДатчиковToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fSensorParametres.Visible == false)
            {
                fSensorParametres.Show(this);
                fSensorParametres.SetPosition(this.Location, this.Size);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileSaveDialog = new SaveFileDialog();
            fileSaveDialog.Filter = "txt files (*.txt)|*.txt";
            fileSaveDialog.FileName = string.Empty;
            fileSaveDialog.Title = "Сохранить в файл";

            if (fileSaveDialog.ShowDialog() == DialogResult.OK)
            {
                // Text is written with code page 1251 rather than the File.WriteAllText default of
                // UTF-8.
                File.WriteAllText(fileSaveDialog.FileName, HDCDescription.Text, Encoding.GetEncoding(1251));
                AddToLog(device.stage, "Debug", "- >>", "Save file: " + fileSaveDialog.FileName);
            }
        }

        #region update
        /// <summary>
        /// Replaces the whole content of fileName with src: Create makes an empty file, or
        /// truncates an existing one, and is closed at once. The file is then reopened for
        /// appending, so the write starts at offset zero of the now empty file.
        /// </summary>
        private void ModifyFile(string src, string fileName)
        {
            //Clean file
            FileInfo fi = new FileInfo(fileName);
            fi.Create().Close();
            FileStream fs = fi.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            // GetBytes returns only the encoded characters; the UTF8Encoding constructor flag
            // affects GetPreamble, which is not called here.
            byte[] info = new UTF8Encoding(true).GetBytes(src);

            fs.Write(info, 0, info.Length);

            // Close the stream:
            fs.Close();
        }

        /// <summary>
        /// For every file in the app subfolder next to appFileName, each app entry is searched by
        /// file name in both its fullsetup and setup lists. A file listed in several entries or in
        /// both lists updates every match. Files with no matching entry are ignored, and entries
        /// with no file keep their old values.
        /// </summary>
        private void UpdateAppJson(string appFileName)
        {
            List<AppJson>? apps;
            using (FileStream openStream = new FileStream(appFileName, FileMode.Open))
            {
                apps = JsonSerializer.Deserialize<List<AppJson>>(openStream);

                var flist = Directory.GetFiles(Path.GetDirectoryName(appFileName) + @"\app");

                for (int i = 0; i < flist.Length; i++)
                { 
                    var fileName = flist[i];
                    foreach (var it in apps)
                    {
                        // Names are compared by exact, case-sensitive string equality against the
                        // bare file name, without its directory.
                        var f = it.fullsetup.Find(u => u.name == Path.GetFileName(fileName));
                        if (f != null)
                        {
                            FileInfo _fi = new FileInfo(fileName);
                            // Times are stored as local time in a fixed 24-hour format with
                            // seconds, such as yyyy-MM-dd HH:mm:ss, and the size as a byte count.
                            f.lastModified = _fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                            f.contentLength = _fi.Length;
                        }
                        var f1 = it.setup.Find(u => u.name == Path.GetFileName(fileName));
                        if (f1 != null)
                        {
                            FileInfo _fi = new FileInfo(fileName);
                            f1.lastModified = _fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                            f1.contentLength = _fi.Length;
                        }
                    }
                }
            }
            // The catalogue is rewritten only after the using block has released the read stream,
            // since ModifyFile reopens the same path for writing.
            if (apps != null)
            {
                var options = new JsonSerializerOptions
                {
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                    WriteIndented = true
                };

                string jsonString = JsonSerializer.Serialize(apps, options);
                ModifyFile(jsonString, appFileName);
            }
        }

        /// <summary>
        /// Like UpdateAppJson, but over a flat list matched against the firmwaries subfolder. It
        /// also renumbers the entries and stores an MD5 digest of each matched file.
        /// </summary>
        private void UpdateFirmwareJson(string firmwareFileName)
        {
            List<FirmwareJson>? firmwares;
            using (FileStream openStream = new FileStream(firmwareFileName, FileMode.Open))
            {
                firmwares = JsonSerializer.Deserialize<List<FirmwareJson>>(openStream);
                for (int i = 0; i < firmwares.Count; i++)
                {
                    // Ids are reassigned from list order, so three entries get 0, 1 and 2 whatever
                    // ids the file held before.
                    firmwares[i].id = i;
                }
                var flist = Directory.GetFiles(Path.GetDirectoryName(firmwareFileName) + @"\firmwaries");

                for (int i = 0; i < flist.Length; i++)
                {
                    var fileName = flist[i];
                    // Find returns the first entry with that name, so when names repeat only the
                    // first of them is updated.
                    var f = firmwares.Find(u => u.name == Path.GetFileName(fileName));
                    if (f != null)
                    {
                        FileInfo _fi = new FileInfo(fileName);
                        f.lastModified = _fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                        f.contentLength = _fi.Length;

                        // The whole file is read into memory to hash it, so memory use grows with
                        // firmware size.
                        byte[] sourceBytes = System.IO.File.ReadAllBytes(fileName);
                        using MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
                        byte[] newBytes = md.ComputeHash(sourceBytes);
                        // BitConverter.ToString gives uppercase pairs joined by dashes, so bytes
                        // 0A and FF become "0A-FF" and then "0AFF"; a full MD5 digest becomes 32
                        // hex characters.
                        f.md5 = BitConverter.ToString(newBytes).Replace("-", "");
                    }
                }
            }
            if (firmwares != null)
            {
                var options = new JsonSerializerOptions
                {
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                    WriteIndented = true
                };

                string jsonString = JsonSerializer.Serialize(firmwares, options);
                ModifyFile(jsonString, firmwareFileName);
            }
        }

        /// <summary>
        /// Same pattern as UpdateAppJson, but each entry has a single files list, matched against
        /// the doc subfolder.
        /// </summary>
        private void UpdateDocJson(string docFileName)
        {
            List<DocJson>? docs;
            using (FileStream openStream = new FileStream(docFileName, FileMode.Open))
            {
                docs = JsonSerializer.Deserialize<List<DocJson>>(openStream);

                var flist = Directory.GetFiles(Path.GetDirectoryName(docFileName) + @"\doc");

                for (int i = 0; i < flist.Length; i++)
                {
                    var fileName = flist[i];
                    foreach (var it in docs)
                    {
                        var f = it.files.Find(u => u.name == Path.GetFileName(fileName));
                        if (f != null)
                        {
                            FileInfo _fi = new FileInfo(fileName);
                            f.lastModified = _fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                            f.contentLength = _fi.Length;
                        }
                    }
                }
            }
            if (docs != null)
            {
                var options = new JsonSerializerOptions
                {
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                    WriteIndented = true
                };

                string jsonString = JsonSerializer.Serialize(docs, options);
                ModifyFile(jsonString, docFileName);
            }
        }

        /// <summary>
        /// Uses the DocJson shape and the same files-list matching as UpdateDocJson, against the
        /// drivers subfolder instead.
        /// </summary>
        private void UpdateDriverJson(string driverFileName)
        {
            List<DocJson>? drivers;
            using (FileStream openStream = new FileStream(driverFileName, FileMode.Open))
            {
                drivers = JsonSerializer.Deserialize<List<DocJson>>(openStream);

                var flist = Directory.GetFiles(Path.GetDirectoryName(driverFileName) + @"\drivers");

                for (int i = 0; i < flist.Length; i++)
                {
                    var fileName = flist[i];
                    foreach (var it in drivers)
                    {
                        var f = it.files.Find(u => u.name == Path.GetFileName(fileName));
                        if (f != null)
                        {
                            FileInfo _fi = new FileInfo(fileName);
                            f.lastModified = _fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                            f.contentLength = _fi.Length;
                        }
                    }
                }
            }
            if (drivers != null)
            {
                var options = new JsonSerializerOptions
                {
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                    WriteIndented = true
                };

                string jsonString = JsonSerializer.Serialize(drivers, options);
                ModifyFile(jsonString, driverFileName);
            }
        }
        #endregion
        private void updateJsonFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected folder must hold all four JSON files and their subfolders: app,
            // firmwaries, doc and drivers.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The four updates run in order, and an exception from one, such as a missing file
                // or subfolder, stops the ones after it. Catalogues already rewritten stay
                // changed.
                UpdateAppJson(folderBrowserDialog.SelectedPath + @"\app.json");
                UpdateFirmwareJson(folderBrowserDialog.SelectedPath + @"\firmware.json");
                UpdateDocJson(folderBrowserDialog.SelectedPath + @"\doc.json");
                UpdateDriverJson(folderBrowserDialog.SelectedPath + @"\driver.json");
            }


        }
        private void открытьЛогToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the log directory in Windows Explorer; the path is passed as one argument
            // string.
            Process.Start("explorer.exe", log.Dir.FullName);
        }

        private void DeviceSN_Click(object sender, EventArgs e)
        {
            // The device serial number is placed unescaped in the query string of the address
            // opened by OpenBrowser.
            OpenBrowser($"https://service.pelvitix.online/?serial={device.serial_number}");
        }

        private void DeviceRevision_Click(object sender, EventArgs e)
        {

            // The model description is lowercased before it goes into the query; a null
            // modelDescription would throw here.
            OpenBrowser($"https://cfg.pelvitix.online/devices?model={device.modelDescription.ToLower()}");
        }

        private void gb_Network_Info_Enter(object sender, EventArgs e)
        {

        }

        private void термогигрометрыКвантToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void списокПодключенныхУтсройствToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void запросПараметровToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void термогигрометрыКвантToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // As with the other child windows, the list is set and the window shown only when it
            // is not already visible.
            if (fBaseStation.Visible == false)
            {
                // The window receives the form's loraBaseStation collection each time it is
                // opened.
                fBaseStation.SetList(this.loraBaseStation, false);
                fBaseStation.Show(this);
                fBaseStation.SetPosition(this.Location, this.Size);
            }
        }

        /// <summary>
        /// Disposes the components container first, and only on an explicit dispose, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
