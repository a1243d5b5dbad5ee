/*
 * Runs the form's background workers and menu actions. These check for application and firmware
 * updates over HTTP, download a firmware file, and decrypt and parse it to drive a device upload;
 * other menus send seal, modem, calibration and Wi-Fi commands and show GNSS tracks on a map. Each
 * BackgroundWorker follows the same path: DoWork runs off the UI thread and reaches controls
 * through Invoke, ProgressChanged moves fProgressBar, and RunWorkerCompleted stops the shared
 * timer, hides the bar and reads e.Cancelled and e.Error. The update check writes two JSON files
 * into updPathName, which its completed handler parses and then deletes. Device actions go through
 * sp_control.txCmd or WaterCounterSendCommand, and the upload loop polls txCmd until it leaves the
 * upload and download values.
 */
using ConfigurationTool.User;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using static ConfigurationTool.User.Update;

namespace ConfigurationTool
{
    partial class Form1
    {
        /// <summary>
        /// Downloads the application list and then the device firmware list, one after the other,
        /// into the files "app" and "devices" under updPathName. Each Task.Wait blocks this worker
        /// thread, so the second request starts only after the first has finished.
        /// </summary>
        private void backgroundCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A new token source is made on every check. backgroundFirmwareDownload_DoWork
                // reuses this same field, and this is the only place in this file that assigns it.
                cancelTokenSource = new CancellationTokenSource();

                var updateTask = Task.Run(async () => await update.HttpGetFile($"{updHostName}api/files?type=app&src=configuration-tool", appToken, $"{updPathName}/app", progress, cancelTokenSource.Token));
                updateTask.Wait();

                // Cancellation is only recorded after the request has finished. e.Cancel then
                // makes RunWorkerCompleted see e.Cancelled instead of a result.
                if (backgroundCheckUpdate.CancellationPending)
                    e.Cancel = true;

                var downloadTask = Task.Run(async () => await update.HttpGetFile($"{updHostName}api/devices", appToken, $"{updPathName}/devices", progress, cancelTokenSource.Token));
                downloadTask.Wait();

                if (backgroundCheckUpdate.CancellationPending)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                // This catch runs on the worker thread, so logging goes through textBox1.Invoke.
                // Nothing is logged unless askToUpdateApp is set, so a background check with that
                // flag off fails silently.
                textBox1.Invoke(new MethodInvoker(delegate
                {
                    if (askToUpdateApp)
                    {
                        AddToLog(device.stage, "Info", "Проверка обновлений", ex.Message ?? "");
                        // Task.Wait wraps failures in an AggregateException. ex.InnerException is
                        // therefore the exception thrown inside HttpGetFile, and the next level
                        // down is that exception's own cause.
                        if (ex.InnerException.InnerException != null)
                            AddToLog(device.stage, "Debug", "InnerException", ex.InnerException.InnerException.Message ?? "");
                    }
                }));
                // Rethrowing hands the exception to RunWorkerCompleted as e.Error, which keeps the
                // parsing branch from running on a partial download.
                throw;
            }
        }

        private void backgroundCheckUpdate_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fProgressBar.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after the check. A successful run parses both downloaded files
        /// into updAppJsonInfo and updFWJsonInfo. In every outcome, the temporary directory is
        /// removed at the end unless backgroundDownload is busy.
        /// </summary>
        private void backgroundCheckUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer.Stop();
            fProgressBar.Visible = false;
            Focus();
            // A cancelled run skips both logging and parsing and goes straight to the cleanup
            // below.
            if (!e.Cancelled)
            {
                if (e.Error != null)
                {
                    if (askToUpdateApp)
                        AddToLog(device.stage, "Info", "Проверка обновлений", "Ошибка");
                }
                else
                {
                    try
                    {
                        lastUpdateApp = DateTime.Now;
                        // The file's last write time is read before it is opened. It feeds the
                        // "days ago" text shown in the tip.
                        DateTime fileDate = new FileInfo(Path.Combine(updPathName, "app")).LastWriteTime;
                        using (FileStream fileStream = new FileStream(Path.Combine(updPathName, "app"), FileMode.Open))
                        {
                            // Only entries whose description equals the fixed product caption are
                            // kept. An empty match leaves both lists cleared and keeps the
                            // previous version and name.
                            var updAppQueryInfo = JsonSerializer.Deserialize<List<AppQuery>>(fileStream).FindAll(u => u.description == "Конфигуратор «Квант»");

                            updAppJsonInfo.fullsetup.Clear();
                            updAppJsonInfo.setup.Clear();

                            // Every matching entry overwrites version and name, so the last entry
                            // in the JSON wins. The entries' file records are sorted into the full
                            // and plain setup lists.
                            foreach (var _prg in updAppQueryInfo)
                            {
                                updAppJsonInfo.version = _prg.version;
                                updAppJsonInfo.name = _prg.description;

                                AppJson.fileInfo fi = new AppJson.fileInfo();

                                fi.name = _prg.name;
                                fi.lastModified = _prg.lastModified;
                                fi.contentLength = Convert.ToInt64(_prg.contentLength);

                                // A name containing ".fullsetup" does not contain ".setup",
                                // because a letter comes before "setup" there. Each file therefore
                                // lands in one list, unless its name holds both substrings.
                                if (_prg.name.Contains(".fullsetup"))
                                    updAppJsonInfo.fullsetup.Add(fi);
                                if (_prg.name.Contains(".setup"))
                                    updAppJsonInfo.setup.Add(fi);
                            }

                            // Any difference from softwareVersion counts as an available version,
                            // not only a higher number, because the strings are compared for
                            // equality.
                            if (updAppJsonInfo.version != softwareVersion)
                            {
                                AddToLog(device.stage, "Info", "Проверка обновлений", "Доступна версия ПО " + updAppJsonInfo?.version);

                                if (askToUpdateApp)
                                {
                                    // The manual check asks in a modal box owned by fAutorization
                                    // and starts onUpdating only on Yes.
                                    if (MessageBox.Show(fAutorization, "Доступна версия ПО " + updAppJsonInfo?.version + ". Обновить?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        onUpdating(sender, e);
                                }
                                else
                                {
                                    // The automatic check shows a non-modal tip instead. It is
                                    // skipped while the tip is already visible or after the user
                                    // has closed it by hand.
                                    if (!fMessageTip.Visible && !fMessageTip.manualClosed)
                                    {
                                        fMessageTip.lHeader.Text = "Конфигуратор «Квант» — Обновление ПО";
                                        fMessageTip.lText.Text = "Версия " + updAppJsonInfo?.version + " теперь доступна";
                                        // The day count is truncated: for example, 36 hours gives
                                        // 1 and shows "1 дн. назад". Less than a day gives 0 and
                                        // shows nothing.
                                        int days = (int)DateTime.Now.Subtract(fileDate).TotalDays;
                                        fMessageTip.lElapsed.Text = (days == 0 ? "" : $"{days} дн. назад");
                                        fMessageTip.link.Text = "Обновить";
                                        fMessageTip.Show(this);
                                        fMessageTip.SetPosition(this.Location, this.Size);
                                    }
                                }
                            }
                            else
                            {
                                if (askToUpdateApp)
                                    AddToLog(device.stage, "Info", "Проверка обновлений", "Установлена актуальная версия ПО: " + softwareVersion);
                            }
                        }

                        // Each firmware record is copied field by field into a new FirmwareJson
                        // and appended to updFWJsonInfo. contentLength is converted to long, and a
                        // value that is not numeric throws into the catch below.
                        using (FileStream fileStream = new FileStream(Path.Combine(updPathName, "devices"), FileMode.Open))
                        {
                            var updFWQueryInfo = JsonSerializer.Deserialize<List<FirmwareQuery>>(fileStream);

                            foreach (var _fw in updFWQueryInfo)
                            {
                                FirmwareJson fw_el = new FirmwareJson();

                                fw_el.id = _fw.id;
                                fw_el.type = _fw.type;
                                fw_el.model = _fw.model;
                                fw_el.description = _fw.description;
                                fw_el.softwareVersion = _fw.softwareVersion;
                                fw_el.hardwareVersion = _fw.hardwareVersion;
                                fw_el.name = _fw.name;
                                fw_el.md5 = _fw.md5;
                                fw_el.lastModified = _fw.lastModified;
                                fw_el.contentLength = Convert.ToInt64(_fw.contentLength);

                                updFWJsonInfo.Add(fw_el);
                            }
                        }
                        // The next reply redoes the firmware match in DisplayMessageDeviceState with the loaded list.
                        device_copy.sw_version.Clear();
                    }
                    catch (Exception ex)
                    {
                        AddExceptionToLog("Проверка обновлений", ex.Message);
                    }
                }
            }
            // The update directory is deleted with its files after every outcome, including errors
            // and cancellation. It is left alone while backgroundDownload is running, and any
            // failure while deleting is ignored.
            if (!backgroundDownload.IsBusy)
            {
                try
                {
                    if (Directory.Exists(updPathName))
                    {
                        string[] files = Directory.GetFiles(updPathName);
                        foreach (string file in files)
                        {
                            File.Delete(file);
                        }
                        Directory.Delete(updPathName);
                    }
                }
                catch (Exception) { }
            }
        }

        private void backgroundRunProcess_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundRunProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// О ПРОГРАММЕ
        /// </summary>
        private void оПрограммеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The About form is shown at most once and is placed relative to this form's bounds.
            if (!fAbout.Visible)
            {
                fAbout.Show(this);
                fAbout.SetPosition(this.Location, this.Size);
            }
        }

        /// <summary>
        /// ТЕХ. ПОДДЕРЖКА
        /// </summary>
        private void техническаяПоддержкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the support site in the default browser through OpenBrowser.
            OpenBrowser("https://www.device-vendor.example");
        }

        /// <summary>
        /// ПРОВЕРИТЬ ОБНОВЛЕНИЯ
        /// </summary>
        private void проверкаОбновленийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tip is closed before the check. RunWorkerCompleted only shows the tip again when
            // it is not visible.
            fMessageTip.Close();
            CheckUpdate(true);
        }

        /// <summary>
        /// Decrypts the selected firmware file, parses its hex-record lines into upload.firmware
        /// with start and end addresses, and checks the start address. It then sets the upload
        /// command and polls until txCmd leaves the upload and download values, refreshing the
        /// progress text on each pass.
        /// </summary>
        private void backgroundFirmwareUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            // The file is decrypted in one TransformFinalBlock call with a fixed key and IV. A
            // file that was not encrypted with them fails here, and the exception reaches
            // RunWorkerCompleted as e.Error.
            DESCryptoServiceProvider cp = new DESCryptoServiceProvider();
            cp.Key = BitConverter.GetBytes(2621089158484675904L);
            cp.IV = BitConverter.GetBytes(65995212100230384L);
            byte[] encoded;
            byte[] encrypted = File.ReadAllBytes(upload.full_filename);
            ICryptoTransform dec = cp.CreateDecryptor();
            encoded = dec.TransformFinalBlock(encrypted, 0, encrypted.Length);
            string plainText = Encoding.ASCII.GetString(encoded);
            // The plaintext is split only on CRLF, so a file with bare LF line ends yields one
            // long line.
            string[] words = plainText.Split(new[] { "\r\n" }, StringSplitOptions.None);

            upload.log.Clear();
            upload.firmware.Clear();
            int offset = 0;
            bool idle = true;

            for (int j = 0; j < words.Length; j++)
            {
                // Lines of 9 characters or fewer hold no record header, for example a blank line
                // or a trailing empty string after the last CRLF.
                if (words[j].Length <= 9)
                    continue;

                // Header fields are read at fixed positions: length from characters 1–2, address
                // from 3–6 and type from 7–8, all hex. For example, ":10400000…" gives length 16,
                // address 0x4000 and type 0.
                sbyte readLen = Convert.ToSByte(words[j].Substring(1, 2), 16);
                uint address = Convert.ToUInt32(words[j].Substring(3, 4), 16);
                sbyte messageType = Convert.ToSByte(words[j].Substring(7, 2), 16);

                switch (messageType)
                {
                    case 0x0:
                        if (idle)
                        {
                            idle = false;
                            // Only the first data record sets the start address, including the
                            // current offset. Later records only move address_end.
                            upload.address = upload.address_start = (int)(address + offset);
                        }
                        // address_end is exclusive. A 16-byte record at 0x4000 with offset 0 sets
                        // it to 0x4010, and bytes are appended in file order without filling gaps.
                        upload.address_end = (int)(address + readLen + offset);
                        for (int i = 0; i < readLen; i++)
                        {
                            byte hex = Convert.ToByte(words[j].Substring(9 + i * 2, 2), 16);
                            upload.firmware.Add(hex);
                        }
                        break;
                    case 0x04:
                        // A type 4 record sets the high part of the address. Only the second data
                        // byte, characters 11–12, is used: ":020000040008F2" gives "08" and offset
                        // 8 × 65536 = 0x80000. Record types other than 0 and 4, such as the end
                        // record, are ignored.
                        offset = Convert.ToInt32(words[j].Substring(11, 2), 16) * 65536;
                        break;
                }
            }

            // Init and CalculateCRC run before the address check, so upload.crc is computed even
            // for an image that is then rejected.
            upload.Init(TypeOperation.Writing, upload.address_start, upload.address_end);
            upload.CalculateCRC();

            // An image starting below 0x4000 is cancelled before txCmd is set, so no upload
            // command is issued for it.
            if (upload.address_start < 0x4000)
            {
                e.Cancel = true;
                return;
            }

            // Setting txCmd starts the upload. The loop below ends only when txCmd is changed to
            // something other than FirmwareUpload or FirmwareDownload, or when the user cancels.
            sp_control.txCmd = (byte)Command.FirmwareUpload;

            do
            {
                // Each pass marshals the label text and progress report to the UI thread. It shows
                // bootloader.address, bootloader.size and the elapsed timer, and reports
                // upload.progress truncated to int.
                fProgressBar.Invoke(new MethodInvoker(delegate
                {
                    Label label = fProgressBar.labelText;

                    label.Text =
                          $"Файл: {Path.GetFileName(upload.full_filename)}\r\n"
                        + $"Адрес: 0x{bootloader.address:X4}. "
                        + $"Размер {bootloader.size} байт.\r\n"
                        + $"Время: {timer.Elapsed.ToString("hh\\:mm\\:ss")}";

                    fProgressBar.progressBar1.Maximum = 100;
                    if (fProgressBar.progressBar1.Maximum > 0)
                        backgroundFirmwareUpload.ReportProgress((int)upload.progress);
                }));

                if (backgroundFirmwareUpload.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

            } while ((sp_control.txCmd == (byte)Command.FirmwareUpload) || (sp_control.txCmd == (byte)Command.FirmwareDownload));
        }

        private void backgroundFirmwareUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fProgressBar.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Turns the upload result into a log entry. Cancel and error set upload.abort and clear
        /// txCmd. A finished run counts as an error when the device CRC differs from the file CRC.
        /// </summary>
        private void backgroundFirmwareUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool error = false;

            timer.Stop();
            fProgressBar.Visible = false;
            Focus();
            if (e.Cancelled)
            {
                AddToLog(device.stage, "Программирование устройства", "<< -", "Отмена");
                upload.abort = true;
                error = true;
                sp_control.txCmd = 0;
            }
            else if (e.Error != null)
            {
                AddToLog(device.stage, "Программирование устройства", "<< -", "Ошибка");
                upload.abort = true;
                error = true;
                sp_control.txCmd = 0;
            }
            else
            {
                // For example, bootloader.crc 0x1A2B against upload.crc 0x1A2B gives success, and
                // any other value gives "Ошибка".
                error = !(bootloader.crc == upload.crc);
                AddToLog(device.stage, "Программирование устройства", "<< -", error ? "Ошибка" : "Успешно");
            }

            if (error)
                bootloader.errors++;

            AddToLog(device.stage, "Debug", "<< -", $"Размер: {upload.size} байт");
            AddToLog(device.stage, "Debug", "<< -", "MD5: " + upload.MD5.ToUpper());
            AddToLog(device.stage, "Debug", "<< -", "Время: " + upload.time_elapsed.ToString("hh\\:mm\\:ss"));
            AddToLog(device.stage, "Debug", "<< -", $"Ошибок: {bootloader.errors}");
            AddToLog(device.stage, "Debug", "<< -", $"Контрольная сумма память: 0x{bootloader.crc:X4}, файл: 0x{upload.crc:X4}");

            // The bootloader counters are reset after logging, so the next upload starts from zero
            // errors, address and CRC.
            bootloader.errors = 0;
            bootloader.address = 0;
            bootloader.crc = 0;
        }

        /// <summary>
        /// Decides between downloading a newer firmware, programming the file already selected, and
        /// reporting that no file exists. res is 0 when no prompt was shown, 1 for Yes and 2 for
        /// No.
        /// </summary>
        private void обновитьПрограммноеОбеспечениеToolStripMenuItem_Click(object sender, EventArgs e)
        {

            int res = 0;
            string MD5 = string.Empty;

            // The MD5 is uppercase hex without dashes. It stays empty when no file is selected, so
            // any non-empty md5 in the server list counts as different.
            if (File.Exists(upload.full_filename))
            {
                byte[] upFile = File.ReadAllBytes(upload.full_filename);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                MD5 = BitConverter.ToString(md5.ComputeHash(upFile)).Replace("-", "");
                upload.MD5 = MD5;
            }

            if (downloadedFirmwareJson.name != "Undefined")
            {
                // Both sides are uppercased, so the comparison ignores letter case.
                if (downloadedFirmwareJson.md5.ToUpper() != MD5.ToUpper())
                {
                    res = MessageBox.Show(fAutorization, $"Обнаружена новая прошивка!\r\n" +
                                            $"Версия прошивки: {downloadedFirmwareJson.softwareVersion}\r\n" +
                                            $"Версия поддерживаемого устройства: {downloadedFirmwareJson.hardwareVersion}\r\n" +
                                            $"Скачать прошивку и запрограммировать устройство?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes ? 1 : 2;
                }
            }

            // The download only starts when the progress form is free. It creates fwPathName first
            // and restarts the shared timer that RunWorkerCompleted reports.
            if (res == 1 && !fProgressBar.Visible)
            {
                fProgressBar.Text = "Скачивание файла прошивки";
                fProgressBar.labelCaption.Text = "Скачивание файла прошивки";
                fProgressBar.labelText.Text = "Подготовка...";
                fProgressBar.Show(this);
                fProgressBar.SetPosition(this.Location, this.Size);
                Directory.CreateDirectory(fwPathName);
                timer.Reset();
                timer.Start();
                if (!backgroundFirmwareDownload.IsBusy)
                    backgroundFirmwareDownload.RunWorkerAsync();
            }
            else if (File.Exists(upload.full_filename))
            {
                // This is reached after No, or when no newer firmware exists, as long as the
                // selected file is present. Programming is then offered for that file.
                if (MessageBox.Show(fAutorization, "Файл прошивки: " + upload.full_filename + "\r\nЗапрограммировать устройство?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    Programming();
            }
            else if (res == 0)
            {
                // This is reached only when no prompt was shown and no file exists. Answering No
                // with no file on disk does nothing.
                AddToLog(device.stage, "Программирование устройства", "<< -", "Отсутсвует файл прошивки");
                MessageBox.Show(fAutorization, "Отсутсвует файл прошивки", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fetches the firmware named in downloadedFirmwareJson into fwPathName. The name must
        /// first resolve inside that directory through GetFirmwareFilePath.
        /// </summary>
        private void backgroundFirmwareDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (downloadedFirmwareJson.name != "Undefined")
                {
                    string fwFileName = GetFirmwareFilePath(downloadedFirmwareJson.name);
                    // A name that resolves outside fwPathName cancels the run, so
                    // RunWorkerCompleted logs "Отмена" and does not program.
                    if (fwFileName == null)
                    {
                        AddExceptionToLog("Программирование устройства", "Недопустимое имя файла прошивки: " + downloadedFirmwareJson.name);
                        e.Cancel = true;
                        return;
                    }

                    // The token comes from the field made in backgroundCheckUpdate_DoWork, and the
                    // worker blocks on Wait until the file is written.
                    var downloadTask = Task.Run(async () => await update.HttpGetFile($"{updHostName}pub/firmwaries/{appToken}/{downloadedFirmwareJson.name}", appToken, fwFileName, progress, cancelTokenSource.Token));
                    downloadTask.Wait();

                    if (backgroundFirmwareDownload.CancellationPending)
                        e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                AddExceptionToLog("Программирование устройства", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns the absolute path of fileName inside fwPathName, or null when the name is empty
        /// or resolves elsewhere. For example, with fwPathName "fw" and current directory C:\app,
        /// "a.bin" gives C:\app\fw\a.bin and "..\a.bin" gives null.
        /// </summary>
        private string GetFirmwareFilePath(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return null;
            // An empty fwPathName falls back to the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(fwPathName) ? "." : fwPathName);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) || basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            // The prefix always ends in a separator, so a sibling such as C:\app\fw2\a.bin fails
            // the check. A name that resolves to the directory itself also gives null. The
            // comparison ignores case.
            return fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }

        private void backgroundFirmwareDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// A completed download logs the file details and selects the second tab. It then stores
        /// the file as the model's firmware in config.ini and starts programming at once.
        /// </summary>
        private void backgroundFirmwareDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer.Stop();
            fProgressBar.Visible = false;
            Focus();
            if (e.Cancelled)
            {
                AddToLog(device.stage, "Info", "Скачивание файла прошивки", "Отмена");
                return;
            }
            else if (e.Error != null)
            {
                AddToLog(device.stage, "Info", "Скачивание файла прошивки", "Ошибка");
                return;
            }
            else if (downloadedFirmwareJson.name != "Undefined" && GetFirmwareFilePath(downloadedFirmwareJson.name) != null)
            {
                // The name is checked again, so a name rejected in DoWork never reaches the path
                // and Programming steps below.
                AddToLog(device.stage, "Info", "Скачивание файла прошивки",
                    $"Завершено. Время: {timer.Elapsed.ToString("hh\\:mm\\:ss")} " +
                    $"Файл: {downloadedFirmwareJson.name} " +
                    $"MD5: {downloadedFirmwareJson.md5.ToUpper()} " +
                    $"Версия ПО: SW <{downloadedFirmwareJson.softwareVersion}> HW <{downloadedFirmwareJson.hardwareVersion}>");
                tabControl1.SelectedIndex = 1;
                // The stored path joins fwPathName and the name with a backslash, not the resolved
                // path, so it stays relative when fwPathName is relative.
                upload.full_filename = fwPathName + "\\" + downloadedFirmwareJson.name;
                AddToLog(device.stage, "Выбор файла прошивки", "<< -", "Файл: " + upload.full_filename);
                // The firmware path is saved for the current device.type. config.ini is written in
                // the current working directory.
                config.Model(device.type).firmware = upload.full_filename;
                config.SaveModel(device.type);
                config.SaveFile(Directory.GetCurrentDirectory() + "\\config.ini");
                Programming();
            }
        }

        /// <summary>
        /// Меню - Navigation Seal - Замок
        /// </summary>
        private void открытьЗамокToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", "Открытие замка");
            byte _param = 1;
            // The code is sent as a 2-byte short in BitConverter's machine byte order. On
            // little-endian machines, 1 becomes {0x01, 0x00} and 2 becomes {0x02, 0x00}.
            WaterCounterSendCommand((byte)WaterCounter.Parameter.NavigationSealOpenClose, BitConverter.GetBytes((short)_param));

            // Logs the bytes found in param.device_cmd after the send, as uppercase hex.
            AddToLog(device.stage, "Command", "- >>", "NavigationSeal: " + string.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
        }
        private void закрытьЗамокToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", "Закрытие замка");
            byte _param = 2;
            WaterCounterSendCommand((byte)WaterCounter.Parameter.NavigationSealOpenClose, BitConverter.GetBytes((short)_param));

            AddToLog(device.stage, "Command", "- >>", "NavigationSeal: " + string.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
        }

        /// <summary>
        /// Меню - Navigation Seal - Чувствительность датчика
        /// </summary>
        private void NavigationSealSetFullScale(byte _param, string _desc)
        {
            // Shared by the four range items, which pass 0 to 3 for 2g, 4g, 8g and 16g. The byte
            // is widened to a 2-byte value, like the lock commands.
            AddToLog(device.stage, "Command", "- >>", "Установить чувствительность датчика " + _desc);
            WaterCounterSendCommand((byte)WaterCounter.Parameter.NavigationSealSetFullScale, BitConverter.GetBytes((short)_param));

            AddToLog(device.stage, "Command", "- >>", "NavigationSeal: " + string.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
        }
        private void gToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigationSealSetFullScale(0x00, "2g");
        }
        private void gToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            NavigationSealSetFullScale(0x01, "4g");
        }
        private void gToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            NavigationSealSetFullScale(0x02, "8g");
        }
        private void gToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            NavigationSealSetFullScale(0x03, "16g");
        }

        /// <summary>
        /// Меню - Navigation Seal - Чувствительность троса
        /// </summary>
        private void NavigationSealSetRopeSensitive(byte _param, string _desc)
        {
            // The codes run 0 for low, 1 for medium and 2 for high, which is the reverse of the
            // menu's top-to-bottom order.
            AddToLog(device.stage, "Command", "- >>", "Установить чувствительность троса " + _desc);
            WaterCounterSendCommand((byte)WaterCounter.Parameter.NavigationSealRopeSensitive, BitConverter.GetBytes((short)_param));

            AddToLog(device.stage, "Command", "- >>", "NavigationSeal: " + string.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
        }
        private void высокаяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigationSealSetRopeSensitive(0x02, "высокая");
        }
        private void средняяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigationSealSetRopeSensitive(0x01, "средняя");
        }
        private void низкаяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigationSealSetRopeSensitive(0x00, "низкая");
        }

        /// <summary>
        /// Меню - Navigation Seal - Активация
        /// </summary>
        private void NavigationSealSetMode(byte _param, string _desc)
        {
            // Used by the activate and deactivate items, with 1 for activation and 0 for
            // deactivation.
            AddToLog(device.stage, "Command", "- >>", "Установить режим работы пломбы: " + _desc);
            WaterCounterSendCommand((byte)WaterCounter.Parameter.NavigationSealSetMode, BitConverter.GetBytes((short)_param));

            AddToLog(device.stage, "Command", "- >>", "NavigationSeal: " + string.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
        }
        private void активацияToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void деактивацияToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Меню - Navigation Seal - Режим работы
        /// </summary>
        private void активироватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigationSealSetMode(0x01, "Активация");
        }
        private void деактивироватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigationSealSetMode(0x00, "Деактивация");
        }

        /// <summary>
        /// Меню - Navigation Seal - Соединение
        /// </summary>
        private void NavigationSealConnection(byte _param, string _desc)
        {
            // Code 1 sets up pairing with the base unit and 0 removes it.
            AddToLog(device.stage, "Command", "- >>", "Сопряжение с базовым блоком: " + _desc);
            WaterCounterSendCommand((byte)WaterCounter.Parameter.NavigationSealConnection, BitConverter.GetBytes((short)_param));

            AddToLog(device.stage, "Command", "- >>", "NavigationSeal: " + string.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
        }
        private void отключитьToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            NavigationSealConnection(0x00, "Отключить");
        }
        private void установитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NavigationSealConnection(0x01, "Установить");
        }
        private void gMapControl1_Load(object sender, EventArgs e)
        {

        }

        private void gMapControl1_OnMapZoomChanged()
        {
        }

        private void tabPageConsole_Click(object sender, EventArgs e)
        {

        }

        private void gNSSToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void loadGPSTrackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads a text route log and keeps the lines that have both latitude and longitude. It
            // sorts them by time and puts a marker for each on the map form.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Route files (*.txt) |*.txt";
            openFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            openFileDialog.FileName = string.Empty;
            openFileDialog.Title = "Please select a route file";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string[] lines = File.ReadAllLines(openFileDialog.FileName);
                List<GNSS.Route> routes = new List<GNSS.Route>();

                foreach (var _line in lines)
                {
                    // Fields are separated by " | ", and each field is recognised by its Russian
                    // label rather than by its position.
                    var words = _line.Split(new[] { " | " }, StringSplitOptions.None);

                    string date_time = string.Empty;
                    string height = string.Empty;
                    string latitude = string.Empty;
                    string longitude = string.Empty;
                    string satellites = string.Empty;
                    string speed = string.Empty;

                    foreach (var _word in words)
                    {
                        // Substring drops any text before the label, and Replace then removes the
                        // label itself, leaving the value.
                        if (_word.Contains("Время: "))
                            date_time = _word.Substring(_word.IndexOf("Время: ")).Replace("Время: ", "");

                        if (_word.Contains("Высот: "))
                            height = _word.Substring(_word.IndexOf("Высот: ")).Replace("Высот: ", "");

                        // Dots become commas so that the ru-RU parse below reads the decimal part.
                        // For example, "55.75" becomes "55,75", which parses to 55.75.
                        if (_word.Contains("Шир: "))
                            latitude = _word.Substring(_word.IndexOf("Шир: ")).Replace("Шир: ", "").Replace(".", ",");

                        if (_word.Contains("Долг: "))
                            longitude = _word.Substring(_word.IndexOf("Долг: ")).Replace("Долг: ", "").Replace(".", ",");

                        if (_word.Contains("Кол-во спут: "))
                            satellites = _word.Substring(_word.IndexOf("Кол-во спут: ")).Replace("Кол-во спут: ", "");

                        if (_word.Contains("Скорость: "))
                            speed = _word.Substring(_word.IndexOf("Скорость: ")).Replace("Скорость: ", "");
                    }

                    // A line missing either coordinate is skipped. Height or time may be missing
                    // and then stay at their defaults.
                    if (latitude != string.Empty && longitude != string.Empty)
                    {
                        GNSS.Route route = new GNSS.Route();

                        // Failed parses are not checked. TryParse leaves DateTime.MinValue or 0 in
                        // the route, and such points sort first.
                        DateTime.TryParseExact(date_time, "dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out route.utc);
                        int.TryParse(height, out route.msl);
                        double.TryParse(latitude, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.GetCultureInfo("ru-RU"), out route.latitude);
                        double.TryParse(longitude, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.GetCultureInfo("ru-RU"), out route.longitude);

                        routes.Add(route);
                    }
                }

                if (!fMap.Visible)
                {
                    fMap.Show(this);
                    fMap.SetPosition(this.Location, this.Size);
                }

                gnss.Clear();
                // Each point in time order updates gnss, centres the map and adds a marker. The
                // map ends centred on the last point.
                foreach (var _route in new List<GNSS.Route>(routes.OrderBy(u => u.utc)))
                {
                    gnss.latitude = _route.latitude;
                    gnss.longitude = _route.longitude;
                    fMap.gMapControl1.Position = new GMap.NET.PointLatLng(gnss.latitude, gnss.longitude);
                    gnss.AddMarker();
                    // The marker set is always overlay 0: it is added once and then replaced on
                    // each pass.
                    if (fMap.gMapControl1.Overlays.Count == 0)
                        fMap.gMapControl1.Overlays.Add(gnss.gMapMarkers);
                    else
                        fMap.gMapControl1.Overlays[0] = gnss.gMapMarkers;
                }

                fMap.gMapControl1.Update();
            }
        }

        private void googleMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opening the map centres it on the current gnss position and adds a marker there.
            // When the map is already visible, nothing happens.
            if (!fMap.Visible)
            {
                fMap.Show(this);
                fMap.SetPosition(this.Location, this.Size);

                fMap.gMapControl1.Position = new GMap.NET.PointLatLng(gnss.latitude, gnss.longitude);
                gnss.AddMarker();
                if (fMap.gMapControl1.Overlays.Count == 0)
                    fMap.gMapControl1.Overlays.Add(gnss.gMapMarkers);
                else
                    fMap.gMapControl1.Overlays[0] = gnss.gMapMarkers;

                fMap.gMapControl1.Update();
            }
        }

        private void pbCopyToClipBoard_Click(object sender, EventArgs e)
        {

        }

        private void копироватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works for any control that owns the context menu, because the text comes from
            // SourceControl.
            var menuItem = sender as ToolStripItem;
            if (menuItem != null)
            {
                var owner = menuItem.Owner as ContextMenuStrip;
                if (owner != null)
                {
                    // All spaces are removed, so a hex dump shown as "0A 1B" is copied as "0A1B".
                    string text = System.Text.RegularExpressions.Regex.Replace(owner.SourceControl.Text, " ", string.Empty);
                    // Clipboard.SetText throws on an empty string, so an empty result is not
                    // copied.
                    if (text != "")
                        Clipboard.SetText(text);
                }
            }
        }

        private void калибровкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calibration starts only on Yes.
            if (MessageBox.Show(fAutorization, "Перед калибровкой отсоедините трос", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                AddToLog(device.stage, "Команда", "- >>", "Калибровка ЭНП");
                // The four counters are zeroed before the command is set in sp_control.txCmd, the
                // same field the upload loop polls.
                param.total_minutes = param.modem_seconds = param.message_counter = param.psm_counter = 0;
                sp_control.txCmd = (byte)Command.Calibration;
            }
        }

        private void toolStripMenuItem17_Click_1(object sender, EventArgs e)
        {
            // Each of these three items passes one fixed rate to modemSetBaudRate: 230400, 460800
            // or 921600.
            modemSetBaudRate(230400);
        }

        private void toolStripMenuItem18_Click_1(object sender, EventArgs e)
        {
            modemSetBaudRate(460800);
        }

        private void toolStripMenuItem19_Click_1(object sender, EventArgs e)
        {
            modemSetBaudRate(921600);
        }

        private void wiFiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form is filled from the stored Wi-Fi settings before it is shown. Setting txCmd
            // to WiFiGetParams afterwards asks the device for its current values.
            if (!fWiFi.Visible)
            {
                fWiFi.SSID.Text = wifi.ssidSettings;
                fWiFi.MAC.Text = wifi.macSettings;
                fWiFi.Password.Text = wifi.pwdSettings;
                fWiFi.SetButtonsState(wifi);
                fWiFi.Show(this);
                fWiFi.SetPosition(this.Location, this.Size);
                sp_control.txCmd = (byte)Command.WiFiGetParams;
            }
        }
    }
}
