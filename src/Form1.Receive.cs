/*
 * Decodes reply frames that a connected device leaves in sp_control.rxBuffer and copies their
 * fields into the form's model objects, such as device, modem, net, gnss, server, hdc and wifi.
 * ReceivedPacket finds a 0xFF start byte and reads the command number and payload length. It then
 * checks that the whole frame has arrived and that its CRC matches, and dispatches on the command
 * to the parser for that reply layout. Parsers raise the form's notify events, and most also pick
 * the next command by rewriting sp_control.txCmd, which chains queries 0, 1, 2, 3 and onward.
 * Every accepted frame also updates the shared receive position, timestamps and packet counter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions;
using static System.Windows.Forms.LinkLabel;
using System.Data;
using Newtonsoft.Json;
using System.Net.Http;
using ConfigurationTool.User;

namespace ConfigurationTool
{
    public partial class Form1 : Form   // Основная форма приложения
    {
        // ПРИЁМ
        private void ReceivedPacket()
        {
            // Scans for frames from sp_control.rxPosition onward and handles every frame that
            // validates in a single call. A frame is 0xFF, a 2-byte command, a 2-byte payload
            // length, the payload and a 2-byte CRC, so it spans length + 7 bytes and its payload
            // starts at index + 5. Multi-byte fields are read with BitConverter in the machine's
            // byte order. index holds the latest 0xFF position and start counts passes. Because
            // length is a ushort, every guard below compares against 0 to 65535.
            int index = 0, start = 0;
            ushort length = 0;
            const byte pkt = 0xFF;
            do
            {
                // Each pass searches from rxPosition plus the number of earlier passes, not from
                // just after the last match. A 0xFF that fails the checks below is therefore found
                // again on later passes until the search start moves past it. Array.IndexOf
                // searches to the end of the array, not only up to _bytes. It returns -1 when
                // nothing is found, and that ends the loop.
                index = Array.IndexOf(sp_control.rxBuffer, pkt, sp_control.rxPosition + start++);
                if (index != -1)
                {
                    // rxCmd is overwritten here, before the frame is known to be complete or
                    // correct, so its value may come from a candidate that is later rejected.
                    sp_control.rxCmd = BitConverter.ToUInt16(sp_control.rxBuffer, index + 1);
                    length = BitConverter.ToUInt16(sp_control.rxBuffer, index + 3);
                    // Requires the whole frame to lie inside the _bytes received so far. The start
                    // byte, command, length, payload and CRC add up to length + 7. For example, a
                    // start byte at 10 with length 24 needs _bytes of at least 41; otherwise the
                    // candidate is skipped and the search goes on.
                    if ((index + length + 7) <= sp_control._bytes)
                    {
                        // GetCRC16 receives the start-byte offset and index + length + 4, which is
                        // the offset of the last payload byte. The received CRC is read from the
                        // two bytes that follow.
                        ushort rx_crc = GetCRC16(sp_control.rxBuffer, index, index + length + 4);
                        // A mismatch drops the candidate without any effect: no fields are copied,
                        // rxPosition is not advanced and nothing is counted.
                        if (BitConverter.ToUInt16(sp_control.rxBuffer, index + length + 5) == rx_crc)
                        {
                            // byteReceivedTime is refreshed only for frames that passed both the
                            // length and the CRC check.
                            sp_control.byteReceivedTime = DateTime.Now;
                            // Replies 0 to 5 carry data, and most other commands are plain
                            // acknowledgements. Each branch moves the command sequence on only
                            // when rxCmd equals the txCmd still outstanding. An unrequested or
                            // late reply therefore updates data without disturbing the sequence.
                            // Command numbers with no case still reach the bookkeeping after the
                            // switch.
                            switch (sp_control.rxCmd)
                            {
                                // Reply 0 carries general device status; payload offset p lives at
                                // index + 5 + p. Every field has its own length guard of at least
                                // the end of that field. A shorter payload therefore fills only
                                // the leading fields and leaves the rest at their previous values
                                // instead of clearing them.
                                case 0:
                                    // An empty payload skips all parsing and events here, but it
                                    // still confirms access and advances the sequence below.
                                    if (length > 0)
                                    {
                                        if (length >= 8)
                                        {
                                            // Serial number is an unsigned 64-bit value at payload
                                            // 0-7.
                                            device.serial_number = BitConverter.ToUInt64(sp_control.rxBuffer, index + 5);
                                        }
                                        if (length >= 24)
                                        {
                                            // Software and hardware versions are 8-byte ASCII
                                            // fields at payload 8-15 and 16-23. Regex.Replace
                                            // removes every NUL character, including any in the
                                            // middle, so 'V1.2' followed by four NULs becomes
                                            // 'V1.2' before DeviceVersion parses it.
                                            device.sw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 13, 8), "\x00", string.Empty), true);
                                            device.hw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 21, 8), "\x00", string.Empty), true);
                                        }
                                        if (length >= 25)
                                        {
                                            // Payload byte 24 packs status flags, and modem.tuya
                                            // keeps the whole byte. Bit 0 is low_power, bit 1
                                            // modem state, bit 2 SIM state, bits 3-4 net.state,
                                            // bits 5-6 psm_mode and bit 7 no_answer. For 0x2B:
                                            // low_power 1, state 1, sim_state 0, net.state (0x2B
                                            // >> 3) & 3 = 1, psm_mode (0x2B >> 5) & 3 = 1,
                                            // no_answer 0.
                                            modem.tuya = sp_control.rxBuffer[index + 29];
                                            device.low_power = (sp_control.rxBuffer[index + 29] >> 0) & 0x01;
                                            modem.state = (sp_control.rxBuffer[index + 29] >> 1) & 0x01;
                                            modem.sim_state = (sp_control.rxBuffer[index + 29] >> 2) & 0x01;
                                            net.state = (sp_control.rxBuffer[index + 29] >> 3) & 0x03;
                                            modem.psm_mode = (sp_control.rxBuffer[index + 29] >> 5) & 0x03;
                                            modem.no_answer = (sp_control.rxBuffer[index + 29] >> 7) & 0x01;
                                        }
                                        if (length >= 26)
                                        {
                                            // Payload byte 25 is decoded twice: as device flags
                                            // (bit 0 speaker, bit 3 SD card, bit 4 EEPROM) and as
                                            // leakage-sensor flags (bit 0 leakage, bit 1 case
                                            // opened, bit 2 low battery, bit 7 connected). Both
                                            // sets are written for every device, and bit 0 sets
                                            // both device.speaker and leakageSensor.leakage.
                                            device.speaker = (sp_control.rxBuffer[index + 30] >> 0) & 0x01;
                                            device.sd_card = (sp_control.rxBuffer[index + 30] >> 3) & 0x01;
                                            device.eeprom = (sp_control.rxBuffer[index + 30] >> 4) & 0x01;
                                            leakageSensor.leakage = ((sp_control.rxBuffer[index + 30] >> 0) & 1) == 1;
                                            leakageSensor.case_opened = ((sp_control.rxBuffer[index + 30] >> 1) & 1) == 1;
                                            leakageSensor.low_level_bat = ((sp_control.rxBuffer[index + 30] >> 2) & 1) == 1;
                                            leakageSensor.connected = ((sp_control.rxBuffer[index + 30] >> 7) & 1) == 1;
                                        }
                                        if (length >= 27)
                                        {
                                            // Band is a raw byte at payload 26.
                                            net.band = sp_control.rxBuffer[index + 31];
                                        }
                                        if (length >= 28)
                                        {
                                            // Payload 27 is signed: the sbyte cast maps 0xB5 to
                                            // -75 rather than 181. SNR at payload 28 uses the same
                                            // cast.
                                            net.rssi = (sbyte)sp_control.rxBuffer[index + 32];
                                        }
                                        if (length >= 29)
                                        {
                                            net.snr = (sbyte)sp_control.rxBuffer[index + 33];
                                        }
                                        if (length >= 33)
                                        {
                                            // Payload 29-32 hold unixtime as a signed 32-bit
                                            // value. Two 4-byte floats follow: voltage at 33-36
                                            // and temperature at 37-40.
                                            device.unixtime = BitConverter.ToInt32(sp_control.rxBuffer, index + 34);
                                        }
                                        if (length >= 37)
                                        {
                                            device.voltage = BitConverter.ToSingle(sp_control.rxBuffer, index + 38);
                                        }
                                        if (length >= 41)
                                        {
                                            device.temperature = BitConverter.ToSingle(sp_control.rxBuffer, index + 42);
                                        }
                                        if (length >= 42)
                                        {
                                            // level_battery is the raw byte at payload 41. It is
                                            // stored without the 0-100 check that battery_level
                                            // gets further down.
                                            device.level_battery = sp_control.rxBuffer[index + 46];
                                        }
                                        if (length >= 46)
                                        {
                                            // message_counter (42-45), period (46-47), sleeptime
                                            // (48-51) and activetime (52-53) follow back to back.
                                            device.message_counter = BitConverter.ToUInt32(sp_control.rxBuffer, index + 47);
                                        }
                                        if (length >= 48)
                                        {
                                            device.period = BitConverter.ToUInt16(sp_control.rxBuffer, index + 51);
                                        }
                                        if (length >= 52)
                                        {
                                            device.sleeptime = BitConverter.ToUInt32(sp_control.rxBuffer, index + 53);
                                        }
                                        if (length >= 54)
                                        {
                                            device.activetime = BitConverter.ToUInt16(sp_control.rxBuffer, index + 57);
                                        }
                                        if (length >= 58)
                                        {
                                            // regtime is read from payload 56-57, so this parser
                                            // does not read payload 54-55. metrology_counter
                                            // follows at 58-59.
                                            device.regtime = BitConverter.ToUInt16(sp_control.rxBuffer, index + 61);
                                        }
                                        if (length >= 60)
                                        {
                                            device.metrology_counter = BitConverter.ToUInt16(sp_control.rxBuffer, index + 63);
                                        }
                                        if (length >= 64)
                                        {
                                            // The layout continues with connect_unixtime (60-63),
                                            // storage_counter (64-65), rng (66-69) and upd
                                            // (70-73). rng and upd are read as signed 32-bit
                                            // values.
                                            device.connect_unixtime = BitConverter.ToInt32(sp_control.rxBuffer, index + 65);
                                        }
                                        if (length >= 66)
                                        {
                                            device.storage_counter = BitConverter.ToUInt16(sp_control.rxBuffer, index + 69);
                                        }
                                        if (length >= 70)
                                        {
                                            device.rng = BitConverter.ToInt32(sp_control.rxBuffer, index + 71);
                                        }
                                        if (length >= 74)
                                        {
                                            device.upd = BitConverter.ToInt32(sp_control.rxBuffer, index + 75);
                                        }
                                        if (length >= 75)
                                        {
                                            // stage is the single byte at payload 74.
                                            device.stage = sp_control.rxBuffer[index + 79];
                                        }
                                        if (length >= 76)
                                        {
                                            // Payload 75 splits into nibbles. The low four bits go
                                            // to both net.psm and modem.psm, and the high four
                                            // bits go to net.mode. For 0x25, psm is 5 and mode is
                                            // 2.
                                            net.psm = modem.psm = sp_control.rxBuffer[index + 80] & 15;
                                            net.mode = (byte)((sp_control.rxBuffer[index + 80] >> 4) & 15);
                                        }
                                        if (length >= 77)
                                        {
                                            // device.state, psm_tau and psm_active are single
                                            // bytes at payload 76, 77 and 78.
                                            device.state = sp_control.rxBuffer[index + 81];
                                        }
                                        if (length >= 78)
                                        {
                                            net.psm_tau = sp_control.rxBuffer[index + 82];
                                        }
                                        if (length >= 79)
                                        {
                                            net.psm_active = sp_control.rxBuffer[index + 83];
                                        }
                                        if (length >= 81)
                                        {
                                            // leakage_abs is an unsigned 16-bit value at payload
                                            // 79-80. psm_counter (81-84), total_minutes (85-88)
                                            // and modem_seconds (89-92) follow as 32-bit counters.
                                            leakageSensor.leakage_abs = BitConverter.ToUInt16(sp_control.rxBuffer, index + 84);
                                        }
                                        if (length >= 85)
                                        {
                                            device.psm_counter = BitConverter.ToUInt32(sp_control.rxBuffer, index + 86);
                                        }
                                        if (length >= 89)
                                        {
                                            device.total_minutes = BitConverter.ToUInt32(sp_control.rxBuffer, index + 90);
                                        }
                                        if (length >= 93)
                                        {
                                            device.modem_seconds = BitConverter.ToUInt32(sp_control.rxBuffer, index + 94);
                                        }
                                        if (length >= 95)
                                        {
                                            // leakage_level is the unsigned 16-bit value at
                                            // payload 93-94.
                                            leakageSensor.leakage_level = BitConverter.ToUInt16(sp_control.rxBuffer, index + 98);
                                        }
                                        if (length >= 97)
                                        {
                                            // Payload 95 is accepted only when it is 0 to 100. A
                                            // value such as 255 leaves battery_level unchanged
                                            // rather than storing an out-of-range percentage.
                                            byte level_bat = sp_control.rxBuffer[index + 100];
                                            if (level_bat <= 100)
                                            {
                                                device.battery_level = level_bat;
                                            }
                                        }
                                        if (length >= 98)
                                        {
                                            // server.command at payload 96-97 is stored as
                                            // received, without a range check.
                                            server.command = BitConverter.ToUInt16(sp_control.rxBuffer, index + 101);
                                        }
                                        if (length >= 100)
                                        {
                                            // max_active_time (98-99) and the max_reg_time after
                                            // it (100-101) are each taken only when at most 3600.
                                            // A larger value, for example 5000, keeps the previous
                                            // setting.
                                            ushort max_active_time = BitConverter.ToUInt16(sp_control.rxBuffer, index + 103);
                                            if (max_active_time <= 3600)
                                            {
                                                device.max_active_time = max_active_time;
                                            }
                                        }
                                        if (length >= 102)
                                        {
                                            ushort max_reg_time = BitConverter.ToUInt16(sp_control.rxBuffer, index + 105);
                                            if (max_reg_time <= 3600)
                                            {
                                                device.max_reg_time = max_reg_time;
                                            }
                                        }
                                        if (length >= 104)
                                        {
                                            // period_read_sensor (102-103) is taken only when at
                                            // most 60. Reply 3 later copies it into
                                            // navigation-seal items, so a rejected value leaves
                                            // them with the last accepted one.
                                            ushort period_read_sensor = BitConverter.ToUInt16(sp_control.rxBuffer, index + 107);
                                            if (period_read_sensor <= 60)
                                            {
                                                device.period_read_sensor = period_read_sensor;
                                            }
                                        }
                                        if (length >= 108)
                                        {
                                            // modem_seconds_by_zone holds three 32-bit counters at
                                            // 104-107, 108-111 and 112-115. The array must already
                                            // have at least three elements.
                                            device.modem_seconds_by_zone[0] = BitConverter.ToUInt32(sp_control.rxBuffer, index + 109);
                                        }
                                        if (length >= 112)
                                        {
                                            device.modem_seconds_by_zone[1] = BitConverter.ToUInt32(sp_control.rxBuffer, index + 113);
                                        }
                                        if (length >= 116)
                                        {
                                            device.modem_seconds_by_zone[2] = BitConverter.ToUInt32(sp_control.rxBuffer, index + 117);
                                        }
                                        if (length >= 120)
                                        {
                                            // Payload 116-117 is stored into both device.errors
                                            // and navigationSealMainBoard.issue. status follows at
                                            // 118-119.
                                            navigationSealMainBoard.issue = device.errors = BitConverter.ToUInt16(sp_control.rxBuffer, index + 121);
                                        }
                                        if (length >= 122)
                                        {
                                            navigationSealMainBoard.status = BitConverter.ToUInt16(sp_control.rxBuffer, index + 123);
                                        }
                                        if (length >= 124)
                                        {
                                            // Three signed 16-bit motion-sensor calibration values
                                            // are read from index + 125, 127 and 129. The array
                                            // must already hold three elements.
                                            device.motion_sensor_calibration[0] = BitConverter.ToInt16(sp_control.rxBuffer, index + 125);
                                        }
                                        if (length >= 126)
                                        {
                                            device.motion_sensor_calibration[1] = BitConverter.ToInt16(sp_control.rxBuffer, index + 127);
                                        }
                                        if (length >= 128)
                                        {
                                            device.motion_sensor_calibration[2] = BitConverter.ToInt16(sp_control.rxBuffer, index + 129);
                                        }
                                        if (length >= 186)
                                        {
                                            // The water-counter block is all or nothing. It is
                                            // copied only when the payload reaches 186 bytes, and
                                            // its fields run from index + 128 to index + 190.
                                            watercounter.state = BitConverter.ToUInt16(sp_control.rxBuffer, index + 128);
                                            // consumption, velocity and the three coefficients are
                                            // 8-byte doubles. The three alarm times after them are
                                            // signed 32-bit values.
                                            watercounter.consumption = BitConverter.ToDouble(sp_control.rxBuffer, index + 130);
                                            watercounter.velocity = BitConverter.ToDouble(sp_control.rxBuffer, index + 138);
                                            watercounter.coefficient[0] = BitConverter.ToDouble(sp_control.rxBuffer, index + 146);
                                            watercounter.coefficient[1] = BitConverter.ToDouble(sp_control.rxBuffer, index + 154);
                                            watercounter.coefficient[2] = BitConverter.ToDouble(sp_control.rxBuffer, index + 162);
                                            watercounter.alarmOpenCaseTime = BitConverter.ToInt32(sp_control.rxBuffer, index + 170);
                                            watercounter.alarmMagnitTime = BitConverter.ToInt32(sp_control.rxBuffer, index + 174);
                                            watercounter.alarmReverseTime = BitConverter.ToInt32(sp_control.rxBuffer, index + 178);
                                            // notifyLeakage with leakageTime, and notifyPipeBreak
                                            // with pipeBreakTime, are byte pairs. Each pair is
                                            // followed by its own 16-bit threshold, velocityMin or
                                            // velocityMax.
                                            watercounter.notifyLeakage = sp_control.rxBuffer[index + 182];
                                            watercounter.leakageTime = sp_control.rxBuffer[index + 183];
                                            watercounter.velocityMin = BitConverter.ToUInt16(sp_control.rxBuffer, index + 184);
                                            watercounter.notifyPipeBreak = sp_control.rxBuffer[index + 186];
                                            watercounter.pipeBreakTime = sp_control.rxBuffer[index + 187];
                                            watercounter.velocityMax = BitConverter.ToUInt16(sp_control.rxBuffer, index + 188);
                                            // The last byte of the block packs alarm flags: bit 0
                                            // open case, bit 1 magnet, bit 2 reverse, bit 3
                                            // leakage and bit 4 pipe break. For 0x11, only
                                            // isOpenCase and isPipeBreak are 1.
                                            watercounter.isOpenCase = (byte)((sp_control.rxBuffer[index + 190] >> 0) & 1);
                                            watercounter.isMagnet = (byte)((sp_control.rxBuffer[index + 190] >> 1) & 1);
                                            watercounter.isReverse = (byte)((sp_control.rxBuffer[index + 190] >> 2) & 1);
                                            watercounter.isLeakage = (byte)((sp_control.rxBuffer[index + 190] >> 3) & 1);
                                            watercounter.isPipeBreak = (byte)((sp_control.rxBuffer[index + 190] >> 4) & 1);
                                        }
                                        // Views are notified only after the whole payload is
                                        // copied, so handlers see every field from this reply at
                                        // once. With an empty payload none of these events fire.
                                        NotifyApplySettings?.Invoke();
                                        NotifyDeviceState?.Invoke();
                                        notifyEnableElements?.Invoke();
                                    }
                                    // For reply 0, AccessConfirm runs even when the payload is
                                    // empty. In replies 1 to 3 it sits inside the length check.
                                    fAutorization.AccessConfirm();
                                    // A matching reply to command 0 moves the sequence on to
                                    // command 1, whose reply is parsed in the next case.
                                    if (sp_control.txCmd == sp_control.rxCmd) { sp_control.txCmd = 1; }
                                    break;
                                // Reply 1 carries modem identity, network addresses and GNSS data.
                                // Text fields are fixed-width ASCII with NUL characters removed,
                                // while IMEI and IMSI are 64-bit integers rather than strings.
                                case 1:
                                    // With an empty payload nothing is parsed and no events fire,
                                    // but a matching reply still advances to command 2.
                                    if (length > 0)
                                    {
                                        if (length >= 16)
                                        {
                                            // model is at payload 0-15, revision at 16-31 and
                                            // ICCID at 32-63 (32 characters).
                                            modem.model = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 5, 16), "\x00", string.Empty);
                                        }
                                        if (length >= 32)
                                        {
                                            modem.revision = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 21, 16), "\x00", string.Empty);
                                        }
                                        if (length >= 64)
                                        {
                                            modem.iccid = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 37, 32), "\x00", string.Empty);
                                        }
                                        if (length >= 72)
                                        {
                                            // IMEI (64-71) and IMSI (72-79) are unsigned 64-bit
                                            // values in the machine's byte order.
                                            modem.imei = BitConverter.ToUInt64(sp_control.rxBuffer, index + 69);
                                        }
                                        if (length >= 80)
                                        {
                                            modem.imsi = BitConverter.ToUInt64(sp_control.rxBuffer, index + 77);
                                        }
                                        if (length >= 96)
                                        {
                                            // local_ip, primary_dns and secondary_dns are
                                            // 16-character text fields at 80-95, 96-111 and
                                            // 112-127.
                                            net.local_ip = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 85, 16), "\x00", string.Empty);
                                        }
                                        if (length >= 112)
                                        {
                                            net.primary_dns = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 101, 16), "\x00", string.Empty);
                                        }
                                        if (length >= 128)
                                        {
                                            net.secondary_dns = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 117, 16), "\x00", string.Empty);
                                        }
                                        if (length >= 130)
                                        {
                                            // lastErrorCode is the unsigned 16-bit value at index
                                            // + 133.
                                            modem.lastErrorCode = BitConverter.ToUInt16(sp_control.rxBuffer, index + 133);
                                        }


                                        if (length >= 138)
                                        {
                                            // The GNSS part starts with ecoModeTime, an unsigned
                                            // 64-bit value at index + 135. runStatus, fixStatus
                                            // and three satellite counts follow as single bytes at
                                            // index + 143 to 147.
                                            gnss.ecoModeTime = BitConverter.ToUInt64(sp_control.rxBuffer, index + 135);
                                        }
                                        if (length >= 139)
                                        {
                                            gnss.runStatus = sp_control.rxBuffer[index + 143];
                                        }
                                        if (length >= 140)
                                        {
                                            gnss.fixStatus = sp_control.rxBuffer[index + 144];
                                        }
                                        if (length >= 141)
                                        {
                                            gnss.satGPS = sp_control.rxBuffer[index + 145];
                                        }
                                        if (length >= 142)
                                        {
                                            gnss.satGNSS = sp_control.rxBuffer[index + 146];
                                        }
                                        if (length >= 143)
                                        {
                                            gnss.satGLONASS = sp_control.rxBuffer[index + 147];
                                        }
                                        if (length >= 151)
                                        {
                                            // latitude and longitude are doubles at index + 148
                                            // and 156. msl (index + 164) is signed 32-bit and
                                            // unixTime (index + 168) is unsigned.
                                            gnss.latitude = BitConverter.ToDouble(sp_control.rxBuffer, index + 148);
                                        }
                                        if (length >= 159)
                                        {
                                            gnss.longitude = BitConverter.ToDouble(sp_control.rxBuffer, index + 156);
                                        }
                                        if (length >= 163)
                                        {
                                            gnss.msl = BitConverter.ToInt32(sp_control.rxBuffer, index + 164);
                                        }
                                        if (length >= 167)
                                        {
                                            gnss.unixTime = BitConverter.ToUInt32(sp_control.rxBuffer, index + 168);
                                        }
                                        if (length >= 169)
                                        {
                                            // speed is 16-bit at index + 172, gnssId and state are
                                            // bytes at 174 and 175, and velocity is a double at
                                            // 176.
                                            gnss.speed = BitConverter.ToUInt16(sp_control.rxBuffer, index + 172);
                                        }
                                        if (length >= 170)
                                        {
                                            gnss.gnssId = sp_control.rxBuffer[index + 174];
                                        }
                                        if (length >= 171)
                                        {
                                            gnss.state = sp_control.rxBuffer[index + 175];
                                        }
                                        if (length >= 179)
                                        {
                                            gnss.velocity = BitConverter.ToDouble(sp_control.rxBuffer, index + 176);
                                        }
                                        if (length >= 183)
                                        {
                                            // The three mg values are 4-byte floats at index +
                                            // 184, 188 and 192. The gnss.mg array must already
                                            // hold three elements.
                                            gnss.mg[0] = BitConverter.ToSingle(sp_control.rxBuffer, index + 184);
                                        }
                                        if (length >= 187)
                                        {
                                            gnss.mg[1] = BitConverter.ToSingle(sp_control.rxBuffer, index + 188);
                                        }
                                        if (length >= 199)
                                        {
                                            gnss.mg[2] = BitConverter.ToSingle(sp_control.rxBuffer, index + 192);
                                        }
                                        if (length >= 200)
                                        {
                                            // snrGPS and snrGLONASS are single bytes at index +
                                            // 196 and 197. hdop is a double at 198.
                                            gnss.snrGPS = sp_control.rxBuffer[index + 196];
                                        }
                                        if (length >= 201)
                                        {
                                            gnss.snrGLONASS = sp_control.rxBuffer[index + 197];
                                        }
                                        if (length >= 209)
                                        {
                                            gnss.hdop = BitConverter.ToDouble(sp_control.rxBuffer, index + 198);
                                        }
                                        if (length >= 225)
                                        {
                                            // infoVersion is a 16-character text field at index +
                                            // 206 with NULs removed.
                                            gnss.infoVersion = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 206, 16), "\x00", string.Empty);
                                        }
                                        if (length >= 226)
                                        {
                                            // Four satellite and SNR pairs follow, interleaved as
                                            // sat[0], snr[0], sat[1], snr[1] and so on from index
                                            // + 222 to 229. Both arrays need at least four
                                            // elements.
                                            gnss.sat[0] = sp_control.rxBuffer[index + 222];
                                        }
                                        if (length >= 227)
                                        {
                                            gnss.snr[0] = sp_control.rxBuffer[index + 223];
                                        }
                                        if (length >= 228)
                                        {
                                            gnss.sat[1] = sp_control.rxBuffer[index + 224];
                                        }
                                        if (length >= 229)
                                        {
                                            gnss.snr[1] = sp_control.rxBuffer[index + 225];
                                        }
                                        if (length >= 230)
                                        {
                                            gnss.sat[2] = sp_control.rxBuffer[index + 226];
                                        }
                                        if (length >= 231)
                                        {
                                            gnss.snr[2] = sp_control.rxBuffer[index + 227];
                                        }
                                        if (length >= 232)
                                        {
                                            gnss.sat[3] = sp_control.rxBuffer[index + 228];
                                        }
                                        if (length >= 233)
                                        {
                                            gnss.snr[3] = sp_control.rxBuffer[index + 229];
                                        }
                                        // Views refresh and access is confirmed only when the
                                        // payload was non-empty.
                                        NotifyApplySettings?.Invoke();
                                        NotifyModem?.Invoke();
                                        notifyEnableElements?.Invoke();
                                        fAutorization.AccessConfirm();
                                    }
                                    // A matching reply to command 1 moves the sequence on to
                                    // command 2.
                                    if (sp_control.txCmd == sp_control.rxCmd) { sp_control.txCmd = 2; }
                                    break;
                                // Reply 2 carries the APN, server connection state, traffic
                                // counters and the last exchanged messages. From domain_name
                                // onward each guard is the previous end plus the field width, for
                                // example 266 + 32 = 298 for ip1. An empty payload skips
                                // everything but the sequence step at the end.
                                case 2:
                                    if (length > 0)
                                    {
                                        if (length >= 64)
                                        {
                                            // The APN (payload 0-63) has NULs removed.
                                            // address_name (64-127) and state (128-191) below are
                                            // decoded without removal, so they keep their full
                                            // 64-character width including any NUL padding.
                                            net.apn = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 5, 64), "\x00", string.Empty);
                                        }
                                        if (length >= 128)
                                        {
                                            server.address_name = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 69, 64);
                                        }
                                        if (length >= 192)
                                        {
                                            server.state = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 133, 64);
                                        }
                                        if (length >= 194)
                                        {
                                            // connectCounter is at 192-193, followed by upload and
                                            // download as floats at 194-197 and 198-201.
                                            server.connectCounter = BitConverter.ToUInt16(sp_control.rxBuffer, index + 197);
                                        }
                                        if (length >= 198)
                                        {
                                            server.upload = BitConverter.ToSingle(sp_control.rxBuffer, index + 199);
                                        }
                                        if (length >= 202)
                                        {
                                            server.download = BitConverter.ToSingle(sp_control.rxBuffer, index + 203);
                                        }

                                        if (length >= 266)
                                        {
                                            // domain_name (202-265), ip1 (266-297) and ip2
                                            // (298-329) are likewise kept with their NUL padding.
                                            server.domain_name = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 207, 64);
                                        }
                                        if (length >= 266 + 32)
                                        {
                                            server.ip1 = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 271, 32);
                                        }
                                        if (length >= 266 + 64)
                                        {
                                            server.ip2 = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 303, 32);
                                        }

                                        if (length >= 331)
                                        {
                                            // dnsError is the single byte at index + 335.
                                            server.dnsError = sp_control.rxBuffer[index + 335];
                                        }
                                        if (length >= 371)
                                        {
                                            // The log block is read as one unit once length
                                            // reaches 371. It holds two unsigned 64-bit times, a
                                            // signed 64-bit difference, four 16-bit counters and a
                                            // one-byte code, from index + 336 to 368.
                                            server.log.transmitTime = BitConverter.ToUInt64(sp_control.rxBuffer, index + 336);
                                            server.log.receiveTime = BitConverter.ToUInt64(sp_control.rxBuffer, index + 344);
                                            server.log.diffTime = BitConverter.ToInt64(sp_control.rxBuffer, index + 352);
                                            server.log.transmit = BitConverter.ToUInt16(sp_control.rxBuffer, index + 360);
                                            server.log.receive = BitConverter.ToUInt16(sp_control.rxBuffer, index + 362);
                                            server.log.transmitedBytes = BitConverter.ToUInt16(sp_control.rxBuffer, index + 364);
                                            server.log.receivedBytes = BitConverter.ToUInt16(sp_control.rxBuffer, index + 366);
                                            server.log.code = sp_control.rxBuffer[index + 368];

                                        }
                                        if (length >= 371 + 128)
                                        {
                                            // tx is the 128-character text at index + 376, kept
                                            // with its padding.
                                            server.tx = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 376, 128);
                                        }
                                        if (length >= 499 + 128)
                                        {
                                            // The same 128 bytes at index + 504 are kept twice.
                                            // server.rx holds them as text, where Encoding.ASCII
                                            // turns bytes above 0x7F into '?'. server.rxBuffer
                                            // holds a raw copy and must already have room for 128
                                            // bytes.
                                            server.rx = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 504, 128);
                                            Array.Copy(sp_control.rxBuffer, index + 504, server.rxBuffer, 0, 128);
                                        }
                                        if (length >= 627 + 8)
                                        {
                                            // receivedBytes (index + 632) and transmitedBytes
                                            // (index + 640) are unsigned 64-bit totals.
                                            server.receivedBytes = BitConverter.ToUInt64(sp_control.rxBuffer, index + 632);
                                        }
                                        if (length >= 635 + 8)
                                        {
                                            server.transmitedBytes = BitConverter.ToUInt64(sp_control.rxBuffer, index + 640);
                                        }
                                        NotifyApplySettings?.Invoke();
                                        NotifyServer?.Invoke();
                                        notifyEnableElements?.Invoke();
                                        fAutorization.AccessConfirm();
                                    }
                                    // After a matching reply to command 2, the next step depends
                                    // on device.type. The listed types continue with command 3,
                                    // whose reply is parsed per type below, and all other types
                                    // end the sequence here.
                                    if (sp_control.txCmd == sp_control.rxCmd)
                                    {
                                        switch(device.type)
                                        {
                                            case 210:
                                            case DeviceModel.Type.ELMEREX_BASIC:
                                            case 222:
                                            case DeviceModel.Type.HDC_T001:
                                            case DeviceModel.Type.HDC_TO01:
                                            case DeviceModel.Type.BAIKAL_CONTR:
                                            case DeviceModel.Type.NAVIGATION_SEAL:
                                            case 251:
                                            case DeviceModel.Type.HDC_TO02:
                                            case DeviceModel.Type.HDC_T005:
                                            case DeviceModel.Type.HDC_T006:
                                            case 256:
                                            case DeviceModel.Type.HDC_T00D:
                                            case DeviceModel.Type.HDC_T00E:
                                            case DeviceModel.Type.HDC_T00F:
                                            case DeviceModel.Type.HDC_T010:
                                            case DeviceModel.Type.HDC_T011:
                                            case DeviceModel.Type.HDC_T012:
                                                {
                                                    sp_control.txCmd = 3;
                                                    break;
                                                }
                                            default:
                                                {
                                                    // Types without a command-3 step end with command 0
                                                    // when debug logging is on or the device time is
                                                    // valid, and with command 161 otherwise.
                                                    // NotifyNewDevice fires only when the next command
                                                    // is 0.
                                                    sp_control.txCmd = (ushort)((log.isDebug || device.isValidTime) ? 0 : 161);
                                                    if(sp_control.txCmd == 0)
                                                    {
                                                        NotifyNewDevice?.Invoke();
                                                    }
                                                    break;
                                                }
                                        }
                                    }
                                    break;
                                // The layout of reply 3 depends entirely on device.type, so reply
                                // 0 must already have set it. n is shared by the branches below as
                                // the byte size of one sensor record.
                                case 3:
                                    // An empty reply 3 skips parsing and notifications, but the
                                    // sequence step after it still runs.
                                    if (length > 0)
                                    {
                                        int n = 0;
                                        switch (device.type)
                                        {
                                            case 210:
                                                {
                                                    // For type 210 the payload holds text fields: deveui
                                                    // (0-15), appeui (16-31), appkey (32-63, 32
                                                    // characters), devadr (64-71) and a 128-character
                                                    // message at 72-199. The message keeps its NUL
                                                    // padding.
                                                    if (length >= 16) lorawan.deveui = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 5, 16), "\x00", string.Empty);
                                                    if (length >= 16 * 2) lorawan.appeui = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 5 + 16, 16), "\x00", string.Empty);
                                                    if (length >= 16 * 4) lorawan.appkey = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 5 + 16 * 2, 32), "\x00", string.Empty);
                                                    if (length >= 16 * 4 + 1 * 8) lorawan.devadr = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 5 + 16 * 2 + 32, 8), "\x00", string.Empty);
                                                    if (length >= 200) lorawan.message = Encoding.ASCII.GetString(sp_control.rxBuffer, index + 77, 128);
                                                    break;
                                                }
                                            case DeviceModel.Type.ELMEREX_BASIC:
                                                {
                                                    // ELMEREX_BASIC parses nothing unless the payload
                                                    // has at least 93 bytes. It reads noAnswer at
                                                    // payload 0, state at 1-2, ten station states from
                                                    // payload 2 and ten signed RSSI values from payload
                                                    // 13. It then copies 70 address bytes from payload
                                                    // 23-92 into wsr.adr, which must have room for them.
                                                    if (length >= 93)
                                                    {
                                                        elmerex.noAnswer = sp_control.rxBuffer[index + 5];
                                                        elmerex.state = BitConverter.ToUInt16(sp_control.rxBuffer, index + 6);
                                                        for (int i = 0; i < 10; i++)
                                                        {
                                                            elmerex.wsr.state[i] = sp_control.rxBuffer[index + i + 7];
                                                            elmerex.wsr.rssi[i] = (sbyte)sp_control.rxBuffer[index + i + 18];
                                                        }
                                                        Array.Copy(sp_control.rxBuffer, index + 28, elmerex.wsr.adr, 0, 70);
                                                    }
                                                    break;
                                                }
                                            case 222:
                                            case DeviceModel.Type.BAIKAL_CONTR:
                                                {
                                                    // Types 222 and BAIKAL_CONTR share a layout that is
                                                    // read without a length check. It holds systemFlags
                                                    // (0), flagsReasonSend (1-2) and situationFlags
                                                    // (3-4), then 32 station states at 5-36 and 32
                                                    // signed RSSI values at 37-68.
                                                    elmerexStandard.systemFlags = sp_control.rxBuffer[index + 5];
                                                    elmerexStandard.flagsReasonSend = BitConverter.ToUInt16(sp_control.rxBuffer, index + 6);
                                                    elmerexStandard.situationFlags = BitConverter.ToUInt16(sp_control.rxBuffer, index + 8);
                                                    for (int i = 0; i < 32; i++)
                                                    {
                                                        elmerexStandard.wsr.state[i] = sp_control.rxBuffer[index + i + 10];
                                                        elmerexStandard.wsr.rssi[i] = (sbyte)sp_control.rxBuffer[index + i + 10 + 32];
                                                    }
                                                    break;
                                                }
                                            case DeviceModel.Type.HDC_T00E:
                                                {
                                                    // ответ команды 0x03+...
                                                    loraBaseStation.rfPwr = sp_control.rxBuffer[index + 5];
                                                    // HDC_T00E has a header of rfPwr (0), rfStatus
                                                    // (1-2), currentItems (3-4) and totalItems (5-6).
                                                    // 128-byte item records follow, starting at payload
                                                    // 7.
                                                    loraBaseStation.rfStatus = BitConverter.ToUInt16(sp_control.rxBuffer, index + 6);
                                                    loraBaseStation.currentItems = BitConverter.ToUInt16(sp_control.rxBuffer, index + 8);
                                                    loraBaseStation.totalItems = BitConverter.ToUInt16(sp_control.rxBuffer, index + 10);
                                                    // currentItems is capped at (length + 10) / 128 so
                                                    // the loop reads no more records than the length
                                                    // allows. With length 263, (263 + 10) / 128 = 2, so
                                                    // a claimed count of 5 becomes 2.
                                                    if (loraBaseStation.currentItems > (length + 10) / 128)
                                                    {
                                                        loraBaseStation.currentItems = (ushort)((length + 10) / 128);
                                                    }

                                                    // Items from this reply are collected in a fresh
                                                    // list and passed to the base station together after
                                                    // the loop.
                                                    List<LoRaBaseStation.Item> items = new List<LoRaBaseStation.Item>();

                                                    // countItems numbers the items 1, 2, ... within this
                                                    // reply only. Each item's totalItems is the capped
                                                    // currentItems, not the header's totalItems.
                                                    ushort countItems = 0;
                                                    for (int i = 0; i < loraBaseStation.currentItems; i++)
                                                    {
                                                        LoRaBaseStation.Item item = new LoRaBaseStation.Item();

                                                        item.countItems = ++countItems;
                                                        item.totalItems = loraBaseStation.currentItems;
                                                        // Each item field sits at its record offset plus i *
                                                        // 128, relative to index, so payload position is the
                                                        // offset minus 5. queue and protocol are at 12 and
                                                        // 13, boardId at 16-23 and serialNumber at 24-31.
                                                        // channel and cmd come next, then utc (35-38),
                                                        // boardStatus and boardInterval, signed RSSI and
                                                        // SNR, and boardPercent at 45.
                                                        item.queue = sp_control.rxBuffer[index + 12 + i * 128];
                                                        item.protocol = sp_control.rxBuffer[index + 13 + i * 128];
                                                        item.boardId = BitConverter.ToUInt64(sp_control.rxBuffer, index + 16 + i * 128);
                                                        item.serialNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 24 + i * 128);
                                                        item.channel = sp_control.rxBuffer[index + 32 + i * 128];
                                                        item.cmd = sp_control.rxBuffer[index + 33 + i * 128];
                                                        item.utc = BitConverter.ToUInt32(sp_control.rxBuffer, index + 35 + i * 128);
                                                        item.boardStatus = BitConverter.ToUInt16(sp_control.rxBuffer, index + 39 + i * 128);
                                                        item.boardInterval = BitConverter.ToUInt16(sp_control.rxBuffer, index + 41 + i * 128);
                                                        item.boardRssi = (sbyte)sp_control.rxBuffer[index + 43 + i * 128];
                                                        item.boardSnr = (sbyte)sp_control.rxBuffer[index + 44 + i * 128];
                                                        item.boardPercent = sp_control.rxBuffer[index + 45 + i * 128];

                                                        // The protocol byte selects the layout of the record
                                                        // tail. A protocol with no case leaves those fields
                                                        // at their values from new Item(), apart from what
                                                        // the common code after this switch fills.
                                                        switch (item.protocol)
                                                        {
                                                            case 0x02:
                                                                {
                                                                    item.status = BitConverter.ToUInt16(sp_control.rxBuffer, index + 46 + i * 128);
                                                                    // Temperature and humidity are signed hundredths:
                                                                    // raw 2345 becomes 23.45 and raw -512 becomes -5.12.
                                                                    item.temperature = BitConverter.ToInt16(sp_control.rxBuffer, index + 48 + i * 128) / 100f;
                                                                    item.humidity = BitConverter.ToInt16(sp_control.rxBuffer, index + 50 + i * 128) / 100f;
                                                                    // Board versions are three bytes formatted as
                                                                    // 'a.b.c'; bytes 1, 4, 0 give '1.4.0'. They are
                                                                    // parsed with DeviceVersion's second argument false,
                                                                    // while the text versions elsewhere pass true.
                                                                    item.boardSw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 52 + i * 128]}.{sp_control.rxBuffer[index + 53 + i * 128]}.{sp_control.rxBuffer[index + 54 + i * 128]}", false);
                                                                    item.boardHw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 55 + i * 128]}.{sp_control.rxBuffer[index + 56 + i * 128]}.{sp_control.rxBuffer[index + 57 + i * 128]}", false);
                                                                    break;
                                                                }
                                                            case 0x03:
                                                                {
                                                                    item.status = BitConverter.ToUInt16(sp_control.rxBuffer, index + 46 + i * 128);
                                                                    item.temperature = BitConverter.ToInt16(sp_control.rxBuffer, index + 48 + i * 128) / 100f;
                                                                    item.humidity = BitConverter.ToInt16(sp_control.rxBuffer, index + 50 + i * 128) / 100f;
                                                                    // Protocol 0x03 keeps its limits at record offsets
                                                                    // 52-55 and its periods and flag bytes at 56-64,
                                                                    // earlier than in the 0x04/0x05 layout.
                                                                    item.temperatureMax = (sbyte)sp_control.rxBuffer[index + 52 + i * 128];
                                                                    item.temperatureMin = (sbyte)sp_control.rxBuffer[index + 53 + i * 128];
                                                                    item.humidityMax = (sbyte)sp_control.rxBuffer[index + 54 + i * 128];
                                                                    item.humidityMin = (sbyte)sp_control.rxBuffer[index + 55 + i * 128];
                                                                    item.boardPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 56 + i * 128);
                                                                    item.hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 58 + i * 128);
                                                                    item.logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 60 + i * 128);
                                                                    item.ignored = sp_control.rxBuffer[index + 62 + i * 128];
                                                                    item.levelBOR = sp_control.rxBuffer[index + 63 + i * 128];
                                                                    item.locked = sp_control.rxBuffer[index + 64 + i * 128];
                                                                    item.boardSw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 104 + i * 128]}.{sp_control.rxBuffer[index + 105 + i * 128]}.{sp_control.rxBuffer[index + 106 + i * 128]}", false);
                                                                    item.boardHw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 107 + i * 128]}.{sp_control.rxBuffer[index + 108 + i * 128]}.{sp_control.rxBuffer[index + 109 + i * 128]}", false);
                                                                    break;
                                                                }
                                                            case 0x04:
                                                            case 0x05:
                                                                {
                                                                    item.status = BitConverter.ToUInt16(sp_control.rxBuffer, index + 46 + i * 128);
                                                                    item.temperature = BitConverter.ToInt16(sp_control.rxBuffer, index + 48 + i * 128) / 100f;
                                                                    item.humidity = BitConverter.ToInt16(sp_control.rxBuffer, index + 50 + i * 128) / 100f;
                                                                    item.temperatureMax = (sbyte)sp_control.rxBuffer[index + 52 + i * 128];
                                                                    item.temperatureMin = (sbyte)sp_control.rxBuffer[index + 53 + i * 128];
                                                                    item.humidityMax = (sbyte)sp_control.rxBuffer[index + 54 + i * 128];
                                                                    item.humidityMin = (sbyte)sp_control.rxBuffer[index + 55 + i * 128];
                                                                    // Protocols 0x04 and 0x05 place the periods and flag
                                                                    // bytes at 95-103, the same positions the protocol <
                                                                    // 3 block uses. They add lastUtc at 110-113.
                                                                    item.boardPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 95 + i * 128);
                                                                    item.hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 97 + i * 128);
                                                                    item.logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 99 + i * 128);
                                                                    item.ignored = sp_control.rxBuffer[index + 101 + i * 128];
                                                                    item.levelBOR = sp_control.rxBuffer[index + 102 + i * 128];
                                                                    item.locked = sp_control.rxBuffer[index + 103 + i * 128];
                                                                    item.boardSw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 104 + i * 128]}.{sp_control.rxBuffer[index + 105 + i * 128]}.{sp_control.rxBuffer[index + 106 + i * 128]}", false);
                                                                    item.boardHw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 107 + i * 128]}.{sp_control.rxBuffer[index + 108 + i * 128]}.{sp_control.rxBuffer[index + 109 + i * 128]}", false);
                                                                    item.lastUtc = BitConverter.ToUInt32(sp_control.rxBuffer, index + 110 + i * 128);
                                                                    // A non-zero lastUtc replaces the header's utc, and
                                                                    // unixTime below is derived from it. Zero keeps the
                                                                    // header value.
                                                                    if (item.lastUtc > 0)
                                                                    {
                                                                        item.utc = item.lastUtc;
                                                                    }
                                                                    break;
                                                                }
                                                            case 0x06:
                                                                {
                                                                    // Protocol 0x06 has a 32-bit status, which moves
                                                                    // temperature and humidity two bytes later and adds
                                                                    // pressure. Its periods, flags and versions also sit
                                                                    // two bytes later than in 0x04/0x05.
                                                                    item.status = BitConverter.ToUInt32(sp_control.rxBuffer, index + 46 + i * 128);
                                                                    item.temperature = BitConverter.ToInt16(sp_control.rxBuffer, index + 50 + i * 128) / 100f;
                                                                    item.humidity = BitConverter.ToInt16(sp_control.rxBuffer, index + 52 + i * 128) / 100f;
                                                                    // Pressure is the signed 16-bit raw value times
                                                                    // 0.0750064, so raw 10132 gives about 759.96. The
                                                                    // limits below are single signed bytes times
                                                                    // 7.50064, so 100 gives 750.064.
                                                                    item.pressure = BitConverter.ToInt16(sp_control.rxBuffer, index + 54 + i * 128) * 0.0750064f;
                                                                    item.temperatureMax = (sbyte)sp_control.rxBuffer[index + 56 + i * 128];
                                                                    item.temperatureMin = (sbyte)sp_control.rxBuffer[index + 57 + i * 128];
                                                                    item.humidityMax = (sbyte)sp_control.rxBuffer[index + 58 + i * 128];
                                                                    item.humidityMin = (sbyte)sp_control.rxBuffer[index + 59 + i * 128];
                                                                    item.pressureMax = (sbyte)sp_control.rxBuffer[index + 60 + i * 128] * 7.50064f;
                                                                    item.pressureMin = (sbyte)sp_control.rxBuffer[index + 61 + i * 128] * 7.50064f;
                                                                    item.boardPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 97 + i * 128);
                                                                    item.hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 99 + i * 128);
                                                                    item.logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 101 + i * 128);
                                                                    item.ignored = sp_control.rxBuffer[index + 103 + i * 128];
                                                                    item.levelBOR = sp_control.rxBuffer[index + 104 + i * 128];
                                                                    item.locked = sp_control.rxBuffer[index + 105 + i * 128];
                                                                    item.boardSw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 106 + i * 128]}.{sp_control.rxBuffer[index + 107 + i * 128]}.{sp_control.rxBuffer[index + 108 + i * 128]}", false);
                                                                    item.boardHw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 109 + i * 128]}.{sp_control.rxBuffer[index + 110 + i * 128]}.{sp_control.rxBuffer[index + 111 + i * 128]}", false);
                                                                    item.lastUtc = BitConverter.ToUInt32(sp_control.rxBuffer, index + 112 + i * 128);
                                                                    if (item.lastUtc > 0)
                                                                    {
                                                                        item.utc = item.lastUtc;
                                                                    }
                                                                    break;
                                                                }
                                                        }
                                                        // These common fields are filled for every protocol.
                                                        // sw_version (77-79), hw_version (80-82) and
                                                        // factoryNumber (83-90) come from fixed record
                                                        // offsets, regardless of the layout chosen above.
                                                        item.sw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 77 + i * 128]}.{sp_control.rxBuffer[index + 78 + i * 128]}.{sp_control.rxBuffer[index + 79 + i * 128]}", false);
                                                        item.hw_version = new DeviceVersion($"{sp_control.rxBuffer[index + 80 + i * 128]}.{sp_control.rxBuffer[index + 81 + i * 128]}.{sp_control.rxBuffer[index + 82 + i * 128]}", false);
                                                        item.factoryNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 83 + i * 128);
                                                        // Protocol numbers below 3, including 0x02, take
                                                        // their limits from 91-94 and their periods and flag
                                                        // bytes from 95-103. The 0x02 case above does not
                                                        // set these fields.
                                                        if (item.protocol < 3)
                                                        {
                                                            item.temperatureMax = (sbyte)sp_control.rxBuffer[index + 91 + i * 128];
                                                            item.temperatureMin = (sbyte)sp_control.rxBuffer[index + 92 + i * 128];
                                                            item.humidityMax = (sbyte)sp_control.rxBuffer[index + 93 + i * 128];
                                                            item.humidityMin = (sbyte)sp_control.rxBuffer[index + 94 + i * 128];
                                                            item.boardPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 95 + i * 128);
                                                            item.hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 97 + i * 128);
                                                            item.logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 99 + i * 128);
                                                            item.ignored = sp_control.rxBuffer[index + 101 + i * 128];
                                                            item.levelBOR = sp_control.rxBuffer[index + 102 + i * 128];
                                                            item.locked = sp_control.rxBuffer[index + 103 + i * 128];
                                                        }
                                                        // connected is bit 1 of boardStatus: 0x0006 gives 1
                                                        // and 0x0004 gives 0. rssiBase copies boardRssi, and
                                                        // unixTime is utc cast to int.
                                                        item.connected = (byte)(((item.boardStatus >> 1) & 1) == 1 ? 1 : 0);
                                                        item.rssiBase = item.boardRssi;
                                                        item.unixTime = (int)item.utc;
                                                        items.Add(item);
                                                    }
                                                    // The running countItems grows by the number of
                                                    // items in each reply. The step after this switch
                                                    // uses it to decide whether to keep polling with
                                                    // command 3.
                                                    loraBaseStation.countItems += loraBaseStation.currentItems;
                                                    loraBaseStation.AddItem(items);
                                                    loraBaseStation.Update();
                                                    sp_control.timeOutRX = 0;
                                                    break;
                                                }
                                            case DeviceModel.Type.NAVIGATION_SEAL:
                                                {

                                                    // NAVIGATION_SEAL reads the item count from payload
                                                    // 0-1 and caps it at length / 32; with length 98 the
                                                    // cap is 3. Each 32-byte record starts at payload 2
                                                    // + i * 32. The item array is replaced, not merged,
                                                    // on every reply.
                                                    navigationSealMainBoard.total = BitConverter.ToUInt16(sp_control.rxBuffer, index + 5);
                                                    if (navigationSealMainBoard.total > length / 32)
                                                    {
                                                        navigationSealMainBoard.total = (ushort)(length / 32);
                                                    }
                                                    navigationSealMainBoard.item = new NavigationSealMainBoard.Item[navigationSealMainBoard.total];
                                                    for (int i = 0; i < navigationSealMainBoard.total; i++)
                                                    {
                                                        navigationSealMainBoard.item[i] = new NavigationSealMainBoard.Item();

                                                        // Relative to index + i * 32, the record holds id at
                                                        // 7-14, signed base RSSI at 15, cmdQueue at 16, utc
                                                        // at 17-20, timeSpan at 21-22 and status at 23-26.
                                                        // Single bytes follow for errors, fullScale, cap,
                                                        // signed rssi, signed temperature and ropeScale, and
                                                        // revision sits at 33-34.
                                                        navigationSealMainBoard.item[i].id = BitConverter.ToUInt64(sp_control.rxBuffer, index + 7 + i * 32);
                                                        navigationSealMainBoard.item[i].rssiBase = (sbyte)sp_control.rxBuffer[index + 15 + i * 32];
                                                        navigationSealMainBoard.item[i].cmdQueue = sp_control.rxBuffer[index + 16 + i * 32];
                                                        navigationSealMainBoard.item[i].utc = BitConverter.ToUInt32(sp_control.rxBuffer, index + 17 + i * 32);
                                                        navigationSealMainBoard.item[i].timeSpan = BitConverter.ToUInt16(sp_control.rxBuffer, index + 21 + i * 32);
                                                        navigationSealMainBoard.item[i].status = BitConverter.ToUInt32(sp_control.rxBuffer, index + 23 + i * 32);
                                                        navigationSealMainBoard.item[i].errors = sp_control.rxBuffer[index + 27 + i * 32];
                                                        navigationSealMainBoard.item[i].fullScale = sp_control.rxBuffer[index + 28 + i * 32];
                                                        navigationSealMainBoard.item[i].cap = sp_control.rxBuffer[index + 29 + i * 32];
                                                        navigationSealMainBoard.item[i].rssi = (sbyte)sp_control.rxBuffer[index + 30 + i * 32];
                                                        navigationSealMainBoard.item[i].temperature = (sbyte)sp_control.rxBuffer[index + 31 + i * 32];
                                                        navigationSealMainBoard.item[i].ropeScale = sp_control.rxBuffer[index + 32 + i * 32];
                                                        navigationSealMainBoard.item[i].revision = BitConverter.ToUInt16(sp_control.rxBuffer, index + 33 + i * 32);
                                                        // period is not part of the record. It comes from
                                                        // device.period_read_sensor, taken from the last
                                                        // accepted reply 0.
                                                        navigationSealMainBoard.item[i].period = device.period_read_sensor;
                                                    }
                                                    navigationSealMainBoard.Update();
                                                    break;                                                    
                                                }
                                            case 251:
                                                {
                                                    // Type 251 reads a single seal without a length
                                                    // check. The fields are status (0-3), errors (4),
                                                    // fullScale (5), baseSerialNumber (6-13), rssi
                                                    // (14-15), ropeScale (16), ropeValue (17-18) and
                                                    // ropeLimit (19-20).
                                                    navigationSeal.status = BitConverter.ToUInt32(sp_control.rxBuffer, index + 5);
                                                    navigationSeal.errors = sp_control.rxBuffer[index + 9];
                                                    navigationSeal.fullScale = sp_control.rxBuffer[index + 10];
                                                    navigationSeal.baseSerialNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 11);
                                                    // RSSI is a 16-bit field narrowed to sbyte, so in an
                                                    // unchecked context only its low byte is kept:
                                                    // 0xFFB5 gives -75.
                                                    navigationSeal.rssi = (sbyte)BitConverter.ToInt16(sp_control.rxBuffer, index + 19);
                                                    navigationSeal.ropeScale = sp_control.rxBuffer[index + 21];
                                                    navigationSeal.ropeValue = BitConverter.ToUInt16(sp_control.rxBuffer, index + 22);
                                                    navigationSeal.ropeLimit = BitConverter.ToUInt16(sp_control.rxBuffer, index + 24);
                                                    // As for the main board, period comes from
                                                    // device.period_read_sensor of reply 0.
                                                    navigationSeal.period = device.period_read_sensor;
                                                    break;
                                                }
                                            case DeviceModel.Type.HDC_TO01:
                                            case DeviceModel.Type.HDC_TO02:
                                            case 256:
                                            case DeviceModel.Type.HDC_T012:
                                                {
                                                    // These types report one sensor, the device itself.
                                                    // Slot 0 is marked connected and slots 1-3
                                                    // disconnected, while slot 4 is left as it was.
                                                    // Versions, voltage, battery level and time come
                                                    // from the last reply 0 rather than this payload.
                                                    hdc.total = 1;
                                                    hdc.number = 0;
                                                    for (int i = 1; i < 4; i++) hdc.sensor[i].connected = 0;

                                                    hdc.sensor[0].connected = 1;
                                                    // Versions are rebuilt from ToString, so sensor 0
                                                    // gets new DeviceVersion objects rather than the
                                                    // ones held by device.
                                                    hdc.sensor[0].hw_version = new DeviceVersion(device.hw_version.ToString(), true);
                                                    hdc.sensor[0].sw_version = new DeviceVersion(device.sw_version.ToString(), true);
                                                    hdc.sensor[0].voltage = device.voltage;
                                                    hdc.sensor[0].percent = device.level_battery;
                                                    hdc.sensor[0].unixTime = device.unixtime;
                                                    // The payload holds serialNumber (0-7), status (8-9)
                                                    // and temperature and humidity as floats (10-13,
                                                    // 14-17). Four signed limit bytes (18-21), hdcPeriod
                                                    // (22-23) and logPeriod (24-25) follow, then
                                                    // levelBOR, type, locked and ignored at 26-29. beep
                                                    // and wirelessArchive are at 35 and 36.
                                                    hdc.sensor[0].serialNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 5);
                                                    hdc.sensor[0].status = BitConverter.ToUInt16(sp_control.rxBuffer, index + 13);
                                                    hdc.sensor[0].temperature = BitConverter.ToSingle(sp_control.rxBuffer, index + 15);
                                                    hdc.sensor[0].humidity = BitConverter.ToSingle(sp_control.rxBuffer, index + 19);
                                                    hdc.sensor[0].temperatureMax = (sbyte)sp_control.rxBuffer[index + 23];
                                                    hdc.sensor[0].temperatureMin = (sbyte)sp_control.rxBuffer[index + 24];
                                                    hdc.sensor[0].humidityMax = (sbyte)sp_control.rxBuffer[index + 25];
                                                    hdc.sensor[0].humidityMin = (sbyte)sp_control.rxBuffer[index + 26];
                                                    hdc.sensor[0].hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 27);
                                                    hdc.sensor[0].logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 29);
                                                    hdc.sensor[0].levelBOR = sp_control.rxBuffer[index + 31];
                                                    hdc.sensor[0].type = sp_control.rxBuffer[index + 32];
                                                    hdc.sensor[0].locked = sp_control.rxBuffer[index + 33];
                                                    hdc.sensor[0].ignored = sp_control.rxBuffer[index + 34];
                                                    hdc.beep = sp_control.rxBuffer[index + 40];
                                                    hdc.wirelessArchive = sp_control.rxBuffer[index + 41];
                                                    // The hdc-level settings are copied from sensor 0,
                                                    // so after this reply they always equal that
                                                    // sensor's values.
                                                    hdc.periodReadSensor = hdc.sensor[0].hdcPeriod;
                                                    hdc.periodLogSensor = hdc.sensor[0].logPeriod;
                                                    hdc.temperatureMax = hdc.sensor[0].temperatureMax;
                                                    hdc.temperatureMin = hdc.sensor[0].temperatureMin;
                                                    hdc.humidityMax = hdc.sensor[0].humidityMax;
                                                    hdc.humidityMin = hdc.sensor[0].humidityMin;
                                                    hdc.ignoredLimitsSensor = hdc.sensor[0].ignored;
                                                    hdc.levelBOR = hdc.sensor[0].levelBOR;
                                                    hdc.lockedSensor = hdc.sensor[0].locked;
                                                    hdc.Update();
                                                    break;
                                                }
                                            case DeviceModel.Type.HDC_T001:
                                            case DeviceModel.Type.HDC_T005:
                                                // HDC_T001 and HDC_T005 choose between two layouts
                                                // by the firmware major version from reply 0. Below
                                                // 13 the payload holds four 64-byte sensor records;
                                                // otherwise it uses the 72-byte records further
                                                // down.
                                                n = 64;
                                                if (device.type == DeviceModel.Type.HDC_T001 ||
                                                    device.type == DeviceModel.Type.HDC_T005)
                                                {
                                                    if (device.sw_version.Major < 13)
                                                    {
                                                        for (int i = 0; i < 4; i++)
                                                        {
                                                            // In the old layout, sensor i starts at payload i *
                                                            // 64. It holds serialNumber (0-7), temperature,
                                                            // humidity and voltage floats (8-19) and unixTime
                                                            // (20-23). state at 26, the periods and the flag
                                                            // bytes follow, then two 8-character version strings
                                                            // ending at 59.
                                                            hdc.sensor[i].serialNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 5 + i * n);
                                                            hdc.sensor[i].temperature = BitConverter.ToSingle(sp_control.rxBuffer, index + 13 + i * n);
                                                            hdc.sensor[i].humidity = BitConverter.ToSingle(sp_control.rxBuffer, index + 17 + i * n);
                                                            hdc.sensor[i].voltage = BitConverter.ToSingle(sp_control.rxBuffer, index + 21 + i * n);
                                                            hdc.sensor[i].unixTime = BitConverter.ToInt32(sp_control.rxBuffer, index + 25 + i * n);
                                                            hdc.sensor[i].state = BitConverter.ToUInt16(sp_control.rxBuffer, index + 31 + i * n);
                                                            hdc.sensor[i].hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 33 + i * n);
                                                            hdc.sensor[i].logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 35 + i * n);
                                                            hdc.sensor[i].type = sp_control.rxBuffer[index + 37 + i * n];
                                                            hdc.sensor[i].levelBOR = sp_control.rxBuffer[index + 38 + i * n];
                                                            hdc.sensor[i].locked = sp_control.rxBuffer[index + 39 + i * n];
                                                            hdc.sensor[i].connected = sp_control.rxBuffer[index + 40 + i * n];
                                                            hdc.sensor[i].getVersion = sp_control.rxBuffer[index + 41 + i * n];
                                                            hdc.sensor[i].ignored = sp_control.rxBuffer[index + 43 + i * n];
                                                            hdc.sensor[i].percent = sp_control.rxBuffer[index + 44 + i * n];
                                                            hdc.sensor[i].temperatureMax = (sbyte)sp_control.rxBuffer[index + 45 + i * n];
                                                            hdc.sensor[i].temperatureMin = (sbyte)sp_control.rxBuffer[index + 46 + i * n];
                                                            hdc.sensor[i].humidityMax = (sbyte)sp_control.rxBuffer[index + 47 + i * n];
                                                            hdc.sensor[i].humidityMin = (sbyte)sp_control.rxBuffer[index + 48 + i * n];
                                                            hdc.sensor[i].hw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 49 + i * n, 8), "\x00", string.Empty), true);
                                                            hdc.sensor[i].sw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 57 + i * n, 8), "\x00", string.Empty), true);
                                                        }
                                                        // The footer sits after the four records, at payload
                                                        // 256: alarm (256-257), then total, number, attempt,
                                                        // received and stage. The break leaves the whole
                                                        // device.type switch, so the 72-byte parsing below
                                                        // is skipped.
                                                        hdc.alarm = BitConverter.ToUInt16(sp_control.rxBuffer, index + 5 + 4 * n);
                                                        hdc.total = sp_control.rxBuffer[index + 7 + 4 * n];
                                                        hdc.number = sp_control.rxBuffer[index + 8 + 4 * n];
                                                        hdc.attempt = sp_control.rxBuffer[index + 9 + 4 * n];
                                                        hdc.received = sp_control.rxBuffer[index + 10 + 4 * n];
                                                        hdc.stage = sp_control.rxBuffer[index + 11 + 4 * n];
                                                        hdc.Update();
                                                        break;
                                                    }
                                                }
                                                n = 72;
                                                // m is the number of whole 72-byte records after 23
                                                // bytes are reserved for the footer, capped at 5.
                                                // Length 383 gives (383 - 23) / 72 = 5, and length
                                                // 167 gives 2. Any length below 95 gives 0, because
                                                // integer division truncates toward zero.
                                                int m = Math.Min(Math.Max(((int)length - 23) / n, 0), 5);
                                                for (int i = 0; i < m; i++)
                                                {
                                                    // In the new layout, sensor i starts at payload i *
                                                    // 72. serialNumber is at 0-7, and this branch does
                                                    // not read payload 8-15, setting factoryNumber to 0
                                                    // instead. Floats sit at 16-27, unixTime at 28-31,
                                                    // then status, state and the periods, and
                                                    // single-byte flags from 40. Limits are at 49-52,
                                                    // versions at 53-68 and alarmStart at 69.
                                                    hdc.sensor[i].serialNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 5 + i * n);
                                                    hdc.sensor[i].factoryNumber = 0;
                                                    hdc.sensor[i].temperature = BitConverter.ToSingle(sp_control.rxBuffer, index + 21 + i * n);
                                                    hdc.sensor[i].humidity = BitConverter.ToSingle(sp_control.rxBuffer, index + 25 + i * n);
                                                    hdc.sensor[i].voltage = BitConverter.ToSingle(sp_control.rxBuffer, index + 29 + i * n);
                                                    hdc.sensor[i].unixTime = BitConverter.ToInt32(sp_control.rxBuffer, index + 33 + i * n);
                                                    hdc.sensor[i].status = BitConverter.ToUInt16(sp_control.rxBuffer, index + 37 + i * n);
                                                    hdc.sensor[i].state = BitConverter.ToUInt16(sp_control.rxBuffer, index + 39 + i * n);
                                                    hdc.sensor[i].hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 41 + i * n);
                                                    hdc.sensor[i].logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 43 + i * n);
                                                    hdc.sensor[i].alarm = sp_control.rxBuffer[index + 45 + i * n];
                                                    hdc.sensor[i].type = sp_control.rxBuffer[index + 46 + i * n];
                                                    hdc.sensor[i].levelBOR = sp_control.rxBuffer[index + 47 + i * n];
                                                    hdc.sensor[i].locked = sp_control.rxBuffer[index + 48 + i * n];
                                                    hdc.sensor[i].connected = sp_control.rxBuffer[index + 49 + i * n];
                                                    hdc.sensor[i].getVersion = sp_control.rxBuffer[index + 50 + i * n];
                                                    hdc.sensor[i].ignored = sp_control.rxBuffer[index + 52 + i * n];
                                                    hdc.sensor[i].percent = sp_control.rxBuffer[index + 53 + i * n];
                                                    hdc.sensor[i].temperatureMax = (sbyte)sp_control.rxBuffer[index + 54 + i * n];
                                                    hdc.sensor[i].temperatureMin = (sbyte)sp_control.rxBuffer[index + 55 + i * n];
                                                    hdc.sensor[i].humidityMax = (sbyte)sp_control.rxBuffer[index + 56 + i * n];
                                                    hdc.sensor[i].humidityMin = (sbyte)sp_control.rxBuffer[index + 57 + i * n];
                                                    hdc.sensor[i].hw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 58 + i * n, 8), "\x00", string.Empty), true);
                                                    hdc.sensor[i].sw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 66 + i * n, 8), "\x00", string.Empty), true);
                                                    hdc.sensor[i].alarmStart = sp_control.rxBuffer[index + 74 + i * n];
                                                }
                                                // Slots after the received records are cleared, so
                                                // sensors from an earlier, longer reply do not
                                                // remain. All five sensor slots must exist.
                                                for (int i = m; i < 5; i++) hdc.sensor[i].Clear();

                                                // The footer follows the last record at payload m *
                                                // 72, so for m = 2 it starts at payload 144. It
                                                // holds alarm, five status bytes and two call flags,
                                                // then period and three alarm periods. Two
                                                // temperature and two humidity deviation bytes and
                                                // alarmDelay complete it, 23 bytes in all.
                                                hdc.alarm = BitConverter.ToUInt16(sp_control.rxBuffer, index + 5 + m * n);
                                                hdc.total = sp_control.rxBuffer[index + 7 + m * n];
                                                hdc.number = sp_control.rxBuffer[index + 8 + m * n];
                                                hdc.attempt = sp_control.rxBuffer[index + 9 + m * n];
                                                hdc.received = sp_control.rxBuffer[index + 10 + m * n];
                                                hdc.stage = sp_control.rxBuffer[index + 11 + m * n];
                                                hdc.callByAlarm = sp_control.rxBuffer[index + 12 + m * n];
                                                hdc.callByChangeParameter = sp_control.rxBuffer[index + 13 + m * n];
                                                hdc.period = BitConverter.ToUInt16(sp_control.rxBuffer, index + 14 + m * n);
                                                hdc.alarmPeriods[0] = BitConverter.ToUInt16(sp_control.rxBuffer, index + 16 + m * n);
                                                hdc.alarmPeriods[1] = BitConverter.ToUInt16(sp_control.rxBuffer, index + 18 + m * n);
                                                hdc.alarmPeriods[2] = BitConverter.ToUInt16(sp_control.rxBuffer, index + 20 + m * n);
                                                hdc.temperatureDeviations[0] = sp_control.rxBuffer[index + 22 + m * n];
                                                hdc.temperatureDeviations[1] = sp_control.rxBuffer[index + 23 + m * n];
                                                hdc.humidityDeviations[0] = sp_control.rxBuffer[index + 24 + m * n];
                                                hdc.humidityDeviations[1] = sp_control.rxBuffer[index + 25 + m * n];
                                                hdc.alarmDelay = BitConverter.ToUInt16(sp_control.rxBuffer, index + 26 + m * n);
                                                // This layout carries no hdc-level read or log
                                                // periods, pending time, cold-chain number, limits
                                                // or lock flags. They are zeroed rather than kept
                                                // from an earlier reply.
                                                hdc.periodReadSensor = 0;
                                                hdc.periodLogSensor = 0;
                                                hdc.pendingTime = 0;
                                                hdc.numColdChain = 0;
                                                hdc.temperatureMax = 0;
                                                hdc.temperatureMin = 0;
                                                hdc.humidityMax = 0;
                                                hdc.humidityMin = 0;
                                                hdc.ignoredLimitsSensor = 0;
                                                hdc.levelBOR = 0;
                                                hdc.lockedSensor = 0;
                                                hdc.Update();
                                                break;
                                            case DeviceModel.Type.HDC_T006:
                                            case DeviceModel.Type.HDC_T00D:
                                            case DeviceModel.Type.HDC_T00F:
                                            case DeviceModel.Type.HDC_T010:
                                            case DeviceModel.Type.HDC_T011:
                                                {
                                                    // These types use the same 72-byte records as above,
                                                    // but factoryNumber is read from payload 8-15. m was
                                                    // declared in the previous section; switch sections
                                                    // share one scope, so it is only reassigned here.
                                                    n = 72;
                                                    m = Math.Min(Math.Max(((int)length - 23) / n, 0), 5);
                                                    for (int i = 0; i < m; i++)
                                                    {
                                                        hdc.sensor[i].serialNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 5 + i * n);
                                                        hdc.sensor[i].factoryNumber = BitConverter.ToUInt64(sp_control.rxBuffer, index + 13 + i * n);
                                                        hdc.sensor[i].temperature = BitConverter.ToSingle(sp_control.rxBuffer, index + 21 + i * n);
                                                        hdc.sensor[i].humidity = BitConverter.ToSingle(sp_control.rxBuffer, index + 25 + i * n);
                                                        hdc.sensor[i].voltage = BitConverter.ToSingle(sp_control.rxBuffer, index + 29 + i * n);
                                                        hdc.sensor[i].unixTime = BitConverter.ToInt32(sp_control.rxBuffer, index + 33 + i * n);
                                                        hdc.sensor[i].status = BitConverter.ToUInt16(sp_control.rxBuffer, index + 37 + i * n);
                                                        hdc.sensor[i].state = BitConverter.ToUInt16(sp_control.rxBuffer, index + 39 + i * n);
                                                        hdc.sensor[i].hdcPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 41 + i * n);
                                                        hdc.sensor[i].logPeriod = BitConverter.ToUInt16(sp_control.rxBuffer, index + 43 + i * n);
                                                        hdc.sensor[i].alarm = sp_control.rxBuffer[index + 45 + i * n];
                                                        hdc.sensor[i].type = sp_control.rxBuffer[index + 46 + i * n];
                                                        hdc.sensor[i].levelBOR = sp_control.rxBuffer[index + 47 + i * n];
                                                        hdc.sensor[i].locked = sp_control.rxBuffer[index + 48 + i * n];
                                                        hdc.sensor[i].connected = sp_control.rxBuffer[index + 49 + i * n];
                                                        hdc.sensor[i].getVersion = sp_control.rxBuffer[index + 50 + i * n];
                                                        hdc.sensor[i].ignored = sp_control.rxBuffer[index + 52 + i * n];
                                                        hdc.sensor[i].percent = sp_control.rxBuffer[index + 53 + i * n];
                                                        hdc.sensor[i].temperatureMax = (sbyte)sp_control.rxBuffer[index + 54 + i * n];
                                                        hdc.sensor[i].temperatureMin = (sbyte)sp_control.rxBuffer[index + 55 + i * n];
                                                        hdc.sensor[i].humidityMax = (sbyte)sp_control.rxBuffer[index + 56 + i * n];
                                                        hdc.sensor[i].humidityMin = (sbyte)sp_control.rxBuffer[index + 57 + i * n];
                                                        hdc.sensor[i].hw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 58 + i * n, 8), "\x00", string.Empty), true);
                                                        hdc.sensor[i].sw_version = new DeviceVersion(Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 66 + i * n, 8), "\x00", string.Empty), true);
                                                        hdc.sensor[i].alarmStart = sp_control.rxBuffer[index + 74 + i * n];
                                                    }
                                                    for (int i = m; i < 5; i++) hdc.sensor[i].Clear();

                                                    hdc.alarm = BitConverter.ToUInt16(sp_control.rxBuffer, index + 5 + m * n);
                                                    hdc.total = sp_control.rxBuffer[index + 7 + m * n];
                                                    hdc.number = sp_control.rxBuffer[index + 8 + m * n];
                                                    hdc.attempt = sp_control.rxBuffer[index + 9 + m * n];
                                                    hdc.received = sp_control.rxBuffer[index + 10 + m * n];
                                                    hdc.stage = sp_control.rxBuffer[index + 11 + m * n];
                                                    hdc.callByAlarm = sp_control.rxBuffer[index + 12 + m * n];
                                                    hdc.callByChangeParameter = sp_control.rxBuffer[index + 13 + m * n];
                                                    // In this footer, the word after
                                                    // callByChangeParameter is periodReadSensor, and
                                                    // hdc.period comes from device.period of reply 0
                                                    // instead. The footer then runs on to payload m * 72
                                                    // + 36. It adds periodLogSensor, pendingTime,
                                                    // numColdChain, signed limits, flag bytes, beep and
                                                    // wirelessArchive.
                                                    hdc.periodReadSensor = BitConverter.ToUInt16(sp_control.rxBuffer, index + 14 + m * n);
                                                    hdc.period = device.period;
                                                    hdc.alarmPeriods[0] = BitConverter.ToUInt16(sp_control.rxBuffer, index + 16 + m * n);
                                                    hdc.alarmPeriods[1] = BitConverter.ToUInt16(sp_control.rxBuffer, index + 18 + m * n);
                                                    hdc.alarmPeriods[2] = BitConverter.ToUInt16(sp_control.rxBuffer, index + 20 + m * n);
                                                    hdc.temperatureDeviations[0] = sp_control.rxBuffer[index + 22 + m * n];
                                                    hdc.temperatureDeviations[1] = sp_control.rxBuffer[index + 23 + m * n];
                                                    hdc.humidityDeviations[0] = sp_control.rxBuffer[index + 24 + m * n];
                                                    hdc.humidityDeviations[1] = sp_control.rxBuffer[index + 25 + m * n];
                                                    hdc.alarmDelay = BitConverter.ToUInt16(sp_control.rxBuffer, index + 26 + m * n);
                                                    hdc.periodLogSensor = BitConverter.ToUInt16(sp_control.rxBuffer, index + 28 + m * n);
                                                    hdc.pendingTime = BitConverter.ToUInt16(sp_control.rxBuffer, index + 30 + m * n);
                                                    hdc.numColdChain = sp_control.rxBuffer[index + 32 + m * n];
                                                    hdc.temperatureMax = (sbyte)sp_control.rxBuffer[index + 33 + m * n];
                                                    hdc.temperatureMin = (sbyte)sp_control.rxBuffer[index + 34 + m * n];
                                                    hdc.humidityMax = (sbyte)sp_control.rxBuffer[index + 35 + m * n];
                                                    hdc.humidityMin = (sbyte)sp_control.rxBuffer[index + 36 + m * n];
                                                    hdc.ignoredLimitsSensor = sp_control.rxBuffer[index + 37 + m * n];
                                                    hdc.levelBOR = sp_control.rxBuffer[index + 38 + m * n];
                                                    hdc.lockedSensor = sp_control.rxBuffer[index + 39 + m * n];
                                                    hdc.beep = sp_control.rxBuffer[index + 40 + m * n];
                                                    hdc.wirelessArchive = sp_control.rxBuffer[index + 41 + m * n];
                                                    hdc.Update();
                                                    break;
                                                }
                                        }
                                        // Attached-device views refresh for every type with a
                                        // non-empty payload, including types with no branch above.
                                        NotifyApplySettings?.Invoke();
                                        NotifyAttachedDevices?.Invoke();
                                        notifyEnableElements?.Invoke();
                                        fAutorization.AccessConfirm();
                                    }
                                    // After a matching reply 3 the sequence continues by type.
                                    // HDC_T006 and HDC_T010 request Command.WiFiGetParams,
                                    // HDC_T00E keeps paging its items, and every other type ends
                                    // with command 0 or 161, as after reply 2. NotifyNewDevice
                                    // fires whichever command follows.
                                    if (sp_control.txCmd == sp_control.rxCmd)
                                    {
                                        switch (device.type)
                                        {
                                            case DeviceModel.Type.HDC_T006:
                                                {
                                                    sp_control.txCmd = (byte)Command.WiFiGetParams;
                                                    break;
                                                }
                                            case DeviceModel.Type.HDC_T010:
                                                {
                                                    sp_control.txCmd = (byte)Command.WiFiGetParams;
                                                    break;
                                                }
                                            case DeviceModel.Type.HDC_T00E:
                                                {
                                                    // The base station moves to command 4 once isUpdated
                                                    // is set or the running item count is a multiple of
                                                    // 12. Otherwise it asks for another page with
                                                    // command 3. A count of 24 gives 4 and a count of 25
                                                    // gives 3; a count of 0 also gives 4.
                                                    sp_control.txCmd = (ushort)((loraBaseStation.isUpdated || loraBaseStation.countItems % 12 == 0) ? 4 : 3);
                                                    break;
                                                }
                                            default:
                                                {
                                                    sp_control.txCmd = (ushort)((log.isDebug || device.isValidTime) ? 0 : 161);
                                                    break;
                                                }
                                        }
                                        NotifyNewDevice?.Invoke();
                                    }
                                    break;
                                case 4:
                                    if (length > 0)
                                    {
                                        // Reply 4 carries Wi-Fi parameters. ipLocal and a fallback
                                        // macLocal come from net.local_ip and modem.iccid of reply
                                        // 1, so their values depend on reply 1 having been parsed.
                                        // The fixed fields below are read without length checks;
                                        // only the later macLocal field has a guard.
                                        wifi.ipLocal = net.local_ip;
                                        wifi.macLocal = modem.iccid;
                                        // The payload holds state (0), manual (1), and channel and
                                        // rssi as signed 16-bit (2-3, 4-5). Text fields with NULs
                                        // removed follow: ssidSettings 6-37, pwdSettings 38-69,
                                        // macSettings 70-87, ssidCurrent 88-119, macCurrent
                                        // 120-137 and status 138-201.
                                        wifi.state = sp_control.rxBuffer[index + 5];
                                        wifi.manual = sp_control.rxBuffer[index + 6];
                                        wifi.channel = BitConverter.ToInt16(sp_control.rxBuffer, index + 7);
                                        wifi.rssi = BitConverter.ToInt16(sp_control.rxBuffer, index + 9);
                                        wifi.ssidSettings = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 11, 32), "\x00", string.Empty);
                                        wifi.pwdSettings = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 43, 32), "\x00", string.Empty);
                                        wifi.macSettings = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 75, 18), "\x00", string.Empty);
                                        wifi.ssidCurrent = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 93, 32), "\x00", string.Empty);
                                        wifi.macCurrent = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 125, 18), "\x00", string.Empty);
                                        wifi.status = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 143, 64), "\x00", string.Empty);
                                        if (length >= 234)
                                        {
                                            // macLocal from payload 202-233 replaces the fallback
                                            // only when length reaches 234.
                                            wifi.macLocal = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 207, 32), "\x00", string.Empty);
                                        }
                                        notifyEnableElements?.Invoke();
                                        fAutorization.AccessConfirm();
                                    }
                                    if (sp_control.txCmd == sp_control.rxCmd)
                                    {
                                        // A matching reply 4 leads to command 5.
                                        // NotifyApplySettings fires here rather than after
                                        // parsing, and only when the reply matches.
                                        sp_control.txCmd = 5;
                                        NotifyNewDevice?.Invoke();
                                        NotifyApplySettings?.Invoke();
                                    }
                                    break;
                                case 5:
                                    if (length > 0)
                                    {
                                        // Reply 5 lists access points. The count at payload 0 is
                                        // capped at (length - 1) / 54, the number of whole 54-byte
                                        // entries after it; with length 163, a claimed 10 becomes
                                        // 3. The array is replaced on every reply.
                                        wifi.count = sp_control.rxBuffer[index + 5];
                                        if (wifi.count > (length - 1) / 54)
                                        {
                                            wifi.count = (byte)((length - 1) / 54);
                                        }
                                        wifi.accessPoints = new WiFi_AP.AccessPoint[wifi.count];
                                        for (int i = 0; i < wifi.count; i++)
                                        {
                                            wifi.accessPoints[i] = new WiFi_AP.AccessPoint();
                                            // Entry i starts at payload 1 + i * 54. It holds ecn,
                                            // signed rssi, signed connect and channel, then a
                                            // 32-character SSID and an 18-character MAC, 54 bytes
                                            // in all.
                                            wifi.accessPoints[i].ecn = sp_control.rxBuffer[index + 6 + i * 54];
                                            wifi.accessPoints[i].rssi = (sbyte)sp_control.rxBuffer[index + 7 + i * 54];
                                            wifi.accessPoints[i].connect = (sbyte)sp_control.rxBuffer[index + 8 + i * 54];
                                            wifi.accessPoints[i].channel = sp_control.rxBuffer[index + 9 + i * 54];
                                            wifi.accessPoints[i].ssid = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 10 + i * 54, 32), "\x00", string.Empty);
                                            wifi.accessPoints[i].mac = Regex.Replace(Encoding.ASCII.GetString(sp_control.rxBuffer, index + 42 + i * 54, 18), "\x00", string.Empty);
                                        }
                                        NotifyApplySettings?.Invoke();
                                        NotifyAccessPoints?.Invoke();
                                        notifyEnableElements?.Invoke();
                                        fAutorization.AccessConfirm();
                                    }
                                    if (sp_control.txCmd == sp_control.rxCmd)
                                    {
                                        // After the access-point list the sequence ends with
                                        // command 0 or 161, on the same rule as the other final
                                        // steps.
                                        sp_control.txCmd = (ushort)((log.isDebug || device.isValidTime) ? 0 : 161);
                                        NotifyNewDevice?.Invoke();
                                    }
                                    break;
                                // Reply 160 carries no parsed data. It refreshes settings views
                                // and, when it matches, returns the sequence to command 0.
                                case 160:
                                    NotifyApplySettings?.Invoke();
                                    notifyEnableElements?.Invoke();
                                    fAutorization.AccessConfirm();
                                    if (sp_control.txCmd == sp_control.rxCmd) { sp_control.txCmd = 0; }
                                    break;
                                // These replies are acknowledgements only. They re-enable
                                // controls, confirm access and return to command 0 when they match
                                // the pending command.
                                case 128:
                                case 129:
                                case 144:
                                case 161:
                                case 162:
                                case 163:
                                case 164:
                                case 165:
                                case 192:
                                    notifyEnableElements?.Invoke();
                                    fAutorization.AccessConfirm();
                                    if (sp_control.txCmd == sp_control.rxCmd) sp_control.txCmd = 0;
                                    break;
                                // Reply 175 is handled the same way as the group above.
                                case 175:
                                    notifyEnableElements?.Invoke();
                                    fAutorization.AccessConfirm();
                                    if (sp_control.txCmd == sp_control.rxCmd)
                                    {
                                        sp_control.txCmd = 0;
                                    }
                                    break;
                                // Replies 167 to 170 are followed by a fresh Command.WiFiGetParams
                                // request when they match, so the Wi-Fi parameters are read again
                                // after each of them.
                                case 167:
                                case 168:
                                case 169:
                                case 170:
                                    notifyEnableElements?.Invoke();
                                    fAutorization.AccessConfirm();
                                    if (sp_control.txCmd == sp_control.rxCmd)
                                    {
                                        sp_control.txCmd = (byte)Command.WiFiGetParams;
                                    }
                                    break;
                                case 166:
                                case 208:
                                    // Replies 166 and 208 hand the raw payload to listeners.
                                    // device.buffer gets exactly length bytes, or an empty array
                                    // when length is 0. is_uploading is set, and
                                    // notifyCommandExecuted receives which of the two commands it
                                    // was.
                                    device.buffer = new byte[length];
                                    Array.Copy(sp_control.rxBuffer, index + 5, device.buffer, 0, length);
                                    device.is_uploading = true;
                                    NotifyDeviceData?.Invoke();
                                    notifyCommandExecuted?.Invoke(sp_control.rxCmd);
                                    notifyEnableElements?.Invoke();
                                    fAutorization.AccessConfirm();
                                    if (sp_control.txCmd == sp_control.rxCmd) { sp_control.txCmd = 0; }
                                    break;
                                case 176:
                                    // Reply 176 acknowledges a firmware frame with address (0-3),
                                    // size (4-7) and errors (8-11). The upload advances by
                                    // frame_size only when the acknowledged address is the one
                                    // being sent and errors is 0. Otherwise the next frame goes to
                                    // the same address again. With address 4096 and frame_size
                                    // 256, the next frame starts at 4352.
                                    bootloader.address = BitConverter.ToUInt32(sp_control.rxBuffer, index + 5);
                                    bootloader.size = BitConverter.ToUInt32(sp_control.rxBuffer, index + 9);
                                    bootloader.errors = BitConverter.ToUInt32(sp_control.rxBuffer, index + 13);
                                    if (upload.address == bootloader.address && bootloader.errors == 0) { upload.address += upload.frame_size; }
                                    fAutorization.AccessConfirm();
                                    // Unlike the other replies, txCmd is set without comparing it
                                    // to rxCmd. It becomes Command.FirmwareUpload while the upload
                                    // is not aborted and the address is below address_end, and
                                    // Command.FirmwareDownload otherwise.
                                    sp_control.txCmd = (ushort)((!upload.abort && upload.address < upload.address_end) ? Command.FirmwareUpload : Command.FirmwareDownload);
                                    break;
                                case 177:
                                    // Reply 177 stores the 16-bit value at payload 0-1 in
                                    // bootloader.crc.
                                    bootloader.crc = BitConverter.ToUInt16(sp_control.rxBuffer, index + 5);
                                    fAutorization.AccessConfirm();
                                    if (sp_control.txCmd == sp_control.rxCmd) sp_control.txCmd = 0;
                                    break;
                                case 190:
                                    // Reply 190 marks access as denied, and the check after the
                                    // switch then disables the controls. txCmd is left unchanged.
                                    fAutorization.AccessDenied();
                                    break;
                            }
                            // This check runs for every accepted frame, including commands with no
                            // case. Controls are disabled whenever the authorization form reports
                            // denial, not only after reply 190.
                            if (fAutorization.isDenied) notifyDisableElements?.Invoke();
                            // packetReceivedTime and connectTime share one timestamp taken after
                            // parsing, so rxT below includes the parsing time.
                            sp_control.packetReceivedTime = DateTime.Now;
                            sp_control.connectTime = sp_control.packetReceivedTime;
                            sp_control.receivedData = true;
                            // Moving rxPosition to _bytes marks every byte received so far as
                            // consumed, including any bytes after this frame. The next pass and
                            // the next call both search from there.
                            sp_control.rxPosition = sp_control._bytes;
                            sp_control.rxPackets++;
                            // rxT is the time in milliseconds from packetTransmitTime to the
                            // acceptance of this frame.
                            sp_control.rxT = sp_control.packetReceivedTime.Subtract(sp_control.packetTransmitTime).TotalMilliseconds;
                            // statusStrip1.Invoke runs the label update on the thread that owns
                            // the status strip, which WinForms requires when this method runs on
                            // another thread. The command is shown in hex and rxT is rounded to at
                            // least three digits. For example, rxCmd 176 and rxT 45.6 give 'RX:
                            // [0xB0] 046 ms ...'.
                            if (log.isDebug) statusStrip1.Invoke((MethodInvoker)delegate { toolStripSerialPortRx.Text = $"RX: [0x{sp_control.rxCmd:X2}] {sp_control.rxT:000} ms {sp_control._bytes:000} bytes {sp_control.rxPackets} packets"; });
                        }
                    }
                }
            } while (index != -1);
        }
    }
}
