/*
 * Builds one binary command frame from sp_control.txCmd and the current param or upload values,
 * sends it on the serial port and records the time between sends. The frame is a 0xFF start byte,
 * connectID from offset 1, the command at offset 9, a 16-bit payload length at offset 11, the
 * payload from offset 13, and a CRC16 right after the payload. The switch on the command picks
 * which fields form the payload, and some cases reset txCmd to 0 once the frame is built. The
 * receive state in sp_control is emptied just before the write, so the reply is gathered into a
 * clean buffer. A failed write is logged, marks the port as failed and refreshes the port list.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Microsoft.CSharp;
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using File = System.IO.File;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        #region Обработка данных принятых из COM-порта
        /// <summary>
        /// Callers set sp_control.txCmd and the param or upload values it needs before calling. The
        /// frame is built in a new zeroed 256-byte array on each call, so any byte not written,
        /// including unused room in fixed-width string slots, goes out as zero. When the port is
        /// closed nothing is sent and the timing fields are left as they were.
        /// </summary>
        void TransmitPacket()
        {
            if (!sp_control.port.IsOpen)
                    return;
            byte[] txData = new byte[256];
            // val is only a scratch buffer that each GetBytes call replaces; its first 256-byte
            // allocation is never read.
            byte[] val = new byte[256];
            UInt16 valLength;
            // DataLength is both the payload size that goes into the length field and the running
            // write offset (13 + DataLength) for the next field. Commands that add no payload
            // leave it at 0, which gives a 15-byte frame of header and CRC.
            UInt16 DataLength = 0;

            // Every frame starts with a receive timeout of 50; the firmware-upload case replaces
            // it with 0.
            sp_control.timeOutRX = 50;

            txData[0] = 0xFF;

            // connectID is copied with its marshalled size starting at offset 1, and the command
            // goes at offset 9, so this field must fit in bytes 1 to 8.
            val = BitConverter.GetBytes(connectID);
            Array.Copy(val, 0, txData, 1, Marshal.SizeOf(connectID));

            // The command is written into the frame before the switch runs, so cases that later
            // set txCmd to 0 still send their real command byte. Only later readers of txCmd, such
            // as the status label, see the reset.
            val = BitConverter.GetBytes(sp_control.txCmd);
            Array.Copy(val, 0, txData, 9, Marshal.SizeOf(sp_control.txCmd));
            switch (sp_control.txCmd)
            {
                // Single-field commands put one value at offset 13 and set DataLength to its
                // marshalled size.
                case 0x80:
                    valLength = (UInt16)Marshal.SizeOf(param.serial_number);
                    val = BitConverter.GetBytes(param.serial_number);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;
                    break;
                case 0x81:
                    valLength = (UInt16)Marshal.SizeOf(param.factory_number);
                    val = BitConverter.GetBytes(param.factory_number);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;
                    break;
                // The 0x90 payload is period_read_sensor followed by the alarm, limit and flag
                // fields. Each field is written at 13 + DataLength, and then DataLength grows by
                // that field's size. The order of these blocks is therefore the byte order of the
                // payload, and moving one shifts every field after it.
                case 0x90:
                    valLength = (UInt16)Marshal.SizeOf(param.period_read_sensor);
                    val = BitConverter.GetBytes(param.period_read_sensor);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;

                    // The (short) casts below fix the width that goes on the wire.
                    // Marshal.SizeOf of the uncast field decides how many bytes are copied, so a
                    // cast and its field type must agree in size. A mismatch would copy past the
                    // end of val or drop bytes.
                    valLength = (UInt16)Marshal.SizeOf(param.alarmPeriods[0]);
                    val = BitConverter.GetBytes(param.alarmPeriods[0]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.alarmPeriods[1]);
                    val = BitConverter.GetBytes(param.alarmPeriods[1]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.alarmPeriods[2]);
                    val = BitConverter.GetBytes(param.alarmPeriods[2]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.temperatureDeviations[0]);
                    val = BitConverter.GetBytes((short)param.temperatureDeviations[0]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.temperatureDeviations[1]);
                    val = BitConverter.GetBytes((short)param.temperatureDeviations[1]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.humidityDeviations[0]);
                    val = BitConverter.GetBytes((short)param.humidityDeviations[0]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.humidityDeviations[1]);
                    val = BitConverter.GetBytes((short)param.humidityDeviations[1]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.alarmDelay);
                    val = BitConverter.GetBytes(param.alarmDelay);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.periodLogSensor);
                    val = BitConverter.GetBytes(param.periodLogSensor);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.temperatureMax);
                    val = BitConverter.GetBytes(param.temperatureMax);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.temperatureMin);
                    val = BitConverter.GetBytes(param.temperatureMin);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.humidityMax);
                    val = BitConverter.GetBytes(param.humidityMax);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.humidityMin);
                    val = BitConverter.GetBytes(param.humidityMin);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.ignoredLimitsSensor);
                    val = BitConverter.GetBytes(param.ignoredLimitsSensor);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.levelBOR);
                    val = BitConverter.GetBytes(param.levelBOR);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.lockedSensor);
                    val = BitConverter.GetBytes(param.lockedSensor);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.beep);
                    val = BitConverter.GetBytes(param.beep);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    valLength = (UInt16)Marshal.SizeOf(param.wirelessArchive);
                    val = BitConverter.GetBytes(param.wirelessArchive);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    break;
                // The 0xA0 payload mixes numeric fields, sized by Marshal.SizeOf, with fixed-width
                // ASCII slots, reserved gaps and the current time, all laid end to end from offset
                // 13.
                case 0xA0:
                    valLength = (UInt16)Marshal.SizeOf(param.serial_number);
                    val = BitConverter.GetBytes(param.serial_number);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.period);
                    val = BitConverter.GetBytes(param.period);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.time_zone);
                    val = BitConverter.GetBytes(param.time_zone);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    // The apn characters are copied, but DataLength always grows by 64, so apn
                    // sits in a 64-byte slot padded with the zeros already in txData. ASCII
                    // encoding gives one byte per character, with non-ASCII characters becoming
                    // '?', so Length matches the byte count.
                    valLength = (UInt16)param.apn.Length;
                    val = System.Text.Encoding.ASCII.GetBytes(param.apn);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += 64;

                    valLength = (UInt16)Marshal.SizeOf(param.psm_tau);
                    val = BitConverter.GetBytes(param.psm_tau);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.psm_active_time);
                    val = BitConverter.GetBytes(param.psm_active_time);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.psm);
                    val = BitConverter.GetBytes(param.psm);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.network_mode);
                    val = BitConverter.GetBytes(param.network_mode);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.leakage_level);
                    val = BitConverter.GetBytes(param.leakage_level);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.battery_level);
                    val = BitConverter.GetBytes(param.battery_level);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.max_active_time);
                    val = BitConverter.GetBytes(param.max_active_time);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.max_reg_time);
                    val = BitConverter.GetBytes(param.max_reg_time);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.period_read_sensor);
                    val = BitConverter.GetBytes(param.period_read_sensor);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    // Skips 26 bytes that stay zero, so that the hostname slot begins after them.
                    DataLength += 26;

                    // hostname takes a 64-byte slot, and pri_dns and sec_dns take 16 bytes each,
                    // all padded with zeros in the same way as apn.
                    valLength = (UInt16)param.hostname.Length;
                    val = System.Text.Encoding.ASCII.GetBytes(param.hostname);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += 64;

                    valLength = (UInt16)param.pri_dns.Length;
                    val = System.Text.Encoding.ASCII.GetBytes(param.pri_dns);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += 16;

                    valLength = (UInt16)param.sec_dns.Length;
                    val = System.Text.Encoding.ASCII.GetBytes(param.sec_dns);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += 16;

                    // Sends the current UTC time as Unix seconds, cut to an unsigned 32-bit value.
                    UInt32 time = (UInt32)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    valLength = (UInt16)Marshal.SizeOf(time);
                    val = BitConverter.GetBytes(time);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.motion_sensor_calibration[0]);
                    val = BitConverter.GetBytes(param.motion_sensor_calibration[0]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.motion_sensor_calibration[1]);
                    val = BitConverter.GetBytes(param.motion_sensor_calibration[1]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.motion_sensor_calibration[2]);
                    val = BitConverter.GetBytes(param.motion_sensor_calibration[2]);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.listen_mode);
                    val = BitConverter.GetBytes(param.listen_mode);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    break;
                case 0xA1:
                    // Worked example: the 4-byte time goes at offsets 13 to 16 and DataLength is
                    // 4. The length field at offsets 11 and 12 holds 4, the CRC goes at offsets 17
                    // and 18, and 19 bytes are written.
                    UInt32 tm = (UInt32)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    valLength = (UInt16)Marshal.SizeOf(tm);
                    val = BitConverter.GetBytes(tm);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;
                    break;
                case 0xA4:
                    valLength = (UInt16)Marshal.SizeOf(param.total_minutes);
                    val = BitConverter.GetBytes(param.total_minutes);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.modem_seconds);
                    val = BitConverter.GetBytes(param.modem_seconds);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.message_counter);
                    val = BitConverter.GetBytes(param.message_counter);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;

                    valLength = (UInt16)Marshal.SizeOf(param.psm_counter);
                    val = BitConverter.GetBytes(param.psm_counter);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    break;
                case 0xA6:
                    valLength = (UInt16)Marshal.SizeOf(param.modem_baudrate);
                    val = BitConverter.GetBytes(param.modem_baudrate);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;
                    break;
                case 0xA8:
                    // DataLength is still 0 here, so access_point starts at offset 13. Its length
                    // is the string length, not a fixed slot.
                    valLength = (UInt16)param.access_point.Length;
                    val = System.Text.Encoding.ASCII.GetBytes(param.access_point);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += valLength;
                    break;
                // A firmware upload sets the receive timeout and packet counter to zero and calls
                // Clear on the modem, device, net, leakageSensor and lorawan objects before each
                // chunk is sent. The payload is a 4-byte target address, a 2-byte chunk size, then
                // frame_size bytes of the image.
                case (byte)Command.FirmwareUpload:
                    sp_control.timeOutRX = 0;
                    sp_control.rxPackets = 0;
                    modem.Clear();
                    device.Clear();
                    net.Clear();
                    leakageSensor.Clear();
                    lorawan.Clear();
                    val = new byte[256];
                    Array.Copy(BitConverter.GetBytes(upload.address), 0, val, 0, 4);
                    Array.Copy(BitConverter.GetBytes(upload.frame_size), 0, val, 4, 2);
                    // The source offset into the image is address minus address_start. For
                    // example, address 0x08004080 with address_start 0x08004000 copies from image
                    // offset 128.
                    Array.Copy(upload.firmware.ToArray(), upload.address - upload.address_start, val, 6, upload.frame_size);
                    // Logs the chunk's data bytes in hex, skipping the 6-byte address and size
                    // prefix, with the address as 8 hex digits.
                    var debug = ToHex(val, 6, upload.frame_size + 6);
                    upload.log.Add($"{upload.address:X8} : {debug}");
                    // The payload is 6 + frame_size bytes. With the CRC after it, the whole frame
                    // fits the 256-byte txData only when frame_size is at most 235, since 13 + 6 +
                    // 235 + 2 = 256.
                    valLength = (UInt16)(6 + upload.frame_size);
                    Array.Copy(val, 0, txData, 13, valLength); DataLength = valLength;
                    break;
                case 0xC0:
                    // No payload is sent, and txCmd is reset to 0. A later call that still has
                    // txCmd at 0 matches no case and sends a header-only frame with command 0.
                    sp_control.txCmd = 0;
                    break;
                case 0xD0:
                    // device_cmd is already a byte array and is copied as it is, so its own length
                    // becomes the payload length.
                    valLength = (UInt16)param.device_cmd.Length;
                    Array.Copy(param.device_cmd, 0, txData, 13, valLength); DataLength = valLength;
                    break;
                case 0xF0:
                case 0xF1:
                    // The login goes in a 16-byte slot at offset 13, and DataLength is set to 16
                    // rather than grown, because the slot is fixed. The password then fills the 16
                    // bytes from offset 29, giving a 32-byte payload.
                    valLength = (UInt16)param.login.Length;
                    val = System.Text.Encoding.ASCII.GetBytes(param.login);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength = 16;

                    valLength = (UInt16)param.password.Length;
                    val = System.Text.Encoding.ASCII.GetBytes(param.password);
                    Array.Copy(val, 0, txData, DataLength + 13, valLength); DataLength += 16;
                    sp_control.txCmd = 0;
                    break;

                case 0xAF:
                    sp_control.txCmd = 0;
                    break;
            }

            // Only the low 2 bytes are copied into offsets 11 and 12, in the machine byte order,
            // which BitConverter makes little-endian on usual hardware.
            val = BitConverter.GetBytes(DataLength);
            Array.Copy(val, 0, txData, 11, 2);

            // GetCRC16 is given the frame from byte 0, with DataLength + 12 as its second bound.
            // The 2-byte result goes straight after the payload at offset 13 + DataLength.
            val = BitConverter.GetBytes(GetCRC16(txData, 0, DataLength + 12));
            Array.Copy(val, 0, txData, (DataLength + 13), 2);

            // Receive state is reset before the write rather than after, so that bytes of a reply
            // that comes in quickly are not wiped.
            Array.Clear(sp_control.rxBuffer, 0, sp_control.rxBuffer.Length);
            sp_control._bytes = 0;
            sp_control.rxPosition = 0;
            sp_control.receivedData = false;
            try
            {
                // The frame is 13 header bytes, then the payload, then 2 CRC bytes, which is
                // DataLength + 15 in all.
                sp_control.port.Write(txData, 0, DataLength + 15);

                if(log.isDebug)
                {
                    // Invoke runs the label update on the status strip's UI thread, so this works
                    // when TransmitPacket is called from another thread.
                    statusStrip1.Invoke(new MethodInvoker(() =>
                    {
                        // The label shows txCmd as it is now, which is 0 for the cases that reset
                        // it. It also shows txT from the previous call, because txT is only
                        // updated after the write.
                        toolStripSerialPortTx.Text = $"TX: [0x{sp_control.txCmd:X2}] {sp_control.txT:000} ms {DataLength + 15:000} bytes";
                    }));
                }
            }
            catch (Exception ex)
            {
                // A failed write doesn't stop the method: the error is logged, isException is
                // raised for other code to see, and the available ports are listed again.
                AddExceptionToLog("Запись в порт", ex.Message);
                sp_control.isException = true;
                sp_portNames = GetConnectedCOMPorts();
            }

            // txT is the time in milliseconds since the previous send attempt, failed writes
            // included. packetTransmitTime is then moved to now for the next call.
            sp_control.txT = DateTime.Now.Subtract(sp_control.packetTransmitTime).TotalMilliseconds;
            sp_control.packetTransmitTime = DateTime.Now;
        }
        #endregion
    }
}
