/*
 * Turns the main form's menu, keyboard and child-dialog events into device actions. Most handlers
 * copy dialog selections into fields of param, or build a raw packet in param.device_cmd, and only
 * then set sp_control.txCmd to a command code; no I/O happens in these methods. That order
 * matters: txCmd is always assigned last, after the data it refers to is in place. Other handlers
 * keep the child windows placed over the main form, rebuild the serial-port menus, encrypt a
 * firmware file with DES, and parse keystrokes into a device serial number or typed debug
 * commands.
 */
namespace ConfigurationTool
{
    using ConfigurationTool.User;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Management;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.Json;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Applies the sensor dialog: maps each combo box selection to a value in param, then
        /// requests a parameter write. Any field whose combo has no matching selection keeps its
        /// previous value in param.
        /// </summary>
        private void onApplySensorParametres(object sender, EventArgs e)
        {
            ushort sensorPeriod = 0;

            // Combo index to read period in seconds, for example index 3 gives 15. An index
            // outside 0..5, such as -1 when nothing is selected, matches no case and leaves
            // sensorPeriod at 0.
            switch (fSensorParametres.cbSensorPeriod.SelectedIndex)
            {
                case 0:
                    sensorPeriod = 1;
                    break; // 1 sec

                case 1:
                    sensorPeriod = 5;
                    break; // 5 sec

                case 2:
                    sensorPeriod = 10;
                    break; // 10 sec

                case 3:
                    sensorPeriod = 15;
                    break; // 15 sec

                case 4:
                    sensorPeriod = 30;
                    break; // 30 sec

                case 5:
                    sensorPeriod = 60;
                    break; // 60 sec
            }
            // Zero is used only as a "no selection" marker, so the stored period is kept unless a
            // real choice was made.
            if (sensorPeriod != 0) { param.period_read_sensor = sensorPeriod; }

            // The alarm periods, deviations and alarm delay come from hdc, not from dialog
            // controls, so hdc must already hold the values to be written before this handler
            // runs.
            param.alarmPeriods[0] = hdc.alarmPeriods[0];
            param.alarmPeriods[1] = hdc.alarmPeriods[1];
            param.alarmPeriods[2] = hdc.alarmPeriods[2];

            param.temperatureDeviations[0] = hdc.temperatureDeviations[0];
            param.temperatureDeviations[1] = hdc.temperatureDeviations[1];
            param.humidityDeviations[0] = hdc.humidityDeviations[0];
            param.humidityDeviations[1] = hdc.humidityDeviations[1];
            param.alarmDelay = hdc.alarmDelay;

            ushort archivePeriod = 0;
            // Archive period in seconds, indexes 0..15 running from 1 s to 43200 s (12 h).
            // Example: index 9 gives 1800 s, which is 30 minutes. The largest value still fits in
            // a ushort, whose maximum is 65535.
            switch (fSensorParametres.cbArchivePeriod.SelectedIndex)
            {
                case 0:
                    archivePeriod = 1;
                    break; // 1 sec

                case 1:
                    archivePeriod = 5;
                    break; // 5 sec

                case 2:
                    archivePeriod = 10;
                    break; // 10 sec

                case 3:
                    archivePeriod = 15;
                    break; // 15 sec

                case 4:
                    archivePeriod = 30;
                    break; // 30 sec

                case 5:
                    archivePeriod = 60;
                    break; // 60 sec

                case 6:
                    archivePeriod = 300;
                    break; // 5 min

                case 7:
                    archivePeriod = 600;
                    break; // 10 min

                case 8:
                    archivePeriod = 900;
                    break; // 15 min

                case 9:
                    archivePeriod = 1800;
                    break; // 30 min

                case 10:
                    archivePeriod = 3600;
                    break; // 60 min

                case 11:
                    archivePeriod = 7200;
                    break; // 120 min

                case 12:
                    archivePeriod = 10800;
                    break; // 180 min

                case 13:
                    archivePeriod = 14400;
                    break; // 240 min

                case 14:
                    archivePeriod = 28800;
                    break; // 480 min

                case 15:
                    archivePeriod = 43200;
                    break; // 720 min
            }
            // As with the read period, 0 means nothing was selected, so the old archive period is
            // kept.
            if (archivePeriod != 0) { this.param.periodLogSensor = archivePeriod; }

            // The limit lists run downward, so the value is the top value minus the index.
            // Temperature index 0 gives 80 and index 120 gives -40. Humidity index 0 gives 100 and
            // index 95 gives 5. A -1 (empty) selection skips the assignment.
            if (fSensorParametres.cbMaxTemperature.SelectedIndex > -1) { this.param.temperatureMax = (sbyte)(80 - fSensorParametres.cbMaxTemperature.SelectedIndex); }
            if (fSensorParametres.cbMinTemperature.SelectedIndex > -1) { this.param.temperatureMin = (sbyte)(80 - fSensorParametres.cbMinTemperature.SelectedIndex); }
            if (fSensorParametres.cbMaxHumidity.SelectedIndex > -1) { this.param.humidityMax = (sbyte)(100 - fSensorParametres.cbMaxHumidity.SelectedIndex); }
            if (fSensorParametres.cbMinHumidity.SelectedIndex > -1) { this.param.humidityMin = (sbyte)(100 - fSensorParametres.cbMinHumidity.SelectedIndex); }
            // Bit mask of the limits the sensor should ignore: bit 0 is temperature and bit 1 is
            // humidity. A bit is set when index 0 of the matching "control limits" combo is
            // chosen. Example: both at index 0 gives 0x03.
            byte ignore = 0x00;
            if (fSensorParametres.cbControlTemperatureLimits.SelectedIndex == 0) { ignore = (byte)(ignore | 0x01); }
            if (fSensorParametres.cbControlHumidityLimits.SelectedIndex == 0) { ignore = (byte)(ignore | 0x02); }
            param.ignoredLimitsSensor = ignore;

            byte bor = 0x00;
            // BOR combo index 0..4 maps to level 8..12. Any other index leaves bor at 0, and the
            // guard below then keeps the previous level.
            switch (fSensorParametres.cbBOR.SelectedIndex)
            {
                case 0: { bor = 8; } break;

                case 1: { bor = 9; } break;

                case 2: { bor = 10; } break;

                case 3: { bor = 11; } break;

                case 4: { bor = 12; } break;
            }
            if (bor != 0) { param.levelBOR = bor; }

            // These three combos store their SelectedIndex directly as the byte value, so the
            // order of their items is the encoding.
            param.lockedSensor = (byte)fSensorParametres.cbIsLocked.SelectedIndex;
            param.beep = (byte)fSensorParametres.cbBeep.SelectedIndex;
            param.wirelessArchive = (byte)fSensorParametres.cbWirelessArchive.SelectedIndex;

            // Command 0x90 is set only after every param field above has been filled.
            sp_control.txCmd = 0x90;        // Записать параметры
        }
        private void onReloadList(object sender, EventArgs e)
        {
            // Refills the base-station dialog list from loraBaseStation; the second argument is
            // passed as true.
            fBaseStation.SetList(loraBaseStation, true);    // Обновить список базовой станции
        }
        /// <summary>
        /// Builds a 40-byte base-station packet. Byte 0 is the opcode 0x98, bytes 1..8 hold sn in
        /// BitConverter byte order, and bytes 9..10 hold bsn, which is always 0 here. The remaining
        /// 29 bytes stay zero, because the array is freshly allocated.
        /// </summary>
        private void onReqParams(UInt64 sn, object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", "Запросить параметров устройств");

            int bsn = 0;
            int index = 1;
            int l_size;

            param.device_cmd = new byte[40];
            param.device_cmd[0] = 0x98;
            l_size = Marshal.SizeOf(sn);
            Array.Copy(BitConverter.GetBytes(sn), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf((UInt16)bsn);
            Array.Copy(BitConverter.GetBytes((UInt16)bsn), 0, param.device_cmd, index, l_size);
            index += l_size;

            // The whole 40-byte buffer is logged as hex, 80 characters including the zero tail, so
            // the log shows exactly what is queued.
            AddToLog(device.stage, "Command", "- >>", "Базовая станция: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
            sp_control.txCmd = 0xD0;    // Команду в базовую станцию
        }
        private void onReqVersions(UInt64 sn, object sender, EventArgs e)
        {
            // Same 11-byte header layout as onReqParams, with opcode 0x92 in byte 0.
            AddToLog(device.stage, "Command", "- >>", "Запросить версии устройств");

            int bsn = 0;
            int index = 1;
            int l_size;

            param.device_cmd = new byte[40];
            param.device_cmd[0] = 0x92;
            l_size = Marshal.SizeOf(sn);
            Array.Copy(BitConverter.GetBytes(sn), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf((UInt16)bsn);
            Array.Copy(BitConverter.GetBytes((UInt16)bsn), 0, param.device_cmd, index, l_size);
            index += l_size;

            AddToLog(device.stage, "Command", "- >>", "Базовая станция: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
            sp_control.txCmd = 0xD0;    // Команду в базовую станцию
        }
        private void onDeleteQueue(UInt64 sn, object sender, EventArgs e)
        {
            // Same layout as the other base-station requests, but byte 0 is 0x00.
            AddToLog(device.stage, "Command", "- >>", "Очистить очередь команд");

            int bsn = 0;
            int index = 1;
            int l_size;

            param.device_cmd = new byte[40];
            param.device_cmd[0] = 0x00;
            l_size = Marshal.SizeOf(sn);
            Array.Copy(BitConverter.GetBytes(sn), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf((UInt16)bsn);
            Array.Copy(BitConverter.GetBytes((UInt16)bsn), 0, param.device_cmd, index, l_size);
            index += l_size;

            AddToLog(device.stage, "Command", "- >>", "Базовая станция: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
            sp_control.txCmd = 0xD0;    // Команду в базовую станцию
        }
        private void onReboot(UInt64 sn, object sender, EventArgs e)
        {
            // Same layout as the other base-station requests, with opcode 0x83 in byte 0.
            AddToLog(device.stage, "Command", "- >>", "Перезагрузка");

            int bsn = 0;
            int index = 1;
            int l_size;

            param.device_cmd = new byte[40];
            param.device_cmd[0] = 0x83;
            l_size = Marshal.SizeOf(sn);
            Array.Copy(BitConverter.GetBytes(sn), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf((UInt16)bsn);
            Array.Copy(BitConverter.GetBytes((UInt16)bsn), 0, param.device_cmd, index, l_size);
            index += l_size;

            AddToLog(device.stage, "Command", "- >>", "Базовая станция: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
            sp_control.txCmd = 0xD0;    // Команду в базовую станцию
        }
        private void onFactoryParams(UInt64 sn, object sender, EventArgs e)
        {
            // Uses the same 0x98 opcode and serial-number header as onReqParams, but then appends
            // a fixed set of default values. The field order below is the wire order and must not
            // be rearranged.
            AddToLog(device.stage, "Command", "- >>", "Сброс параметров");

            // Default values written into the packet. Their byte widths are decided by
            // Marshal.SizeOf of each variable's declared type, not by the Int16 casts used when
            // copying.
            UInt16 reset_interval = 0x000D;
            sbyte reset_temp_max = 80,
                    reset_temp_min = -40;
            byte reset_humd_max = 95,
                    reset_humd_min = 5;
            UInt16 reset_archive = 1440,
                    reset_period_sensor = 60,
                    reset_alarm_delay = 600;
            byte reset_locked = 0, reset_bor = 8, reset_beep = 0;
            int index = 1;
            int l_size;

            param.device_cmd = new byte[40];
            // Layout: opcode (1), sn (8), reset_interval (2), four limit bytes (1 each), archive,
            // sensor period and alarm delay (2 each), then locked, bor and beep (1 each). The
            // fields end at index 24, well inside the 40-byte buffer.
            param.device_cmd[0] = 0x98;
            l_size = Marshal.SizeOf(sn);
            Array.Copy(BitConverter.GetBytes(sn), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_interval);
            Array.Copy(BitConverter.GetBytes(reset_interval), 0, param.device_cmd, index, l_size);
            index += l_size;
            // Marshal.SizeOf of an sbyte is 1, so only the first byte of the two-byte Int16
            // conversion is copied. On a little-endian machine that is the low byte, so -40 is
            // stored as 0xD8.
            l_size = Marshal.SizeOf(reset_temp_max);
            Array.Copy(BitConverter.GetBytes((Int16)reset_temp_max), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_temp_min);
            Array.Copy(BitConverter.GetBytes((Int16)reset_temp_min), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_humd_max);
            Array.Copy(BitConverter.GetBytes((Int16)reset_humd_max), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_humd_min);
            Array.Copy(BitConverter.GetBytes((Int16)reset_humd_min), 0, param.device_cmd, index, l_size);
            index += l_size;
            // These three UInt16 values take two bytes each, for example 1440 is stored as A0 05
            // on a little-endian machine.
            l_size = Marshal.SizeOf(reset_archive);
            Array.Copy(BitConverter.GetBytes(reset_archive), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_period_sensor);
            Array.Copy(BitConverter.GetBytes(reset_period_sensor), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_alarm_delay);
            Array.Copy(BitConverter.GetBytes(reset_alarm_delay), 0, param.device_cmd, index, l_size);
            index += l_size;
            // The byte-typed fields are again widened to Int16 but cut back to one byte by l_size,
            // exactly as the limit fields were.
            l_size = Marshal.SizeOf(reset_locked);
            Array.Copy(BitConverter.GetBytes((Int16)reset_locked), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_bor);
            Array.Copy(BitConverter.GetBytes((Int16)reset_bor), 0, param.device_cmd, index, l_size);
            index += l_size;
            l_size = Marshal.SizeOf(reset_beep);
            Array.Copy(BitConverter.GetBytes((Int16)reset_beep), 0, param.device_cmd, index, l_size);
            index += l_size;

            AddToLog(device.stage, "Command", "- >>", "Базовая станция: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
            sp_control.txCmd = 0xD0;    // Команду в базовую станцию
        }
        private void onReloadAccessPointList(object sender, EventArgs e)
        {
            // Sends only the command code 0xA7; no parameters are prepared.
            sp_control.txCmd = 0xA7;    // Перезагрузка точек доступа
        }
        private void onConnectToAccessPoint(object sender, EventArgs e)
        {
            // Writes the edited SSID, password and MAC into selectedAccessPoint; the MAC text
            // first passes through GetValidMacAddress. param.access_point is then taken from
            // fWiFi.access_point, before command 0xA8 is set.
            fWiFi.selectedAccessPoint.ssid = fWiFi.SSID.Text;
            fWiFi.selectedAccessPoint.password = fWiFi.Password.Text;
            fWiFi.selectedAccessPoint.mac = fWiFi.GetValidMacAddress(fWiFi.MAC.Text);
            param.access_point = fWiFi.access_point;
            sp_control.txCmd = 0xA8;    // Записать данные точки доступа
        }
        private void onDisconnectFromAccessPoint(object sender, EventArgs e)
        {
            // Command only; no data is prepared before 0xA9.
            sp_control.txCmd = 0xA9;    // Отключение от точки
        }
        private void onConfigurateAP(object sender, EventArgs e)
        {
            // Copies the selected access point into the edit fields. The password is filled in
            // only when the SSID equals wifi.ssidSettings, otherwise it is left empty. The buttons
            // are then updated from wifi.
            fWiFi.SSID.Text = fWiFi.selectedAccessPoint.ssid;
            fWiFi.MAC.Text = fWiFi.selectedAccessPoint.mac;
            fWiFi.Password.Text = fWiFi.selectedAccessPoint.ssid == wifi.ssidSettings ? wifi.pwdSettings : String.Empty;
            fWiFi.SetButtonsState(wifi);

            // Uses the same 0xAA code as onManualControl.
            sp_control.txCmd = 0xAA;    // Переключить сканирование
        }
        private void onManualControl(object sender, EventArgs e)
        {
            sp_control.txCmd = 0xAA;    // Переключить сканирование
        }
        private void onApplyCoefficients(object sender, EventArgs e)
        {
            // Writes after a Yes/No confirmation owned by fAutorization. The log line is written
            // as soon as Yes is chosen, even when parsing later fails.
            if (MessageBox.Show(fAutorization, "Записать коэффициенты счётчика?",
                                   "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                double[] data = new double[3];

                AddToLog(device.stage, "Command", "- >>", "Запись коэффициентов счётчика");

                // All three texts must parse, and && stops at the first failure; if any fails,
                // nothing is sent. Double.TryParse uses the current culture, so the decimal
                // separator depends on the system settings.
                if (Double.TryParse(fWaterCounterCoefficients.k1.Text, out data[0]) &&
                Double.TryParse(fWaterCounterCoefficients.k2.Text, out data[1]) &&
                Double.TryParse(fWaterCounterCoefficients.k3.Text, out data[2]))
                {
                    // Packs the three doubles at 8 bytes each, so index ends at 24. Example: 1.0,
                    // 2.0, 3.0 give 24 bytes, then command 3 is sent with length 24.
                    byte[] l_param = new byte[128];
                    // param.device_cmd is reallocated here, before WaterCounterSendCommand, and it
                    // is logged after that call returns.
                    param.device_cmd = new byte[128];

                    int index = 0;
                    foreach (double l_data in data)
                    {
                        int l_size = Marshal.SizeOf(l_data);
                        Array.Copy(BitConverter.GetBytes(l_data), 0, l_param, index, l_size);
                        index += l_size;
                    }

                    WaterCounterSendCommand(3, l_param, index);
                    AddToLog(device.stage, "Command", "- >>", "WaterCounter: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
                }
            }
        }
        private void onApplyParameters(object sender, EventArgs e)
        {
            if (MessageBox.Show(fAutorization, "Записать параметры счётчика?",
                                   "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", "Запись параметров счётчика");

                // Numeric control values are cast straight to byte or ushort, so each control's
                // range must stay within that type.
                byte leakageNotification = (byte)fWaterCounterParameters.notifyLeakage.SelectedIndex;
                byte leakageTime = (byte)fWaterCounterParameters.leakageTime.Value;
                ushort leakageVelocityMin = (ushort)fWaterCounterParameters.velocityMin.Value;

                byte pipeBreakNotification = (byte)fWaterCounterParameters.notifyPipeBreak.SelectedIndex;
                byte pipeBreakTime = (byte)fWaterCounterParameters.pipeBreakTime.Value;
                ushort pipeBreakVelocityMax = (ushort)fWaterCounterParameters.velocityMax.Value;

                // Packs five yes/no combos into bits 0..4: open case, magnet, reverse, leakage and
                // pipe break. Only bit 0 of each index is used. Example: open case at index 1 and
                // leakage at index 1 gives 0x09.
                byte bools = (byte)(((byte)fWaterCounterParameters.isOpenCase.SelectedIndex & 1) |
                                     (((byte)fWaterCounterParameters.isMagnet.SelectedIndex & 1) << 1) |
                                     (((byte)fWaterCounterParameters.isReverse.SelectedIndex & 1) << 2) |
                                     (((byte)fWaterCounterParameters.isLeakage.SelectedIndex & 1) << 3) |
                                     (((byte)fWaterCounterParameters.isPipeBreak.SelectedIndex & 1) << 4));

                // Wire layout: leakage notification (1), leakage time (1), minimum velocity (2),
                // pipe-break notification (1), pipe-break time (1), maximum velocity (2), and the
                // flags byte (1). index ends at 9.
                byte[] l_param = new byte[128];
                param.device_cmd = new byte[128];

                int index = 0;
                int l_size;
                l_size = Marshal.SizeOf(leakageNotification);
                Array.Copy(BitConverter.GetBytes((Int16)leakageNotification), 0, l_param, index, l_size);
                index += l_size;
                l_size = Marshal.SizeOf(leakageTime);
                Array.Copy(BitConverter.GetBytes((Int16)leakageTime), 0, l_param, index, l_size);
                index += l_size;
                l_size = Marshal.SizeOf(leakageVelocityMin);
                Array.Copy(BitConverter.GetBytes(leakageVelocityMin), 0, l_param, index, l_size);
                index += l_size;
                l_size = Marshal.SizeOf(pipeBreakNotification);
                Array.Copy(BitConverter.GetBytes((Int16)pipeBreakNotification), 0, l_param, index, l_size);
                index += l_size;
                l_size = Marshal.SizeOf(pipeBreakTime);
                Array.Copy(BitConverter.GetBytes((Int16)pipeBreakTime), 0, l_param, index, l_size);
                index += l_size;
                l_size = Marshal.SizeOf(pipeBreakVelocityMax);
                Array.Copy(BitConverter.GetBytes(pipeBreakVelocityMax), 0, l_param, index, l_size);
                index += l_size;
                l_size = Marshal.SizeOf(bools);
                Array.Copy(BitConverter.GetBytes((Int16)bools), 0, l_param, index, l_size);
                index += l_size;

                // Command 6 is sent with the 9 packed bytes.
                WaterCounterSendCommand(6, l_param, index);
                AddToLog(device.stage, "Command", "- >>", "WaterCounter: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
            }
        }
        private void onApplyParametersConsumption(object sender, EventArgs e)
        {
            if (MessageBox.Show(fAutorization, "Записать объём счётчика?",
                                   "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Only data[0] is parsed; the other two entries keep their default value of 0.0.
                double[] data = new double[3];

                AddToLog(device.stage, "Command", "- >>", "Запись объёма счётчика");

                if (Double.TryParse(fWaterCounterConsumption.volume.Text, out data[0]))
                {
                    byte[] l_param = new byte[128];
                    param.device_cmd = new byte[128];

                    int index = 0;
                    // All three doubles are serialized, so the payload is always 24 bytes: the
                    // volume followed by 16 zero bytes. Command 2 is sent with length 24.
                    foreach (double l_data in data)
                    {
                        int l_size = Marshal.SizeOf(l_data);
                        Array.Copy(BitConverter.GetBytes(l_data), 0, l_param, index, l_size);
                        index += l_size;
                    }

                    WaterCounterSendCommand(2, l_param, index);
                    AddToLog(device.stage, "Command", "- >>", "WaterCounter: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
                }
            }
        }
        private void onApplyRbguParameters(object sender, EventArgs e)
        {
            if (MessageBox.Show(fAutorization, "Записать год и месяц выпуска счётчика?",
                                   "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Packs the production year and month after confirmation.
                int year, month;

                AddToLog(device.stage, "Команда", "- >>", "Запись года и месяца выпуска счётчика");

                // The year is stored as the raw combo index, and the month as index + 1, so
                // January is 1.
                year = fRbgu.year.SelectedIndex;
                month = fRbgu.month.SelectedIndex + 1;

                // The year goes in the low byte and the month in the high byte. Example: year
                // index 5 and the third month give 5 + (3 << 8) = 0x0305. The value is narrowed to
                // 16 bits for param.factory_number.
                UInt32 factory_number = (UInt32)(year + (month << 8));

                param.factory_number = (UInt16)factory_number;

                sp_control.txCmd = 0x81;    // Записать Заводской номер
            }
        }
        private void параметрыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the settings window only when it is not already shown. It reads the settings
            // first, then displays them, then shows the window non-modally with this form as
            // owner, placed relative to the form.
            if (!fSettings.Visible)
            {
                this.onReadSettings(sender, e);

                displaySettings();

                fSettings.Show(this);
                fSettings.SetPosition(this.Location, this.Size);
            }
        }
        private void очиститьОчередьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation, zeroes four counters in param (total minutes, modem seconds,
            // messages and PSM) and then sets command 0xA4.
            if (MessageBox.Show(fAutorization, "Обнулить счётчик заряда батареи?",
                                   "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                AddToLog(device.stage, "Команда", "- >>", "Обнуление счётчика заряда батареи");

                param.total_minutes = 0;
                param.modem_seconds = 0;
                param.message_counter = 0;
                param.psm_counter = 0;

                sp_control.txCmd = 0xA4;        // Записать предельные значения заряда
            }
        }
        private void настройкиToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Rebuilds both menus every time the pointer enters the Settings menu, so the port
            // list reflects the devices connected right now. A null port list just leaves the port
            // submenu empty.
            sp_portNames = GetConnectedCOMPorts();

            portToolStripMenuItem.DropDownItems.Clear();
            if (sp_portNames != null)
            {
                foreach (string spName in sp_portNames)
                {
                    var item = new ToolStripMenuItem(spName);
                    item.Click += serialPortItem_Click;

                    portToolStripMenuItem.DropDownItems.Add(item);
                }
            }
            baudRateToolStripMenuItem.DropDownItems.Clear();
            // A fixed baud-rate list; each item gets the same click handler, which receives the
            // chosen text through its sender.
            List<string> lsPortBaudRates = new List<String>()
            {
                "9600",
                "19200",
                "38400",
                "48000",
                "57600",
                "115200",
                "230400",
                "460800",
                "921600"
            };
            foreach (string lsBaudRate in lsPortBaudRates)
            {
                var itemBR = new ToolStripMenuItem(lsBaudRate);
                itemBR.Click += serialPortBaudRateItem_Click;

                baudRateToolStripMenuItem.DropDownItems.Add(itemBR);
            }
        }
        private void сохранитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void encryptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Encrypts a chosen .hex or .bin file with DES and writes the result next to it as a
            // .fw file.
            OpenFileDialog fileOpenDialog = new OpenFileDialog();
            fileOpenDialog.Filter = "hex files (*.hex)|*.hex|" + "bin files (*.bin)|*.bin";
            fileOpenDialog.InitialDirectory = this.fwPathName;
            fileOpenDialog.FileName = string.Empty;
            fileOpenDialog.Title = "Please select a firmware file";

            if (fileOpenDialog.ShowDialog() == DialogResult.OK)
            {
                // ReadAllBytes открывает файл, считывает содержимое файла в массив байтов, а затем закрывает файл.
                byte[] input = System.IO.File.ReadAllBytes(fileOpenDialog.FileName);

                // The output name drops ".hex" and appends ".fw". Example: "main.hex" becomes
                // "main.fw", while "main.bin" becomes "main.bin.fw".
                FileInfo fileInfo = new FileInfo(fileOpenDialog.FileName.Replace(".hex", "") + ".fw");
                // Create().Close() leaves an empty file, replacing any earlier one, so the append
                // that follows writes from offset 0.
                fileInfo.Create().Close();
                var fileStream = fileInfo.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                // Key and IV are fixed 64-bit constants turned into 8 bytes each by BitConverter,
                // so the same input always gives the same output. With DES's default CBC mode and
                // PKCS7 padding, the output is the input rounded up to the next multiple of 8,
                // with at least one padding byte; a 1000-byte file gives 1008 bytes.
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.Key = BitConverter.GetBytes(0x245FFAB3D81B4D40);
                des.IV = BitConverter.GetBytes(0x00EA764BB61C5CF0);

                // The whole file is encrypted in memory in a single TransformFinalBlock call.
                byte[] transformFinalBlockOutput = des.CreateEncryptor().TransformFinalBlock(input, 0, input.Length);

                fileStream.Write(transformFinalBlockOutput, 0, transformFinalBlockOutput.Length);
                fileStream.Close();

                AddToLog(device.stage, "Debug", "- >>", "Encrypt file: " + fileInfo.FullName);
            }
        }
        private void decryptToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Form1_Move(object sender, EventArgs e)
        {
            // Keeps the four child windows positioned from the main form's current location and
            // size whenever it moves.
            fProgressBar.SetPosition(this.Location, this.Size);
            fAbout.SetPosition(this.Location, this.Size);
            fAutorization.SetPosition(this.Location, this.Size);
            fMessageTip.SetPosition(this.Location, this.Size);
            
        }
        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
            fProgressBar.SetPosition(this.Location, this.Size);
            fAbout.SetPosition(this.Location, this.Size);
            fAutorization.SetPosition(this.Location, this.Size);
            fMessageTip.SetPosition(this.Location, this.Size);

            // On first show, the lower tab control gets a quarter of the form height. The three
            // monitor panels share the tab width minus 14 pixels in equal thirds; with a 614-pixel
            // tab, each panel is 200 pixels wide.
            tabControl2.Height = this.Height >> 2;
            panel_middle.Width = panel_left.Width = panel_right.Width = (tabPageMonitor.Width - 14) / 3;
        }

        //Key byte 48..57	- '0'..'9'
        //Key byte 65..90	- 'A'..'Z'
        private void WriteSerialNumber(object sender, KeyEventArgs e)
        {
            // Digit keys are collected into _keyInfo. The position advances up to 13 and then
            // wraps to 0, so only positions 0..13 are used and older digits are overwritten.
            if ((e.KeyValue >= 48) && (e.KeyValue <= 57)) // цифры с клавиатуры
            {
                _keyInfo[_keyInfoPos] = (byte)e.KeyValue;
                if (_keyInfoPos < 13)
                {
                    _keyInfoPos++;
                }
                else
                { 
                    _keyInfoPos = 0;
                }
            }
            // Letter keys A..Z are collected into _keyDebug as their key values, 65..90, which are
            // uppercase ASCII whatever the keyboard layout.
            if ((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.Z)) // буквы русского и английского языка
            {
                _keyDebug[_keyDebugPos] = (byte)e.KeyValue;
                if (_keyDebugPos < 128)
                {
                    _keyDebugPos++;
                }
                else
                {
                    _keyDebugPos = 0;
                }
            }
            // Enter ends the input. First the letters are checked for debug commands, then the
            // digits for a serial number, and both buffers are reset afterwards.
            if (e.KeyCode == Keys.Enter) // конец ввода
            {
                string data;
                String charset = "Windows-1251";
                Encoding eDebug = Encoding.GetEncoding(charset);

                // Each command is a prefix match on the decoded letters, and the tests are
                // independent. Typing "DEBUGON" then Enter turns debug on in both log and hdc;
                // "DEBUGOFF" turns it off, because "OF" is not "ON". "SCROLLON" works the same way
                // for auto-scroll.
                data = eDebug.GetString(_keyDebug);
                if (data.Substring(0, 5) == "DEBUG")
                {
                    log.isDebug = data.Substring(5, 2) == "ON";
                    hdc.isDebug = log.isDebug;
                }
                if (data.Substring(0, 6) == "SCROLL")
                {
                    log.autoScroll = data.Substring(6, 2) == "ON";
                }
                if (data.Substring(0, 5) == "CLEAR")
                {
                    textBox1.Clear();
                }
                if (data.Substring(0, 4) == "CALL")
                {
                    DeviceCall_Click(sender, e);
                }
                if (data.Substring(0, 5) == "RESET")
                {
                    сбросДоЗаводскихНастроекToolStripMenuItem1_Click(sender, e);
                }
                if (data.Substring(0, 5) == "CRYPT")
                {
                    this.encryptToolStripMenuItem_Click(sender, e);
                }
                if (data.Substring(0, 7) == "UPDJSON")
                {
                    this.updateJsonFilesToolStripMenuItem_Click(sender, e);
                }

                // Resets the letter buffer so the next command starts from position 0.
                _keyDebugPos = 0;
                Array.Clear(_keyDebug, 0, _keyDebug.Length - 1);

                // convert byte arrat to string and get first 12 bytes
                string number_string = Encoding.GetEncoding(charset).GetString(_keyInfo).Substring(0, 12);
                // Only the first 12 characters of the digit buffer are used as the serial number.
                decimal number_decimal;
                if (Decimal.TryParse(number_string, out number_decimal))
                {
                    // A serial number is accepted only when it parses and is greater than
                    // 200000000000; otherwise the digits are dropped without feedback.
                    if (number_decimal > 200000000000)
                    {
                        // The number is written to the settings control and then read back from it
                        // into param.serial_number before command 0x80 is set. The new-device
                        // counter increases once for each serial written.
                        fSettings.DeviceSerialNumber.Value = number_decimal;
                        this.param.serial_number = (UInt64)fSettings.DeviceSerialNumber.Value;
                        sp_control.txCmd = 0x80;    // Записать серийный номер
                        this.newDeviceCounter++;

                        // Groups the digits for the log. Example: "123456789012" is logged as "123
                        // 4 567890 12", since each Insert index counts the spaces already added.
                        AddToLog(device.stage, "Команда", "- >>", "Запись серийного номера: " +
                            number_string.Insert(3, " ").Insert(5, " ").Insert(12, " "));
                    }
                }
                // Resets the digit buffer so the next serial number starts from position 0.
                _keyInfoPos = 0;
                Array.Clear(_keyInfo, 0, _keyInfo.Length - 1);
            }
        }
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses in tabControl1 go through the serial-number and debug-command parser.
            WriteSerialNumber(sender, e);
        }
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Keeps the child windows aligned to the form when it is resized.
            fProgressBar.SetPosition(this.Location, this.Size);
            fAbout.SetPosition(this.Location, this.Size);
            fAutorization.SetPosition(this.Location, this.Size);
            fMessageTip.SetPosition(this.Location, this.Size);

            // After a resize, the lower tab control is set to a fifth of the form height, and the
            // panels are again split into thirds of the tab width minus 14.
            tabControl2.Height = this.Height / 5;
            panel_middle.Width = panel_left.Width = panel_right.Width = (tabPageMonitor.Width - 14) / 3;
        }
        private void состояниеПриводаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", "Запросить состояние  привода");

            // Builds a 4-byte packet FF C0 11 00, with the last byte left zero by allocation, and
            // sends it with the same 0xD0 command that the base-station requests use.
            param.device_cmd = new byte[4];
            param.device_cmd[0] = 0xFF;
            param.device_cmd[1] = 0xC0;
            param.device_cmd[2] = 0x11;

            AddToLog(device.stage, "Command", "- >>", "Elmerex: " + String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2"))));
            sp_control.txCmd = 0xD0;    // Команду в базовую станцию
        }
    }
}
