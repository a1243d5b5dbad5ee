/*
 * Loads and saves a program settings file plus one settings file per device model, all written as
 * brace-wrapped text with one key per line, encoded in code page 1251 and marked hidden on disk.
 * Config reads the base-unit port, baud rate and login from its own file, where each Model…: line
 * names a sibling file that the matching Device loads. Model maps a numeric device type to one of
 * a fixed set of Device objects, and SaveModel writes that object's file and seeds the shared
 * unknown-device file from it. Each value is extracted by JSONParse, and DeviceVersion separately
 * parses dotted firmware version strings.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace ConfigurationTool.User
{
    /// <summary>
    /// Holds the base-unit connection settings and owns one Device per supported model, plus
    /// unknown_device with model 0 for types no case matches. The Device objects are created once
    /// with the Config and reused, so changes made through Model persist until they are saved or
    /// reloaded.
    /// </summary>
    public class Config
    {
        #region System variables
        /// <summary>
        /// Set by OpenFile and SaveFile. SaveModel builds every device path from
        /// file.DirectoryName, so one of those two must have run before SaveModel is called.
        /// </summary>
        public FileInfo file { get; set; }

        public FileStream file_stream { get; set; }

        public string firmware { get; set; }

        /// <summary>
        /// Port name for base unit
        /// </summary>
        public string port_name;
        /// <summary>
        /// Port speed for base unit
        /// </summary>
        public int baudrate;

        /// <summary>
        /// Login and password are read from the Login: and Password: lines and written back in
        /// quotes. JSONParse removes every space, so a value that contains spaces is read back
        /// without them.
        /// </summary>
        public string login;

        public string password;
        #endregion

        #region Device
        /// <summary>
        /// Per-model settings with their own hidden file. Which keys OpenFile reads and SaveFile
        /// writes depends on model, so one class serves all device types.
        /// </summary>
        public class Device : IConfig
        {
            #region I/O file
            public FileInfo file { get; set; }

            public FileStream file_stream { get; set; }

            public string firmware { get; set; }
            #endregion
            /// <summary>
            /// Chooses the key groups handled by OpenFile and SaveFile. Only models 0, 640, 646,
            /// 648, 649, 657 and 669 match any group; every other value, such as 6572 or 644, gets
            /// only Period, TimeZone, APN and Firmware.
            /// </summary>
            public int model;
            /// <summary>
            /// Serial Number
            /// </summary>
            public UInt64 serial_number;
            /// <summary>
            /// Period
            /// </summary>
            public UInt16 period;
            /// <summary>
            /// Time Zone
            /// </summary>
            public SByte time_zone;
            /// <summary>
            /// APN
            /// </summary>
            public string apn;
            /// <summary>
            /// PrimaryDNS
            /// </summary>
            public string pri_dns;
            /// <summary>
            /// SecondaryDNS
            /// </summary>
            public string sec_dns;
            /// <summary>
            /// Host name
            /// </summary>
            public string host_name;
            /// <summary>
            /// PSM
            /// </summary>
            public byte psm;
            /// <summary>
            /// Debug
            /// </summary>
            public bool debug;

            public byte tau;

            public byte active_time;

            public byte battery_level;

            public byte network_mode;

            public byte listen_mode;

            public UInt16 max_active_time;

            public UInt16 max_reg_time;

            public UInt16 period_read_sensor;

            public UInt16 leakage;

            /// <summary>
            /// Always three elements. ConfigDeviceCopy copies it element by element, and the file
            /// methods neither read nor write it.
            /// </summary>
            public Int16[] motion_sensor_calibration = new Int16[3];

            /// <summary>
            /// The only place model is set; ConfigDeviceCopy leaves it unchanged, so a copy keeps
            /// the target's key groups.
            /// </summary>
            public Device(int _model) => model = _model;
            /// <summary>
            /// Copies settings from cfg into this device, including the file and stream references.
            /// model, network_mode and listen_mode are not copied.
            /// </summary>
            public void ConfigDeviceCopy(Device cfg)
            {
                serial_number = cfg.serial_number;
                period = cfg.period;
                time_zone = cfg.time_zone;
                apn = cfg.apn;
                pri_dns = cfg.pri_dns;
                sec_dns = cfg.sec_dns;
                host_name = cfg.host_name;
                psm = cfg.psm;
                debug = cfg.debug;
                tau = cfg.tau;
                active_time = cfg.active_time;
                max_active_time = cfg.max_active_time;
                max_reg_time = cfg.max_reg_time;
                battery_level = cfg.battery_level;
                period_read_sensor = cfg.period_read_sensor;
                leakage = cfg.leakage;
                // Copies into this device's own array instead of assigning the reference, so the
                // two devices never share calibration storage.
                motion_sensor_calibration[0] = cfg.motion_sensor_calibration[0];
                motion_sensor_calibration[1] = cfg.motion_sensor_calibration[1];
                motion_sensor_calibration[2] = cfg.motion_sensor_calibration[2];
                // After this the target's FileName reports cfg's file until the target is saved or
                // opened under another name.
                file = cfg.file;
                file_stream = cfg.file_stream;
                // Firmware is taken from cfg only when this device has none; a non-empty firmware
                // is kept.
                if (firmware == null || firmware == string.Empty)
                    firmware = cfg.firmware;
            }

            /// <summary>
            /// Returns only the bare name, without the directory, and an empty string when no file
            /// is set or it no longer exists. Config uses the empty result as the signal that a
            /// load failed and a fallback path is needed.
            /// </summary>
            public string FileName
            {
                get
                {
                    if (file == null || !file.Exists)
                        return string.Empty;
                    return file.Name;
                }
            }

            /// <summary>
            /// Sets file to the given path even when it does not exist, so FileName stays empty and
            /// callers can detect the miss. Each line is matched by substring and parsed with
            /// JSONParse. Any exception is swallowed, leaving the fields read before it.
            /// </summary>
            public void OpenFile(string file_name)
            {
                try
                {
                    file = new FileInfo(file_name);
                    if (file.Exists)
                    {
                        // A failed TryParse still writes 0 into the field, so a present but
                        // malformed numeric line resets that setting instead of keeping the old
                        // value.
                        foreach (string line in File.ReadAllLines(file.FullName, Encoding.GetEncoding(1251)))
                        {
                            // Contains is case-sensitive, so a periodReadSensor: line does not
                            // also match the Period: check.
                            if (line.Contains("Period:"))
                                UInt16.TryParse(JSONParse(line), out period);
                            if (line.Contains("TimeZone:"))
                                SByte.TryParse(JSONParse(line), out time_zone);
                            if (line.Contains("APN:"))
                                apn = JSONParse(line);
                            if (line.Contains("Firmware:"))
                                firmware = JSONParse(line);

                            // Network name keys, handled for models 0, 640, 648, 657 and 669;
                            // SaveFile writes the same group under the same condition.
                            if (model == 0 || model == 640 || model == 648 || model == 657 || model == 669)
                            {
                                if (line.Contains("HostName:"))
                                    host_name = JSONParse(line);
                                if (line.Contains("PrimaryDNS:"))
                                    pri_dns = JSONParse(line);
                                if (line.Contains("SecondaryDNS:"))
                                    sec_dns = JSONParse(line);
                            }

                            // Timing and battery keys for models 0, 648, 657 and 669, matching the
                            // group SaveFile writes.
                            if (model == 0 || model == 648 || model == 657 || model == 669)
                            {
                                if (line.Contains("MaxActiveTime:"))
                                    UInt16.TryParse(JSONParse(line), out max_active_time);

                                if (line.Contains("MaxRegTime:"))
                                    UInt16.TryParse(JSONParse(line), out max_reg_time);

                                if (line.Contains("BatteryLevel:"))
                                    Byte.TryParse(JSONParse(line), out battery_level);

                                if (line.Contains("periodReadSensor:"))
                                    UInt16.TryParse(JSONParse(line), out period_read_sensor);
                            }

                            // Power-saving and leakage keys for models 0, 646, 648, 649, 657 and
                            // 669.
                            if (model == 0 || model == 646 || model == 648 || model == 649 || model == 657 || model == 669)
                            {
                                if (line.Contains("PSM:"))
                                    Byte.TryParse(JSONParse(line), out psm);
                                if (line.Contains("TAU:"))
                                    Byte.TryParse(JSONParse(line), out tau);
                                // A MaxActiveTime: line also contains ActiveTime:, so it sets
                                // active_time too. Example: "300" fails Byte.TryParse and gives 0.
                                // SaveFile writes ActiveTime after MaxActiveTime, so in its own
                                // files the later line sets the final value.
                                if (line.Contains("ActiveTime:"))
                                    Byte.TryParse(JSONParse(line), out active_time);

                                if (line.Contains("Leakage:"))
                                    UInt16.TryParse(JSONParse(line), out leakage);
                            }
                        }
                    }
                }
                catch (Exception) { }
            }

            /// <summary>
            /// With no argument it rewrites the current file. FileName is only a bare name, so that
            /// default path is not joined to the file's directory.
            /// </summary>
            public void SaveFile(string file_name = "")
            {
                if (file_name == "")
                    file_name = FileName;
                // Creating a file over a hidden one fails on Windows, so the Hidden flag is
                // cleared first and set again after writing.
                if (File.Exists(file_name))
                    File.SetAttributes(file_name, File.GetAttributes(file_name) & ~FileAttributes.Hidden);
                file = new FileInfo(file_name);
                // Create truncates any old content to zero length. The stream is then reopened for
                // appending, with read and write sharing, to write the new text.
                file_stream = file.Create();
                file_stream.Close();
                file_stream = file.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                // Lines are CRLF-separated, and every line after the first begins with a comma so
                // the last key has no trailing comma. JSONParse depends on that layout when it
                // strips a trailing comma.
                string s = "{\r\n";

                s += $"  Period: {period}";
                s += $",\r\n  TimeZone: {time_zone}";
                s += ",\r\n  APN: \"" + apn + "\"";
                s += ",\r\n  Firmware: \"" + firmware + "\"";

                if (model == 0 || model == 640 || model == 648 || model == 657 || model == 669)
                {
                    s += ",\r\n  HostName: \"" + host_name + "\"";
                    s += ",\r\n  PrimaryDNS: \"" + pri_dns + "\"";
                    s += ",\r\n  SecondaryDNS: \"" + sec_dns + "\"";
                }

                if (model == 0 || model == 648 || model == 657 || model == 669)
                {
                    // These numbers are written in quotes, so JSONParse takes its quoted branch
                    // when reading them; the other numbers are bare.
                    s += $",\r\n  MaxActiveTime: \"{max_active_time}\"";
                    s += $",\r\n  MaxRegTime: \"{max_reg_time}\"";
                    s += $",\r\n  BatteryLevel: \"{battery_level}\"";
                    s += $",\r\n  periodReadSensor: \"{period_read_sensor}\"";
                }

                if (model == 0 || model == 646 || model == 648 || model == 649 || model == 657 || model == 669)
                {
                    s += $",\r\n  PSM: {psm}";
                    s += $",\r\n  TAU: {tau}";
                    s += $",\r\n  ActiveTime: {active_time}";
                    s += $",\r\n  Leakage: {leakage}";
                }
                s += "\r\n}";

                var bytes = Encoding.GetEncoding(1251).GetBytes(s);
                file_stream.Write(bytes, 0, bytes.Length);
                file_stream.Close();
                // Marks the finished file hidden again, completing the clear-write-hide cycle used
                // by both SaveFile methods.
                File.SetAttributes(file_name, File.GetAttributes(file_name) | FileAttributes.Hidden);
            }
        }
        #endregion 

        /// <summary>
        /// The numbers given to the constructors select key groups in OpenFile and SaveFile. They
        /// are not the type codes that Model switches on.
        /// </summary>
        Device unknown_device = new Device(0);
        Device model_640m = new Device(640);
        Device model_640m1 = new Device(6401);
        Device model_644m2 = new Device(644);
        Device model_644m1 = new Device(6441);
        Device model_645m = new Device(645);
        Device model_646m = new Device(646);
        Device model_648m = new Device(648);
        Device model_649m = new Device(649);
        Device model_653m = new Device(653);
        Device model_657m = new Device(657);
        Device model_657m2 = new Device(6572);
        Device model_657m3 = new Device(6573);
        Device model_657m4 = new Device(6574);
        Device model_657m5 = new Device(6575);
        Device model_657m6 = new Device(6576);
        Device model_657m7 = new Device(6577);
        Device model_663m = new Device(663);
        Device model_669m = new Device(669);
        Device model_670m = new Device(670);
        Device model_677m = new Device(677);
        Device model_679m = new Device(679);
        /// <summary>
        /// Selects the type of device and returns it
        /// </summary>
        public Device Model(int type)
        {
            // Maps a device type code to its Device; any unmatched code returns unknown_device.
            // The returned object is the shared instance, so a caller's edits change what
            // SaveModel later writes.
            switch (type)
            {
                case 205:
                    return model_640m;
                case 207:
                    return model_640m1;
                case 210:
                    return model_645m;
                case DeviceModel.Type.ELMEREX_BASIC:
                    return model_646m;
                case 216:
                    return model_648m;
                case 217:
                    return model_649m;
                case 222:
                    return model_653m;
                case DeviceModel.Type.HDC_T001:
                    return model_657m;
                case DeviceModel.Type.HDC_TO01:
                    return model_644m1;
                case DeviceModel.Type.BAIKAL_CONTR:
                    return model_663m;
                case DeviceModel.Type.NAVIGATION_SEAL:
                    return model_669m;
                case 251:
                    return model_670m;
                case DeviceModel.Type.HDC_TO02:
                    return model_644m2;
                case DeviceModel.Type.HDC_T005:
                    return model_657m2;
                case DeviceModel.Type.HDC_T006:
                    return model_657m3;
                case DeviceModel.Type.HDC_T00D:
                    return model_657m4;
                case DeviceModel.Type.HDC_T00E:
                    return model_677m;
                case DeviceModel.Type.HDC_T00F:
                    return model_657m5;
                case DeviceModel.Type.HDC_T010:
                    return model_657m6;
                case DeviceModel.Type.HDC_T011:
                    return model_657m7;
                case DeviceModel.Type.HDC_T012:
                    return model_679m;
                default:
                    return unknown_device;
            }
        }

        /// <summary>
        /// Saves the Device selected by type to its default file in the Config directory, then
        /// always rewrites unknown_device.ini. A type with no case saves only unknown_device.
        /// </summary>
        public void SaveModel(int type)
        {
            switch (type)
            {
                case 205:
                    model_640m.SaveFile(file.DirectoryName + "\\model_640m.ini");
                    // Seeds unknown_device from the first model saved while it has no file. Trace:
                    // the first SaveModel(216) copies model_648m into it, then the write below
                    // creates unknown_device.ini, so FileName is non-empty and later saves no
                    // longer copy into it.
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_640m);
                    break;
                case 207:
                    model_640m1.SaveFile(file.DirectoryName + "\\model_640m1.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_640m1);
                    break;
                case 210:
                    model_645m.SaveFile(file.DirectoryName + "\\model_645m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_645m);
                    break;
                case DeviceModel.Type.ELMEREX_BASIC:
                    model_646m.SaveFile(file.DirectoryName + "\\model_646m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_646m);
                    break;
                case 216:
                    model_648m.SaveFile(file.DirectoryName + "\\model_648m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_648m);
                    break;
                case 217:
                    model_649m.SaveFile(file.DirectoryName + "\\model_649m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_649m);
                    break;
                case 222:
                    model_653m.SaveFile(file.DirectoryName + "\\model_653m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_653m);
                    break;
                case DeviceModel.Type.HDC_T001:
                    model_657m.SaveFile(file.DirectoryName + "\\model_657m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_657m);
                    break;
                case DeviceModel.Type.HDC_TO01:
                    model_644m1.SaveFile(file.DirectoryName + "\\model_644m1.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_644m1);
                    break;
                case DeviceModel.Type.BAIKAL_CONTR:
                    model_663m.SaveFile(file.DirectoryName + "\\model_663m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_663m);
                    break;
                case DeviceModel.Type.NAVIGATION_SEAL:
                    model_669m.SaveFile(file.DirectoryName + "\\model_669m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_669m);
                    break;
                case 251:
                    model_670m.SaveFile(file.DirectoryName + "\\model_670m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_670m);
                    break;
                case DeviceModel.Type.HDC_TO02:
                    model_644m2.SaveFile(file.DirectoryName + "\\model_644m2.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_644m2);
                    break;
                case DeviceModel.Type.HDC_T005:
                    model_657m2.SaveFile(file.DirectoryName + "\\model_657m2.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_657m2);
                    break;
                case DeviceModel.Type.HDC_T006:
                    model_657m3.SaveFile(file.DirectoryName + "\\model_657m3.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_657m3);
                    break;
                case DeviceModel.Type.HDC_T00D:
                    model_657m4.SaveFile(file.DirectoryName + "\\model_657m4.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_657m4);
                    break;
                case DeviceModel.Type.HDC_T00E:
                    model_677m.SaveFile(file.DirectoryName + "\\model_677m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_677m);
                    break;
                case DeviceModel.Type.HDC_T00F:
                    model_657m5.SaveFile(file.DirectoryName + "\\model_657m5.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_657m5);
                    break;
                case DeviceModel.Type.HDC_T010:
                    model_657m6.SaveFile(file.DirectoryName + "\\model_657m6.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_657m6);
                    break;
                case DeviceModel.Type.HDC_T011:
                    model_657m7.SaveFile(file.DirectoryName + "\\model_657m7.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_657m7);
                    break;
                case DeviceModel.Type.HDC_T012:
                    model_679m.SaveFile(file.DirectoryName + "\\model_679m.ini");
                    if (unknown_device.FileName == string.Empty)
                        unknown_device.ConfigDeviceCopy(model_679m);
                    break;
            }
            // After a copy, unknown_device.file points at the model's file; saving under the
            // explicit name here moves it back to unknown_device.ini.
            unknown_device.SaveFile(file.DirectoryName + "\\unknown_device.ini");
        }

        /// <summary>
        /// Open file
        /// </summary>
        public void OpenFile(string file_name)
        {
            // Unlike Device.OpenFile there is no try/catch, so read or path errors reach the
            // caller. A missing file leaves every setting unchanged.
            file = new FileInfo(file_name);
            if (file.Exists)
            {
                // Each key includes its colon, so Model640M: does not match a Model640M1: line;
                // the same holds for the 644 and 657 variants.
                foreach (string line in File.ReadAllLines(file.FullName, Encoding.GetEncoding(1251)))
                {
                    if (line.Contains("PortName:"))
                        port_name = JSONParse(line);
                    if (line.Contains("BaudRate:"))
                        int.TryParse(JSONParse(line), out baudrate);
                    if (line.Contains("Login:"))
                        login = JSONParse(line);
                    if (line.Contains("Password:"))
                        password = JSONParse(line);

                    // Opens the named sibling file and, if that yields no file, the default name.
                    // Example: UnknownDevice: "" gives the directory path itself, which is not an
                    // existing file, so unknown_device.ini is tried next.
                    if (line.Contains("UnknownDevice:"))
                    {
                        unknown_device.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (unknown_device.FileName == string.Empty)
                            unknown_device.OpenFile(file.DirectoryName + "\\unknown_device.ini");
                    }

                    if (line.Contains("Model640M:"))
                    {
                        model_640m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_640m.FileName == string.Empty)
                            model_640m.OpenFile(file.DirectoryName + "\\model_640m.ini");
                    }
                    if (line.Contains("Model640M1:"))
                    {
                        model_640m1.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_640m1.FileName == string.Empty)
                            model_640m1.OpenFile(file.DirectoryName + "\\model_640m1.ini");
                    }
                    if (line.Contains("Model644M1:"))
                    {
                        model_644m1.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_644m1.FileName == string.Empty)
                            model_644m1.OpenFile(file.DirectoryName + "\\model_644m1.ini");
                    }
                    if (line.Contains("Model644M2:"))
                    {
                        model_644m2.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_644m2.FileName == string.Empty)
                            model_644m2.OpenFile(file.DirectoryName + "\\model_644m2.ini");
                    }
                    if (line.Contains("Model645M:"))
                    {
                        model_645m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_645m.FileName == string.Empty)
                            model_645m.OpenFile(file.DirectoryName + "\\model_645m.ini");
                    }
                    if (line.Contains("Model646M:"))
                    {
                        model_646m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_646m.FileName == string.Empty)
                            model_646m.OpenFile(file.DirectoryName + "\\model_646m.ini");
                    }
                    if (line.Contains("Model648M:"))
                    {
                        model_648m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_648m.FileName == string.Empty)
                            model_648m.OpenFile(file.DirectoryName + "\\model_648m.ini");
                    }
                    if (line.Contains("Model649M:"))
                    {
                        model_649m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_649m.FileName == string.Empty)
                            model_649m.OpenFile(file.DirectoryName + "\\model_649m.ini");
                    }
                    if (line.Contains("Model653M:"))
                    {
                        model_653m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_653m.FileName == string.Empty)
                            model_653m.OpenFile(file.DirectoryName + "\\model_653m.ini");
                    }
                    if (line.Contains("Model657M:"))
                    {
                        model_657m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_657m.FileName == string.Empty)
                            model_657m.OpenFile(file.DirectoryName + "\\model_657m.ini");
                    }
                    if (line.Contains("Model657M2:"))
                    {
                        model_657m2.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_657m2.FileName == string.Empty)
                            model_657m2.OpenFile(file.DirectoryName + "\\model_657m2.ini");
                    }
                    if (line.Contains("Model657M3:"))
                    {
                        model_657m3.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_657m3.FileName == string.Empty)
                            model_657m3.OpenFile(file.DirectoryName + "\\model_657m3.ini");
                    }
                    if (line.Contains("Model657M4:"))
                    {
                        model_657m4.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_657m4.FileName == string.Empty)
                            model_657m4.OpenFile(file.DirectoryName + "\\model_657m4.ini");
                    }
                    if (line.Contains("Model657M5:"))
                    {
                        model_657m5.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_657m5.FileName == string.Empty)
                            model_657m5.OpenFile(file.DirectoryName + "\\model_657m5.ini");
                    }
                    if (line.Contains("Model657M6:"))
                    {
                        model_657m6.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_657m6.FileName == string.Empty)
                            model_657m6.OpenFile(file.DirectoryName + "\\model_657m6.ini");
                    }
                    if (line.Contains("Model657M7:"))
                    {
                        model_657m7.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_657m7.FileName == string.Empty)
                            model_657m7.OpenFile(file.DirectoryName + "\\model_657m7.ini");
                    }
                    if (line.Contains("Model663M:"))
                    {
                        model_663m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_663m.FileName == string.Empty)
                            model_663m.OpenFile(file.DirectoryName + "\\model_663m.ini");
                    }
                    if (line.Contains("Model669M:"))
                    {
                        model_669m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_669m.FileName == string.Empty)
                            model_669m.OpenFile(file.DirectoryName + "\\model_669m.ini");
                    }
                    if (line.Contains("Model670M:"))
                    {
                        model_670m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_670m.FileName == string.Empty)
                            model_670m.OpenFile(file.DirectoryName + "\\model_670m.ini");
                    }
                    if (line.Contains("Model677M:"))
                    {
                        model_677m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_677m.FileName == string.Empty)
                            model_677m.OpenFile(file.DirectoryName + "\\model_677m.ini");
                    }
                    if (line.Contains("Model679M:"))
                    {
                        model_679m.OpenFile(file.DirectoryName + "\\" + JSONParse(line));
                        if (model_679m.FileName == string.Empty)
                            model_679m.OpenFile(file.DirectoryName + "\\model_679m.ini");
                    }
                }
            }
        }

        /// <summary>
        /// Save file
        /// </summary>
        public void SaveFile(string file_name)
        {
            // Writes the port, baud rate, login, password and each device's current file name.
            // Device files are not saved here; SaveModel writes those.
            if (File.Exists(file_name))
                File.SetAttributes(file_name, File.GetAttributes(file_name) & ~FileAttributes.Hidden);
            file = new FileInfo(file_name);
            file_stream = file.Create();
            file_stream.Close();
            file_stream = file.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

            string s = "{";
            s += "\r\n  PortName: \"" + port_name + "\"";
            s += $",\r\n  BaudRate: {baudrate}";
            s += ",\r\n  Login: \"" + login + "\"";
            s += ",\r\n  Password: \"" + password + "\"";
            // Only bare file names are stored. OpenFile joins them to this file's directory, so
            // device files must sit beside the Config file. A device with no existing file is
            // written as "" and falls back to its default name on load.
            s += ",\r\n  UnknownDevice: \"" + unknown_device.FileName + "\"";
            s += ",\r\n  Model640M: \"" + model_640m.FileName + "\"";
            s += ",\r\n  Model640M1: \"" + model_640m1.FileName + "\"";
            s += ",\r\n  Model644M1: \"" + model_644m1.FileName + "\"";
            s += ",\r\n  Model644M2: \"" + model_644m2.FileName + "\"";
            s += ",\r\n  Model645M: \"" + model_645m.FileName + "\"";
            s += ",\r\n  Model646M: \"" + model_646m.FileName + "\"";
            s += ",\r\n  Model648M: \"" + model_648m.FileName + "\"";
            s += ",\r\n  Model649M: \"" + model_649m.FileName + "\"";
            s += ",\r\n  Model653M: \"" + model_653m.FileName + "\"";
            s += ",\r\n  Model657M: \"" + model_657m.FileName + "\"";
            s += ",\r\n  Model657M2: \"" + model_657m2.FileName + "\"";
            s += ",\r\n  Model657M3: \"" + model_657m3.FileName + "\"";
            s += ",\r\n  Model657M4: \"" + model_657m4.FileName + "\"";
            s += ",\r\n  Model657M5: \"" + model_657m5.FileName + "\"";
            s += ",\r\n  Model657M6: \"" + model_657m6.FileName + "\"";
            s += ",\r\n  Model657M7: \"" + model_657m7.FileName + "\"";
            s += ",\r\n  Model663M: \"" + model_663m.FileName + "\"";
            s += ",\r\n  Model669M: \"" + model_669m.FileName + "\"";
            s += ",\r\n  Model670M: \"" + model_670m.FileName + "\"";
            s += ",\r\n  Model677M: \"" + model_677m.FileName + "\"";
            s += ",\r\n  Model679M: \"" + model_679m.FileName + "\"";
            s += "\r\n}";

            var bytes = Encoding.GetEncoding(1251).GetBytes(s);
            file_stream.Write(bytes, 0, bytes.Length);
            file_stream.Close();
            File.SetAttributes(file_name, File.GetAttributes(file_name) | FileAttributes.Hidden);
        }
        /// <summary>
        /// Extracts the value from one "Key: value" line after removing every space. Examples: "
        /// APN: \"internet\"" gives internet, and "  Period: 60," gives 60. A line without a colon
        /// comes back with only its spaces removed.
        /// </summary>
        private static string JSONParse(string value)
        {
            string reg = Regex.Replace(value, " ", String.Empty);
            int sep = reg.IndexOf(":");
            int start = 0;
            int end = 0;
            if (sep != -1)
            {
                // A quote anywhere in the line selects the text between the first and the last
                // quote, ignoring where the colon is.
                if (reg.IndexOf("\"") != -1)
                {
                    start = reg.IndexOf("\"") + 1;
                    end = reg.LastIndexOf("\"");
                    return reg.Substring(start, end - start);
                }
                // Unquoted values run from after the colon to the last comma, or to the end when
                // there is none. The final line of a saved file has no trailing comma.
                start = sep + 1;
                end = reg.LastIndexOf(",");
                if (end == -1) end = reg.Length;
                return reg.Substring(start, end - start);
            }
            return reg;
        }

        /// <summary>
        /// Members shared by Device: the file and stream references, firmware, and load and save by
        /// file name. Device satisfies SaveFile with an optional argument.
        /// </summary>
        public interface IConfig
        {
            FileInfo file { get; set; }

            FileStream file_stream { get; set; }

            string firmware { get; set; }

            /// <summary>
            /// Open file
            /// </summary>
            public void OpenFile(string file_name);
            /// <summary>
            /// Save file
            /// </summary>
            public void SaveFile(string file_name);
        }
    }

    /// <summary>
    /// Wraps a dotted firmware version string and reads its major and minor numbers on demand.
    /// Clear empties it, after which Major gives 0 and Minor gives -1.
    /// </summary>
    public class DeviceVersion
    {
        public void Clear() => version = string.Empty;

        string version = string.Empty;

        /// <summary>
        /// When showLastZero is false, a trailing zero third part is dropped: "3.6.0" becomes
        /// "3.6", while "3.6.1" and "3.6" are kept as given.
        /// </summary>
        public DeviceVersion(string ver, bool showLastZero = true)
        {
            version = ver;
            var splitedVersion = ver.Split(new[] { "." }, StringSplitOptions.None);
            if (!showLastZero)
                // resolves problem with displaying fw version: "3.6.0"
                if (splitedVersion.Length == 3 && splitedVersion[2] == "0")
                    version = splitedVersion[0] + "." + splitedVersion[1];
        }
        /// <summary>
        /// Cuts the text at the first NUL character. A NUL at index 0 is not trimmed, because only
        /// positions above 0 pass the check.
        /// </summary>
        public override string ToString()
        {
            int terminatorPos = version.IndexOf('\0');
            if (terminatorPos > 0)
                return version.Remove(terminatorPos);
            else
                return version;
        }

        /// <summary>
        /// Returns -1 when there is no second part. A present but non-numeric part gives 0, because
        /// TryParse writes 0 on failure. It reads the stored string, so a NUL left in it can make
        /// the part fail to parse.
        /// </summary>
        public int Minor
        {
            get
            {
                var splitedVersion = version.Split(new[] { "." }, StringSplitOptions.None);
                int res = -1;
                if (splitedVersion.Length > 1)
                    int.TryParse(splitedVersion[1], out res);
                return res;
            }
        }

        /// <summary>
        /// Split always returns at least one element, so the -1 default is always replaced: an
        /// empty or non-numeric first part gives 0.
        /// </summary>
        public int Major
        {
            get
            {
                var splitedVersion = version.Split(new[] { "." }, StringSplitOptions.None);
                int res = -1;
                if (splitedVersion.Length > 0)
                    int.TryParse(splitedVersion[0], out res);
                return res;
            }
        }
    }
}
