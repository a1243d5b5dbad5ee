/*
 * Pushes device state that has been read into the main form's child windows and its log. Each live
 * model object is paired with a "_copy" snapshot. A value goes to a control or the log only when
 * it differs from its snapshot, and the snapshot is updated at that moment so the same value is
 * not shown again on the next call. Every DisplayMessage method runs its body through
 * textBox1.Invoke, so the work happens on the thread that owns the form even when the caller is
 * another thread. The click handlers set the manual-disconnect flag on sp_control before calling
 * Connect or Disconnect.
 */
using System;
using System.IO;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ConfigurationTool {
    /// <summary>
    /// Главная форма
    /// </summary>
    public partial class Form1 : Form {
        private Settings fSettings;
        private SensorParametres fSensorParametres;
        private Wifi fWiFi;
        private FormServer fServer;
        private FormApn fApn;
        private BaseStation fBaseStation;
        private SerialPortControl sp_control;
        /// <summary>
        /// Each live model below that has a "_copy" partner is compared with it field by field. The
        /// Display methods dereference both objects without null checks, so both must be assigned
        /// before any of these methods is called.
        /// </summary>
        private User.Modules.Net net;
        private User.Modules.Net net_copy;
        private User.Modules.LoraWan lorawan;
        private User.Modules.LoraWan lorawan_copy;
        private User.Modules.Server server;
        private User.Modules.Server server_copy;
        private User.Modules.Device device;
        private User.Modules.Device device_copy;
        private User.LeakageSensor leakageSensor;
        private User.LeakageSensor leakageSensor_copy;
        private User.NavigationSealMainBoard navigationSealMainBoard;
        private User.LoRaBaseStation loraBaseStation;
        private User.WiFi_AP wifi;
        private User.WiFi_AP wifi_copy;
        private User.Config config;
        private User.Log log;
        private User.Programming.Data upload;
        private User.HDC hdc;
        private User.HDC hdc_copy;

        /// <summary>
        /// Mirrors the HDC sensor settings into the sensor-parameters window, then logs changes to
        /// attached sensors and LoRaWAN identifiers. A failure while setting the controls is
        /// logged, and the sensor and LoRaWAN logging that follows still runs because it is outside
        /// the try.
        /// </summary>
        private void DisplayMessageAttachedDevices() {
            textBox1.Invoke(new MethodInvoker(delegate () {
                try {
                    // The base station list is refreshed on every call, whether or not anything
                    // changed.
                    fBaseStation.SetList(loraBaseStation, false);
                    if (hdc_copy.periodReadSensor != hdc.periodReadSensor) {
                        hdc_copy.periodReadSensor = hdc.periodReadSensor;
                        // Maps the period value to a fixed combo position: 1→0, 5→1, 10→2, 15→3,
                        // 30→4, 60→5. Any other value clears the selection with -1. For example,
                        // 15 selects index 3.
                        switch (hdc.periodReadSensor) {
                            case 1: { fSensorParametres.cbSensorPeriod.SelectedIndex = 0; break; }
                            case 5: { fSensorParametres.cbSensorPeriod.SelectedIndex = 1; break; }
                            case 10: { fSensorParametres.cbSensorPeriod.SelectedIndex = 2; break; }
                            case 15: { fSensorParametres.cbSensorPeriod.SelectedIndex = 3; break; }
                            case 30: { fSensorParametres.cbSensorPeriod.SelectedIndex = 4; break; }
                            case 60: { fSensorParametres.cbSensorPeriod.SelectedIndex = 5; break; }
                            default: { fSensorParametres.cbSensorPeriod.SelectedIndex = -1; break; }
                        }
                    }

                    // Each limit block also re-runs when ignoredLimitsSensor changes, because the
                    // snapshot of that flag is only updated further down. If the flag block were
                    // moved above these blocks, a change of the flag alone would no longer refresh
                    // the limit combos.
                    if (hdc_copy.ignoredLimitsSensor != hdc.ignoredLimitsSensor || hdc_copy.temperatureMax != hdc.temperatureMax) {
                        hdc_copy.temperatureMax = hdc.temperatureMax;
                        // The index formula puts 80 at index 0 and -40 at index 120. For example,
                        // 25 gives 55 and -40 gives 120. A value outside -40..80 falls back to
                        // index 0, the 80 entry.
                        fSensorParametres.cbMaxTemperature.SelectedIndex = (hdc.temperatureMax >= -40 && hdc.temperatureMax <= 80) ? 80 - hdc.temperatureMax : 0;
                    }
                    if (hdc_copy.ignoredLimitsSensor != hdc.ignoredLimitsSensor || hdc_copy.temperatureMin != hdc.temperatureMin) {
                        hdc_copy.temperatureMin = hdc.temperatureMin;
                        // Same mapping as the maximum: -5 gives index 85, and an out-of-range
                        // value selects index 0.
                        fSensorParametres.cbMinTemperature.SelectedIndex = (hdc.temperatureMin >= -40 && hdc.temperatureMin <= 80) ? 80 - hdc.temperatureMin : 0;
                    }
                    if (hdc_copy.ignoredLimitsSensor != hdc.ignoredLimitsSensor || hdc_copy.humidityMax != hdc.humidityMax) {
                        hdc_copy.humidityMax = hdc.humidityMax;
                        // Humidity uses 100 at index 0 down to 0 at index 100. For example, 45
                        // gives 55, and a value outside 0..100 selects index 0.
                        fSensorParametres.cbMaxHumidity.SelectedIndex = (hdc.humidityMax >= 0 && hdc.humidityMax <= 100) ? 100 - hdc.humidityMax : 0;
                    }
                    if (hdc_copy.ignoredLimitsSensor != hdc.ignoredLimitsSensor || hdc_copy.humidityMin != hdc.humidityMin) {
                        hdc_copy.humidityMin = hdc.humidityMin;
                        // Same mapping as the humidity maximum: 30 gives index 70.
                        fSensorParametres.cbMinHumidity.SelectedIndex = (hdc.humidityMin >= 0 && hdc.humidityMin <= 100) ? 100 - hdc.humidityMin : 0;
                    }
                    if (hdc_copy.ignoredLimitsSensor != hdc.ignoredLimitsSensor) {
                        hdc_copy.ignoredLimitsSensor = hdc.ignoredLimitsSensor;
                        // Bit 0 drives the temperature combo and bit 1 the humidity combo: a set
                        // bit selects index 0, a clear bit index 1. For example, 0x01 gives
                        // temperature 0 and humidity 1.
                        fSensorParametres.cbControlTemperatureLimits.SelectedIndex = ((hdc.ignoredLimitsSensor & 0x01) == 0) ? 1 : 0;
                        fSensorParametres.cbControlHumidityLimits.SelectedIndex = ((hdc.ignoredLimitsSensor & 0x02) == 0) ? 1 : 0;
                    }
                    if (hdc_copy.periodLogSensor != hdc.periodLogSensor) {
                        hdc_copy.periodLogSensor = hdc.periodLogSensor;
                        // Archive periods map in ascending order to indexes 0..15. For example,
                        // 300 selects 6 and 43200 selects 15. Any unlisted value clears the
                        // selection with -1.
                        switch (hdc.periodLogSensor) {
                            case 1: { fSensorParametres.cbArchivePeriod.SelectedIndex = 0; break; }
                            case 5: { fSensorParametres.cbArchivePeriod.SelectedIndex = 1; break; }
                            case 10: { fSensorParametres.cbArchivePeriod.SelectedIndex = 2; break; }
                            case 15: { fSensorParametres.cbArchivePeriod.SelectedIndex = 3; break; }
                            case 30: { fSensorParametres.cbArchivePeriod.SelectedIndex = 4; break; }
                            case 60: { fSensorParametres.cbArchivePeriod.SelectedIndex = 5; break; }
                            case 300: { fSensorParametres.cbArchivePeriod.SelectedIndex = 6; break; }
                            case 600: { fSensorParametres.cbArchivePeriod.SelectedIndex = 7; break; }
                            case 900: { fSensorParametres.cbArchivePeriod.SelectedIndex = 8; break; }
                            case 1800: { fSensorParametres.cbArchivePeriod.SelectedIndex = 9; break; }
                            case 3600: { fSensorParametres.cbArchivePeriod.SelectedIndex = 10; break; }
                            case 7200: { fSensorParametres.cbArchivePeriod.SelectedIndex = 11; break; }
                            case 10800: { fSensorParametres.cbArchivePeriod.SelectedIndex = 12; break; }
                            case 14400: { fSensorParametres.cbArchivePeriod.SelectedIndex = 13; break; }
                            case 28800: { fSensorParametres.cbArchivePeriod.SelectedIndex = 14; break; }
                            case 43200: { fSensorParametres.cbArchivePeriod.SelectedIndex = 15; break; }
                            default: { fSensorParametres.cbArchivePeriod.SelectedIndex = -1; break; }
                        }
                    }
                    if (hdc_copy.levelBOR != hdc.levelBOR) {
                        hdc_copy.levelBOR = hdc.levelBOR;
                        // The values 0x08..0x0C map to consecutive indexes 0..4, which is the
                        // value minus 8. Anything else clears the selection.
                        switch (hdc.levelBOR) {
                            case 0x08: { fSensorParametres.cbBOR.SelectedIndex = 0; break; }
                            case 0x09: { fSensorParametres.cbBOR.SelectedIndex = 1; break; }
                            case 0x0A: { fSensorParametres.cbBOR.SelectedIndex = 2; break; }
                            case 0x0B: { fSensorParametres.cbBOR.SelectedIndex = 3; break; }
                            case 0x0C: { fSensorParametres.cbBOR.SelectedIndex = 4; break; }
                            default: { fSensorParametres.cbBOR.SelectedIndex = -1; break; }
                        }
                    }
                    if (hdc_copy.lockedSensor != hdc.lockedSensor) {
                        hdc_copy.lockedSensor = hdc.lockedSensor;
                        // Values 0 and 1 select the same index. Any other value clears the
                        // selection.
                        switch (hdc.lockedSensor) {
                            case 0: { fSensorParametres.cbIsLocked.SelectedIndex = 0; break; }
                            case 1: { fSensorParametres.cbIsLocked.SelectedIndex = 1; break; }
                            default: { fSensorParametres.cbIsLocked.SelectedIndex = -1; break; }
                        }
                    }
                    if (hdc_copy.beep != hdc.beep) {
                        hdc_copy.beep = hdc.beep;
                        // Only bit 0 chooses the index. The snapshot compares the whole value, so
                        // a change in other bits re-sets the same index.
                        switch (hdc.beep & 0x01) {
                            case 0: { fSensorParametres.cbBeep.SelectedIndex = 0; break; }
                            case 1: { fSensorParametres.cbBeep.SelectedIndex = 1; break; }
                            default: { fSensorParametres.cbBeep.SelectedIndex = -1; break; }
                        }
                    }
                    if (hdc_copy.wirelessArchive != hdc.wirelessArchive) {
                        hdc_copy.wirelessArchive = hdc.wirelessArchive;
                        switch (hdc.wirelessArchive & 0x01) {
                            case 0: { fSensorParametres.cbWirelessArchive.SelectedIndex = 0; break; }
                            case 1: { fSensorParametres.cbWirelessArchive.SelectedIndex = 1; break; }
                            default: { fSensorParametres.cbWirelessArchive.SelectedIndex = -1; break; }
                        }
                    }

                    // Enabled states are recomputed on every call. The temperature limit combos
                    // are editable only while bit 0 is clear, and the humidity limit combos only
                    // while bit 1 is clear.
                    fSensorParametres.cbSensorPeriod.Enabled = true;
                    fSensorParametres.cbMaxTemperature.Enabled = (hdc.ignoredLimitsSensor & 0x01) == 0;
                    fSensorParametres.cbMinTemperature.Enabled = (hdc.ignoredLimitsSensor & 0x01) == 0;
                    fSensorParametres.cbMaxHumidity.Enabled = (hdc.ignoredLimitsSensor & 0x02) == 0;
                    fSensorParametres.cbMinHumidity.Enabled = (hdc.ignoredLimitsSensor & 0x02) == 0;
                    fSensorParametres.cbControlTemperatureLimits.Enabled = true;
                    fSensorParametres.cbControlHumidityLimits.Enabled = true;
                    fSensorParametres.cbArchivePeriod.Enabled = true;
                    fSensorParametres.cbBOR.Enabled = true;
                    fSensorParametres.cbIsLocked.Enabled = true;
                    fSensorParametres.cbBeep.Enabled = true;
                    fSensorParametres.cbWirelessArchive.Enabled = true;
                }
                catch (Exception e) {
                    AddExceptionToLog("Установка параметров датчика", e.Message);
                }

                // Checks four sensor slots. A slot is considered when either the current or the
                // snapshot state is connected, so a sensor that just went away is still compared.
                // The snapshot, including its connected flag, is updated only when the serial
                // number differs. A change of the connected flag alone is neither stored nor
                // logged.
                for (int i = 0; i < 4; i++) {
                    if (hdc.sensor[i].connected == 1 || hdc_copy.sensor[i].connected == 1) {
                        if (hdc.sensor[i].serialNumber != hdc_copy.sensor[i].serialNumber) {
                            hdc_copy.sensor[i].connected = hdc.sensor[i].connected;
                            hdc_copy.sensor[i].serialNumber = hdc.sensor[i].serialNumber;
                            // Slots are shown numbered from 1, so slot 0 is logged as "Sensor #1".
                            AddToLog(device.stage, "Debug", "<< - ", $"Sensor #{i+1}: {hdc.sensor[i].description}");
                        }
                    }
                }

                // Empty values are skipped and leave the old snapshot in place. A value that
                // becomes empty and then returns unchanged is therefore not logged again.
                if (lorawan.deveui != string.Empty && lorawan.deveui != lorawan_copy.deveui) {
                    lorawan_copy.deveui = lorawan.deveui;
                    AddToLog(device.stage, "Debug", "<< -", $"Deveui: {lorawan.deveui}");
                }
                if (lorawan.appeui != string.Empty && lorawan.appeui != lorawan_copy.appeui) {
                    lorawan_copy.appeui = lorawan.appeui;
                    AddToLog(device.stage, "Debug", "<< -", $"Appeui: {lorawan.appeui}");
                }
                if (lorawan.appkey != string.Empty && lorawan.appkey != lorawan_copy.appkey) {
                    lorawan_copy.appkey = lorawan.appkey;
                    AddToLog(device.stage, "Debug", "<< -", $"Appkey: {lorawan.appkey}");
                }
                if (lorawan.devadr != string.Empty && lorawan.devadr != lorawan_copy.devadr) {
                    lorawan_copy.devadr = lorawan.devadr;
                    AddToLog(device.stage, "Debug", "<< -", $"Devadr: {lorawan.devadr}");
                }
            }
            ));
        }
        /// <summary>
        /// Logs one block of device data each time the is_uploading flag is raised. The flag is
        /// cleared before logging so the same data is written once, and null data is logged as an
        /// empty string.
        /// </summary>
        private void DisplayMessageDeviceData() {
            textBox1.Invoke(new MethodInvoker(delegate () {
                if (device.is_uploading) {
                    device.is_uploading = false;
                    AddToLog(device.stage, device.typeDescription, "<< -", device.data ?? "");
                }
            }));
        }
        /// <summary>
        /// Button states follow the current Wi-Fi state on every call. The access-point list and
        /// the connection details are logged only when a non-empty status differs from the
        /// snapshot.
        /// </summary>
        private void DisplayMessageAccessPoints() {
            textBox1.Invoke(new MethodInvoker(delegate () {
                fWiFi.SetButtonsState(wifi);
                if (wifi.status != string.Empty && wifi_copy.status != wifi.status) {
                    wifi_copy.status = wifi.status;
                    // The strongest signal is listed first: an RSSI of -45 comes before -70.
                    foreach(var u in wifi.accessPoints.OrderByDescending(u => u.rssi)) {
                        AddToLog(device.stage, "Debug", "<< -", $"Available AP: ssid: {u.ssid} mac: {u.mac.ToUpper()} rssi: {u.rssi}dBm channel:{u.channel}");
                    }
                    AddToLog(device.stage, "Модем", "<< -", wifi.status ?? "");
                    AddToLog(device.stage, "Debug", "<< -",
                        $"ssid: {wifi.ssidCurrent} " +
                        $"mac: {wifi.macCurrent.ToUpper()} " +
                        $"rssi: {wifi.rssi}dBm " +
                        $"count: {wifi.count} "
                        );
                }
            }));
        }
        /// <summary>
        /// Handles a newly seen device. This runs when the serial number is positive and differs
        /// from the snapshot. The snapshot is updated first, so a failure further on does not cause
        /// the same device to be processed again on the next call.
        /// </summary>
        private void DisplayMessageNewDevice() {
            textBox1.Invoke(new MethodInvoker(delegate () {
                if (device.serial_number > 0 && device.serial_number != device_copy.serial_number) {
                    device_copy.serial_number = device.serial_number;
                    AddToLog(device.stage, "Устройство", "<< -", device.description);
                    // The firmware file name is set outside the try, so an exception here is not
                    // caught by the catch below.
                    upload.full_filename = config!.Model(device.type!).firmware;
                    try {
                        fSettings!.period = device.period;
                        fSettings!.time_zone = (sbyte)device.time_zone;
                        fSettings!.DeviceHostName.Text = server.address_name;
                        fSettings!.DeviceAPN.Text = net.apn;
                        fSettings!.DevicePriDNS.Text = net.primary_dns;
                        fSettings!.DeviceSecDNS.Text = net.secondary_dns;
                        fSettings!.PSM.SelectedIndex = net.psm;
                        fSettings!.NetworkMode.SelectedIndex = (int)net.mode;
                        // Numeric values are cast to decimal for the numeric controls.
                        fSettings!.TAU.Value = (decimal)net.psm_tau;
                        fSettings!.ActiveTime.Value = (decimal)net.psm_active;
                        fSettings!.maxActiveTime.Value = (decimal)device.max_active_time;
                        fSettings!.maxRegTime.Value = (decimal)device.max_reg_time;
                        fSettings!.minBatteryLevel.Value = (decimal)device.battery_level;
                        fSettings!.LeakageLevel.Value = (decimal)leakageSensor.leakage_level;
                        fSettings!.periodReadSensor.Value = (decimal)device.period_read_sensor;
                        fSettings!.MotionSensorCalibrationX.Value = (decimal)device.motion_sensor_calibration[0];
                        fSettings!.MotionSensorCalibrationY.Value = (decimal)device.motion_sensor_calibration[1];
                        fSettings!.MotionSensorCalibrationZ.Value = (decimal)device.motion_sensor_calibration[2];
                        fSettings!.ListenMode.SelectedIndex = navigationSealMainBoard.mode;
                        // Quotes are removed and the text is split on commas. For example,
                        // "\"internet\",\"user\",\"pass\"" becomes internet, user and pass. With
                        // fewer than three parts, the APN window keeps its previous text.
                        string[] apn = Regex.Replace(net.apn, "\"", String.Empty).Split(new[] { "," }, StringSplitOptions.None);
                        if (apn.Length > 2) {
                            fApn.Apn.Text = apn[0];
                            fApn.Login.Text = apn[1];
                            fApn.Password.Text = apn[2];
                        }
                        // For example, "\"srv\",\"5000\"" gives host srv and port 5000. With fewer
                        // than two parts, the server window is left unchanged.
                        string[] address = Regex.Replace(this.server.address_name, "\"", String.Empty).Split(new[] { "," }, StringSplitOptions.None);
                        if (address.Length > 1) {
                            fServer.HostName.Text = address[0];
                            fServer.Port.Text = address[1];
                        }
                        // The order matters: the form values are applied to the model, the model
                        // is saved into the configuration, and then the configuration is written
                        // to config.ini in the current directory.
                        ApplySettingsToConfigFile(config!.Model(device.type!)!);
                        config.SaveModel(device.type!);
                        config.SaveFile(Directory.GetCurrentDirectory() + "\\config.ini");
                        // The serial number is logged, the device is recorded in the list and the
                        // serial field is set only after every earlier step succeeded. On an
                        // exception these are skipped, although the snapshot has already moved on.
                        AddToLog(device.stage, "Устройство", "<< -", $"Серийный номер: {device.serial_number}");
                        log.listOfDevices.Add(device.serial_number, modem.imei, modem.iccid);
                        fSettings.DeviceSerialNumber.Value = (decimal)device.serial_number;
                    } catch (Exception e) {
                        AddExceptionToLog("Получение параметров от устройства", e.Message);
                    }
                }
            }));
        }

        /// <summary>
        /// Refreshes the settings, APN and server windows when any listed field differs from its
        /// snapshot. No snapshot is updated here, so the refresh repeats on every call while a
        /// difference remains. Fields outside the condition, such as time zone, PSM, network mode,
        /// motion calibration and listen mode, are refreshed only together with a listed change.
        /// </summary>
        private void DisplayMessageApplySettings() {
            textBox1.Invoke(new MethodInvoker(delegate () {
                if ( device.serial_number != device_copy.serial_number ||
                     device.period != device_copy.period ||
                     server.address_name != server_copy.address_name ||
                     net.apn != net_copy.apn ||
                     net.primary_dns != net_copy.primary_dns ||
                     net.secondary_dns != net_copy.secondary_dns ||
                     net.psm_tau != net_copy.psm_tau ||
                     net.psm_active != net_copy.psm_active ||
                     device.max_active_time != device_copy.max_active_time ||
                     device.max_reg_time != device_copy.max_reg_time ||
                     device.battery_level != device_copy.battery_level ||
                     leakageSensor.leakage_level != leakageSensor_copy.leakage_level ||
                     device.period_read_sensor != device_copy.period_read_sensor ) {
                    try {
                        fSettings!.period = device.period;
                        fSettings!.time_zone = (sbyte)device.time_zone;
                        fSettings!.DeviceHostName.Text = server.address_name;
                        fSettings!.DeviceAPN.Text = net.apn;
                        fSettings!.DevicePriDNS.Text = net.primary_dns;
                        fSettings!.DeviceSecDNS.Text = net.secondary_dns;
                        fSettings!.PSM.SelectedIndex = net.psm;
                        fSettings!.NetworkMode.SelectedIndex = (int)net.mode;
                        fSettings!.TAU.Value = (decimal)net.psm_tau;
                        fSettings!.ActiveTime.Value = (decimal)net.psm_active;
                        fSettings!.maxActiveTime.Value = (decimal)device.max_active_time;
                        fSettings!.maxRegTime.Value = (decimal)device.max_reg_time;
                        fSettings!.minBatteryLevel.Value = (decimal)device.battery_level;
                        fSettings!.LeakageLevel.Value = (decimal)leakageSensor.leakage_level;
                        fSettings!.periodReadSensor.Value = (decimal)device.period_read_sensor;
                        fSettings!.MotionSensorCalibrationX.Value = (decimal)device.motion_sensor_calibration[0];
                        fSettings!.MotionSensorCalibrationY.Value = (decimal)device.motion_sensor_calibration[1];
                        fSettings!.MotionSensorCalibrationZ.Value = (decimal)device.motion_sensor_calibration[2];
                        fSettings!.ListenMode.SelectedIndex = navigationSealMainBoard.mode;
                        // Same quote stripping and comma split as for a new device. Fewer than
                        // three parts leaves the APN window as it is.
                        string[] apn = Regex.Replace(net.apn, "\"", String.Empty).Split(new[] { "," }, StringSplitOptions.None);
                        if (apn.Length > 2) {
                            fApn.Apn.Text = apn[0];
                            fApn.Login.Text = apn[1];
                            fApn.Password.Text = apn[2];
                        }
                        // Fewer than two parts after stripping quotes leaves the host and port
                        // fields unchanged.
                        string[] address = Regex.Replace(this.server.address_name, "\"", String.Empty).Split(new[] { "," }, StringSplitOptions.None);
                        if (address.Length > 1) {
                            fServer.HostName.Text = address[0];
                            fServer.Port.Text = address[1];
                        }
                    }
                    catch (Exception e) {
                        AddExceptionToLog("Получение параметров от устройства", e.Message);
                    }
                }
            }));
        }

        /// <summary>
        /// Clears the manual-disconnect flag before connecting. Any exception from Connect is
        /// ignored without being logged.
        /// </summary>
        private void connect_Click(object sender, EventArgs e) {
            try {
                sp_control.isManualDisconnected = false;
                Connect();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The manual-disconnect flag is set before Disconnect runs, so it stays set even if
        /// Disconnect throws. Exceptions are ignored.
        /// </summary>
        private void disconnect_Click(object sender, EventArgs e) {
            try {
                sp_control.isManualDisconnected = true;
                Disconnect();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Uses the system Asterisk sound for a connected device.
        /// </summary>
        private void connectDevicePlaySound() {
            SystemSounds.Asterisk.Play();
        }
        /// <summary>
        /// Uses the system Hand sound for a disconnected device.
        /// </summary>
        private void disconnectDevicePlaySound() {
            SystemSounds.Hand.Play();
        }
    }
}
