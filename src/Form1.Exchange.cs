/*
 * Runs the serial exchange with the device and turns decoded state changes into log lines. A
 * polling loop on its own thread pulls waiting bytes into sp_control.rxBuffer through
 * DataReceived, lets ReceivedPacket process them, and calls TransmitPacket on a receive or
 * transmit timer. The same loop drops the link after a connect timeout and reopens it unless the
 * user disconnected by hand. The three DisplayMessage methods marshal onto the UI thread and
 * compare each live model (device, modem, net, server, gnss, leakage sensor, water counter) with
 * its *_copy twin. They log only the fields that differ and then write the new value into the
 * copy, so each change is reported once.
 */
using GMap.NET;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

using ConfigurationTool.User;
using static ConfigurationTool.User.Update;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each pair holds a live model and a copy with the last value already logged; comparing
        /// the two is how the DisplayMessage methods detect changes.
        /// </summary>
        private User.Modules.Modem modem, modem_copy;
        private User.GNSS gnss, gnss_copy;
        private User.WaterCounter watercounter, watercounter_copy;

        /// <summary>
        /// toolTip1 carries the firmware advice shown on pbFirmwareAttention, and toolTip2 carries
        /// the hint texts; both are rebuilt inside DisplayMessageDeviceState.
        /// </summary>
        private ToolTip toolTip1;
        private ToolTip toolTip2;

        /// <summary>
        /// True only while connectTime, taken as UTC ticks, equals this exact constant; while it
        /// does, the loop skips the connect-timeout disconnect.
        /// </summary>
        private bool IsConnecting
        {
            get { return sp_control.connectTime.ToUniversalTime().Ticks == 504927501735284388; }
        }

        /// <summary>
        /// Interval in milliseconds after the last transmit at which the loop sends again, even if
        /// no reply has come.
        /// </summary>
        private int timeOutTX
        {
            get { return 2000; }
        }

        /// <summary>
        /// Milliseconds allowed since sp_control.connectTime before the loop disconnects; for
        /// example, 20001 ms since connectTime triggers Disconnect unless IsConnecting holds.
        /// </summary>
        private int timeOutConnect
        {
            get { return 20000; }
        }

        #region Обмен

        /// <summary>
        /// Body of the exchange thread; it spins until some other code clears
        /// sp_control.isExecuting, so it must run off the UI thread.
        /// </summary>
        private void serialPortExecute()
        {
            // Set before the loop starts so that the loop condition holds on the first pass.
            sp_control.isExecuting = true;
            while (sp_control.isExecuting)
            {
                try
                {
                    if (sp_control.port.IsOpen)
                    {
                        // Bytes must be appended to rxBuffer before ReceivedPacket runs, so that
                        // the packet parser sees everything that has arrived on this pass.
                        if (sp_control.port.BytesToRead > 0) DataReceived(sp_control.port, null);
                        // Called on every pass, even when no new bytes came, so data already
                        // buffered is still processed.
                        ReceivedPacket();

                        // Отключаемся от устройства, если нет пакетов дольше таймаута подключения
                        if (!IsConnecting)
                        {
                            // The timeout is measured from connectTime; for example, connectTime
                            // 25 s ago gives 25000 > 20000 and the port is closed.
                            if (DateTime.Now.Subtract(sp_control.connectTime).TotalMilliseconds > timeOutConnect)
                            {
                                Disconnect();
                            }
                        }
                    }

                    // IsOpen is checked again because Disconnect in the block above may have just
                    // closed the port.
                    if (sp_control.port.IsOpen)
                    {
                        // && binds tighter than ||, so a packet is sent either when both buffers
                        // are empty, a reply was received and timeOutRX has run out, or, on its
                        // own, when more than 2000 ms have passed since packetTransmitTime.
                        if (//Произошёл таймаут по приёму или
                            (sp_control.port.BytesToWrite == 0) &&
                            (sp_control.port.BytesToRead == 0) &&
                            (sp_control.receivedData) &&
                            (DateTime.Now.Subtract(sp_control.packetReceivedTime).TotalMilliseconds > sp_control.timeOutRX)
                            ||
                            //Пора отправлять пакет
                            DateTime.Now.Subtract(sp_control.packetTransmitTime).TotalMilliseconds > timeOutTX)
                        {
                            TransmitPacket();
                        }
                    }
                    else
                    if (!sp_control.isManualDisconnected)
                    {
                        // With the port closed and no manual disconnect, Connect is retried on
                        // almost every pass, since only more than 1 ms since connectTime is
                        // required.
                        if (DateTime.Now.Subtract(sp_control.connectTime).TotalMilliseconds > 1)
                        {
                            Connect();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception from a pass is logged and the loop continues, so one failure
                    // does not stop the exchange thread.
                    AddExceptionToLog("Обмен с устройством", e.Message);
                }

                // The 1 ms pause keeps the polling loop from taking a whole CPU core.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Left empty, so serial error events produce no action here; read failures surface instead
        /// through the catch in DataReceived.
        /// </summary>
        private void ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the serial loop thread, which calls it when bytes are waiting (Mono raises no
        /// DataReceived event), not on the UI thread. Incoming bytes are appended
        /// to rxBuffer after the _bytes already held there, so rxBuffer must have room for
        /// everything that arrives before the receive side consumes it.
        /// </summary>
        private void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The cast needs a SerialPort sender; the loop passes sp_control.port and null event
            // args.
            SerialPort sp = (SerialPort)sender;
            try
            {
                // BytesToRead is read once, so bytes that arrive after this call wait for the next
                // pass.
                int bytes = sp.BytesToRead;
                if (bytes > 0)
                {
                    // Writes at offset _bytes, after the data already buffered, so the receive
                    // side sees one continuous stream.
                    sp.Read(sp_control.rxBuffer, sp_control._bytes, bytes);
                    // _bytes is the fill level of rxBuffer that ReceivedPacket works from.
                    sp_control._bytes += bytes;
                }
            }
            catch (Exception ex)
            {
                // A failed read is logged, and _bytes is left as it was because the increment is
                // skipped.
                AddExceptionToLog("Приём данных с порта", ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Logs changed device, modem-state, network, leakage-sensor and water-counter fields, and
        /// rebuilds the firmware tooltips when the software or hardware version changes.
        /// </summary>
        private void DisplayMessageDeviceState()
        {
            // Invoke runs the delegate on the UI thread and makes the caller wait, so log and
            // control updates are never made from the exchange thread; textBox1 only supplies the
            // handle.
            textBox1.Invoke(new MethodInvoker(() =>
            {
                this.Text = "Конфигуратор «Орион» " + "— " + device.description;

                #region Версия ПО

                // The check reads as (sw set and changed) or (hw set and changed), so the firmware
                // block runs once for each new version pair reported.
                if (((device.sw_version.ToString()) != string.Empty) && (device.sw_version.ToString() != device_copy.sw_version.ToString())
                    ||
                   (device.hw_version.ToString()) != string.Empty && (device.hw_version.ToString() != device_copy.hw_version.ToString())
                    )
                {
                    string strAdditionalSoftware = string.Empty;
                    // Reset before the search, so a device with no matching firmware entry is left
                    // with an empty entry and not a stale one.
                    downloadedFirmwareJson = new FirmwareJson(); // если скачанной прошивки нету это будет так и отображается

                    // The loop does not break, so if several entries match, the last matching one
                    // in updFWJsonInfo wins.
                    foreach (FirmwareJson fw in updFWJsonInfo)
                    {
                        //Если тип устройства совпадает и является достаточно актуальным | тип тоже только что определен, то можно определить актуальную прошивку
                        if (device.type == fw.type)
                        {
                            // A match needs the same device type and an equal hardware version
                            // string; hardware versions 4.0.0, 4.1.0 and 4.2.0 never match, so
                            // those devices get no firmware advice.
                            if (device.hw_version.ToString() != "4.0.0" && device.hw_version.ToString() != "4.1.0" && device.hw_version.ToString() != "4.2.0" && device.hw_version.ToString() == fw.hardwareVersion)
                            {
                                downloadedFirmwareJson = fw;
                                strAdditionalSoftware = "Рекомендуется обновить прошивку устройства." + "\r\n" + "Актуальная версия прошивки: " + fw.softwareVersion;
                            }
                        }
                    }

                    // Without applicationAccess this text replaces any advice found above, whether
                    // or not a match occurred.
                    if (!applicationAccess)
                    {
                        strAdditionalSoftware = "Скачивание прошивок временно недоступно";
                    }

                    if (strAdditionalSoftware != string.Empty && toolTip1.GetToolTip(pbFirmwareAttention) != strAdditionalSoftware)
                    {
                        //добавляем в ToolTip текст с описанием версии прошивки и
                        toolTip1 = new ToolTip();
                        // toolTip1 is recreated only when its text would change, which avoids
                        // rebuilding the tooltip on every version event.
                        toolTip1.RemoveAll();
                        toolTip1.ShowAlways = true;
                        toolTip1.UseAnimation = false;
                        toolTip1.UseFading = false;
                        toolTip1.SetToolTip(this.pbFirmwareAttention, strAdditionalSoftware);
                    }

                    // toolTip2 is rebuilt each time the version block runs, and takes the current
                    // texts of fWiFi, fServer and fApn at that moment.
                    toolTip2 = new ToolTip(); //добавляем в ToolTip текст с Подсказками (лейблы)
                    toolTip2.RemoveAll();
                    toolTip2.ShowAlways = true;
                    toolTip2.UseAnimation = false;
                    toolTip2.UseFading = false;
                    toolTip2.SetToolTip(this.DeviceRevision, "Для ручной установки прошивки перейти на сайт Центр программной поддержки Орион");
                    toolTip2.SetToolTip(this.pbPSMAttention, "Рекомендуется отключить режим PSM");
                    toolTip2.SetToolTip(this.pbWifi, this.fWiFi.Text);
                    toolTip2.SetToolTip(this.pbHostName, this.fServer.Text);
                    toolTip2.SetToolTip(this.pbApn, this.fApn.Text);

                    // The copies are updated only after the tooltips are built, because the
                    // comparisons at the top of the block need the old values.
                    if ((device.sw_version.ToString() != string.Empty) && (device.sw_version.ToString() != device_copy.sw_version.ToString()))
                    {
                        device_copy.sw_version = new DeviceVersion(device.sw_version.ToString(), true);
                        AddToLog(device.stage, "Debug", "<< -", "Device sw version: " + device.sw_version.ToString());
                    }
                    if ((device.hw_version.ToString() != string.Empty) && (device.hw_version.ToString() != device_copy.hw_version.ToString()))
                    {
                        device_copy.hw_version = new DeviceVersion(device.hw_version.ToString(), true);
                        AddToLog(device.stage, "Debug", "<< -", "Device hw version: " + device.hw_version.ToString());
                    }
                }
                #endregion

                #region storage_counter
                // A change in storage_counter alone triggers this summary line of timings and
                // counters; the copies of the other fields it prints are not updated here.
                if (device.storage_counter != device_copy.storage_counter)
                {
                    device_copy.storage_counter = device.storage_counter;
                    AddToLog(device.stage, "Debug", "<< -",
                        $"Sleep: {device.sleep_time} " +
                        $"Active: {device.active_time} " +
                        $"Reg: {device.reg_time} " +
                        $"Connect: {device.connect_time} " +
                        $"Status: {device.status} " +
                        $"MSG<{device.message_counter}> " +
                        $"PSM<{device.psm_counter}> " +
                        $"SCH<{device.storage_counter}> " +
                        $"LIB<{device.metrology_counter}>"
                    );
                }
                #endregion
                #region period
                // A period of zero or below is treated as not reported and is never logged.
                if ((device.period > 0) && (device.period != device_copy.period))
                {
                    device_copy.period = device.period;
                    AddToLog(device.stage, "Debug", "<< -", $"Device period: {device.period} minutes");
                }
                #endregion
                #region voltage
                // Voltage is logged only when positive and off by at least 0.1 V from the last
                // logged value; from 3.60, a reading of 3.65 is not logged, while 3.75 is logged
                // and becomes the new reference.
                if ((device.voltage > 0) && (Math.Abs(device.voltage - device_copy.voltage) >= 0.1d))
                {
                    device_copy.voltage = device.voltage;
                    AddToLog(device.stage, "Debug", "<< -", $"Device voltage: {device.voltage:0.00} V");
                }
                #endregion
                #region connect_unixtime
                // Device time is logged only while the server log has neither a transmit time nor
                // a receive time, i.e. both are still 0.
                if ((server.log.transmitTime == 0ul) && (server.log.receiveTime == 0ul))
                {
                    // connect_unixtime values at or below this threshold are ignored and leave the
                    // copy unchanged.
                    if ((device.connect_unixtime > 946598400) && (device.connect_unixtime != device_copy.connect_unixtime))
                    {
                        device_copy.connect_unixtime = device.connect_unixtime;
                        AddToLog(device.stage, "Debug", "<< -", "Device time: " + device.connect_time);
                        AddToLog(device.stage, "Debug", "<< -", "Received command: " + server.desc_command);
                    }
                }
                #endregion
                #region max_active_time
                if (device.max_active_time != device_copy.max_active_time)
                {
                    device_copy.max_active_time = device.max_active_time;
                    AddToLog(device.stage, "Debug", "<< -", $"Device max_active_time: {device.max_active_time}");
                }
                #endregion
                #region max_reg_time
                if (device.max_reg_time != device_copy.max_reg_time)
                {
                    device_copy.max_reg_time = device.max_reg_time;
                    AddToLog(device.stage, "Debug", "<< -", $"Device max_reg_time: {device.max_reg_time}");
                }
                #endregion
                #region battery_level
                if (device.battery_level != device_copy.battery_level)
                {
                    device_copy.battery_level = device.battery_level;
                    AddToLog(device.stage, "Debug", "<< -", $"Device battery_level: {device.battery_level}");
                }
                #endregion
                #region period_read_sensor
                if (device.period_read_sensor != device_copy.period_read_sensor)
                {
                    device_copy.period_read_sensor = device.period_read_sensor;
                    AddToLog(device.stage, "Debug", "<< -", $"Device period_read_sensor: {device.period_read_sensor}");
                }
                #endregion
                #region rng     
                // The comparison uses rng, while the log line prints rng_time.
                if (device.rng != device_copy.rng)
                {
                    device_copy.rng = device.rng;
                    AddToLog(device.stage, "Debug", "<< -", $"Device rng_time: {device.rng_time}");
                }
                #endregion
                #region message_counter
                // Zero is skipped without touching the copy; if the copy is 5 and the counter
                // drops to 0 and then returns to 5, nothing is logged.
                if (device.message_counter > 0)
                {
                    if (device.message_counter != device_copy.message_counter)
                    {
                        device_copy.message_counter = device.message_counter;
                        AddToLog(device.stage, "Debug", "<< -", $"MSG: {device.message_counter}");
                    }
                }
                #endregion
                #region psm_counter
                if (device.psm_counter > 0)
                {
                    if (device.psm_counter != device_copy.psm_counter)
                    {
                        device_copy.psm_counter = device.psm_counter;
                        AddToLog(device.stage, "Debug", "<< -", $"PSM: {device.psm_counter}");
                    }
                }
                #endregion
                #region sim_status
                // "-" is skipped, so only real SIM status texts are compared and logged.
                if (modem.sim_status != "-")
                {
                    if (modem.sim_status != modem_copy.sim_status)
                    {
                        modem_copy.sim_status = modem.sim_status;
                        AddToLog(device.stage, "Debug", "<< -", modem.sim_status);
                    }
                }
                #endregion
                #region  state
                // A change in any of the three fields copies all three and logs both the modem
                // status text and a debug line with their values.
                if ((modem.state != modem_copy.state) || (modem.no_answer != modem_copy.no_answer) || (modem.psm_mode != modem_copy.psm_mode))
                {                    
                    modem_copy.no_answer = modem.no_answer;
                    modem_copy.state = modem.state;
                    modem_copy.psm_mode = modem.psm_mode;
                    AddToLog(device.stage, "Модем", "<< -", modem.status);
                    AddToLog(device.stage, "Debug", "<< - ", $"PSM mode: {modem.psm_mode} State: {modem.state} No answer: {modem.no_answer}");
                }
                #endregion
                #region mode
                // Network mode and state are tracked separately; a state change logs the readable
                // net.status and not the raw value.
                if (net.mode != net_copy.mode)
                {
                    net_copy.mode = net.mode;
                    AddToLog(device.stage, "Debug", "<< -", $"Net mode: {net.mode}");
                }
                #endregion
                #region state
                if (net.state != net_copy.state)
                {
                    net_copy.state = net.state;
                    AddToLog(device.stage, "Сеть", "<< -", net.status);
                }
                #endregion
                #region rssi
                // An RSSI of 0 is skipped without updating the copy, so the next non-zero value is
                // compared with the last logged one.
                if (net.rssi != 0)
                {
                    if (net.rssi != net_copy.rssi)
                    {
                        net_copy.rssi = net.rssi;
                        AddToLog(device.stage, "Debug", "<< -", $"RSSI: {net.rssi} dBm"); // текущий уровень сигнала
                    }
                }
                #endregion
                #region psm_tau
                // The copy follows every change, including a change to 0, but a zero TAU is not
                // logged; psm_active below follows the same rule.
                if (net.psm_tau != net_copy.psm_tau)
                {
                    net_copy.psm_tau = net.psm_tau;
                    if (net.psm_tau != 0)
                    {
                        AddToLog(device.stage, "Debug", "<< -", $"TAU: {net.psm_tau}");
                    }
                }
                #endregion
                #region psm_active
                if (net.psm_active != net_copy.psm_active)
                {
                    net_copy.psm_active = net.psm_active;
                    if (net.psm_active != 0)
                    {
                        AddToLog(device.stage, "Debug", "<< -", $"ActiveTime: {net.psm_active}");
                    }
                }
                #endregion

                #region LeakageSensor ###

                #region leakage_level
                // Each leakage-sensor field is logged on its own when it changes; boolean flags
                // are written as Да or Нет.
                if (leakageSensor.leakage_level != leakageSensor_copy.leakage_level)
                {
                    leakageSensor_copy.leakage_level = leakageSensor.leakage_level;
                    AddToLog(device.stage, "Debug", "<< -", $"LeakageSensor leakage_level : {leakageSensor.leakage_level}");
                }
                #endregion

                #region case_opened
                if (leakageSensor.case_opened != leakageSensor_copy.case_opened)
                {
                    leakageSensor_copy.case_opened = leakageSensor.case_opened;
                    AddToLog(device.stage, "Debug", "<< -", $"Открыт корпус: " + (leakageSensor.case_opened ? "Да" : "Нет") + "");
                }
                #endregion

                #region leakage
                //только устройство UWEDGE 649
                if ((device.type == 649) && (leakageSensor.leakage != leakageSensor_copy.leakage))
                {
                    // This block is reached only for device type 649, so for other types leakage
                    // changes leave the copy as it was.
                    leakageSensor_copy.leakage = leakageSensor.leakage;
                    AddToLog(device.stage, "Debug", "<< -", $"Протечка: " + (leakageSensor.leakage ? "Да" : "Нет") + "");
                }
                #endregion

                #region low_level_bat
                // The battery flag is logged for every device type whenever it changes.
                if (leakageSensor.low_level_bat != leakageSensor_copy.low_level_bat)
                {
                    leakageSensor_copy.low_level_bat = leakageSensor.low_level_bat;
                    AddToLog(device.stage, "Debug", "<< -", $"Низкий заряд батареи: " + (leakageSensor.low_level_bat ? "Да" : "Нет") + "");
                }
                #endregion

                #region leakage_abs
                if (leakageSensor.leakage_abs != leakageSensor_copy.leakage_abs)
                {
                    // The copy is updated for every device type, but the value is printed only for
                    // types 205 and 215.
                    leakageSensor_copy.leakage_abs = leakageSensor.leakage_abs;

                    //Устройство RBGU 205(885330) или HBGU 215
                    if ((device.type == 205) || (device.type == 215)) // не плата
                    {
                        // The low byte gives the year field and the next byte the month; for
                        // example, leakage_abs 0x0C15 prints year 21 and month 12.
                        AddToLog(device.stage, "Счётчик РБГУ", "<< -", $"Год выпуска: {(leakageSensor.leakage_abs & 255)}. Месяц выпуска:{((leakageSensor.leakage_abs >> 8) & 255)}");
                    }
                }
                #endregion 

                #region connected
                if (leakageSensor.connected != leakageSensor_copy.connected)
                {
                    leakageSensor_copy.connected = leakageSensor.connected;
                    AddToLog(device.stage, "Debug", "<< -", $"Подключен датчик: " + (leakageSensor.connected ? "Да" : "Нет") + "");
                }
                #endregion
                #endregion

                #region Счетчик воды( ф.R/f):

                // The three coefficients are compared and logged one by one as k1, k2 and k3, so a
                // change in one does not re-log the others.
                if (watercounter.coefficient[0] != watercounter_copy.coefficient[0])
                {
                    watercounter_copy.coefficient[0] = watercounter.coefficient[0];
                    AddToLog(device.stage, "Счётчик воды", "<< -", $"k1: {watercounter.coefficient[0]}");
                }
                if (watercounter.coefficient[1] != watercounter_copy.coefficient[1])
                {
                    watercounter_copy.coefficient[1] = watercounter.coefficient[1];
                    AddToLog(device.stage, "Счётчик воды", "<< -", $"k2: {watercounter.coefficient[1]}");
                }
                if (watercounter.coefficient[2] != watercounter_copy.coefficient[2])
                {
                    watercounter_copy.coefficient[2] = watercounter.coefficient[2];
                    AddToLog(device.stage, "Счётчик воды", "<< -", $"k3: {watercounter.coefficient[2]}");
                }

                #endregion
            }
            ));
        }
        /// <summary>
        /// Logs modem identity, error codes, DNS servers and GNSS state, and moves the map to each
        /// new GNSS fix; it runs on the UI thread because it touches fMap.
        /// </summary>
        private void DisplayMessageModem()
        {
            textBox1.Invoke(new MethodInvoker(() =>
            {
                #region imei

                // An IMEI of 0 means not reported yet and is skipped.
                if (modem.imei > 0)
                {
                    if (modem.imei != modem_copy.imei)
                    {
                        modem_copy.imei = modem.imei;
                        AddToLog(device.stage, "IMEI", "<< -", $"{modem.imei}");
                     
                        AddToLog(device.stage, "Debug", "<< -", "Modem: " + modem.model + " " + modem.revision);
                        
                        // The device is registered in listOfDevices with whatever ICCID the modem
                        // holds at that moment, which may still be empty.
                        log.listOfDevices.Add(device.serial_number, modem.imei, modem.iccid);
                    }
                }

                #endregion

                #region iccid

                // An ICCID change logs ICCID and IMSI together and registers the device again, now
                // with both identifiers.
                if ((modem.iccid != string.Empty) && (modem.iccid != modem_copy.iccid))
                {
                    modem_copy.iccid = modem.iccid;
                    AddToLog(device.stage, "ICCID", "<< -", modem.iccid);

                    AddToLog(device.stage, "IMSI", "<< -", $"{modem.imsi}");

                    log.listOfDevices.Add(device.serial_number, modem.imei, modem.iccid);
                }

                #endregion

                #region lastErrorCode
                if (modem.lastErrorCode != modem_copy.lastErrorCode)
                {
                    modem_copy.lastErrorCode = modem.lastErrorCode;
                    // The copy tracks every code, but 0xFF is not written to the log.
                    if (modem.lastErrorCode != 0xFF)
                    {
                        AddToLog(device.stage, "Debug", "<< -", $"Код ошибки: {modem.lastErrorCode}");
                    }
                }
                #endregion
                #region primary_dns 
                // DNS copies follow every change, and empty strings are kept out of the log.
                if (net.primary_dns != net_copy.primary_dns)
                {
                    net_copy.primary_dns = net.primary_dns;
                    if (net.primary_dns != string.Empty)
                    {
                        AddToLog(device.stage, "Debug", "<< -", "Primary DNS: " + net.primary_dns);
                    }
                }
                #endregion
                #region secondary_dns 
                if (net.secondary_dns != net_copy.secondary_dns)
                {
                    net_copy.secondary_dns = net.secondary_dns;
                    if (net.secondary_dns != string.Empty)
                    {
                        AddToLog(device.stage, "Debug", "<< -", "Secondary DNS: " + net.secondary_dns);
                    }
                }
                #endregion
                #region GNSS state ###

                // Only bit 0 (ACC) is compared, but the whole state is copied; for example, state
                // 5 (binary 101) logs ACC On and ECO On, while a change to bit 2 alone is not
                // logged.
                if ((gnss.state & 1) != (gnss_copy.state & 1))
                {
                    gnss_copy.state = gnss.state;
                    AddToLog(device.stage, "Debug", "<< -",
                        $"ACC: {((gnss.state & 1) == 1 ? "On" : "Off")} " +
                        $"ECO: {((gnss.state & 4) == 4 ? "On" : "Off")} " +
                        $"X <{gnss.mg[0]}> Y <{gnss.mg[1]}> Z <{gnss.mg[2]}> V <{gnss.Speed}>"
                    );
                }
                #endregion
                #region GNSS fixstatus
                // Only fixStatus 1 counts as a usable fix; other statuses leave the map and the
                // copies unchanged.
                if (gnss.fixStatus == 1)
                {

                    if (gnss.unixTime != gnss_copy.unixTime)
                    {
                        // A new timestamp with the same coordinates neither moves the map nor
                        // updates the copy's unixTime.
                        if (gnss.latitude != gnss_copy.latitude || gnss.longitude != gnss_copy.longitude)
                        {
                            gnss_copy.latitude = gnss.latitude;
                            gnss_copy.longitude = gnss.longitude;
                            gnss_copy.unixTime = gnss.unixTime;

                            //Обновляем позиции на карте - координаты и метки
                            fMap.gMapControl1.Position = new PointLatLng(gnss.latitude, gnss.longitude);

                            //Добавляем из последующей информации новую метку
                            gnss.AddMarker();

                            //Если слой уже есть то заменим его, а не добавим очередной слой еще раз
                            if (fMap.gMapControl1.Overlays.Count() == 0)
                            {
                                // The first marker overlay is added; after that, slot 0 is
                                // replaced so that overlays do not pile up on each update.
                                fMap.gMapControl1.Overlays.Add(gnss.gMapMarkers);
                            }
                            else
                            {
                                fMap.gMapControl1.Overlays[0] = gnss.gMapMarkers;
                            }
                            // Update forces the map control to redraw with the new position and
                            // overlay.
                            fMap.gMapControl1.Update();
                        }
                    }
                }
                #endregion
            }));
        }
        /// <summary>
        /// Logs APN, server traffic and addresses, DNS errors, server state and modem log lines,
        /// each only when it differs from server_copy or net_copy.
        /// </summary>
        private void DisplayMessageServer()
        {
            textBox1.Invoke(new MethodInvoker(() =>
            {
                #region APN
                if (net.apn != net_copy.apn)
                {
                    net_copy.apn = net.apn;
                    if (net.apn != string.Empty)
                    {
                        AddToLog(device.stage, "Debug", "<< -", "APN: " + net.apn);
                    }
                }
                #endregion
                #region server_transmit_time                 
                // A new transmit time appends an entry through AddToListTransmittedData; receive
                // times are handled the same way below.
                if (server.log.transmitTime != server_copy.log.transmitTime)
                {
                    server_copy.log.transmitTime = server.log.transmitTime;
                    server.log.AddToListTransmittedData();
                }
                #endregion
                #region server_receive_time
                if (server.log.receiveTime != server_copy.log.receiveTime)
                {
                    server_copy.log.receiveTime = server.log.receiveTime;
                    server.log.AddToListReceivedData();
                }

                while (server.log.packets.Count > 0)
                {
                    AddToLog(device.stage, "Debug", "<< -", "Server log: " + server.log.text);
                    AddToLog(device.stage, "Debug", "<< -", "Server traffic: " + server.traffic);
                }
                #endregion
                #region address_name
                // Host, domain and IP fields all follow the same rule: the copy follows every
                // change, and empty values are not logged.
                if (server.address_name != server_copy.address_name)
                {
                    server_copy.address_name = server.address_name;
                    if (server.address_name != string.Empty)
                    {
                        AddToLog(device.stage, "Debug", "<< -", "HostName: " + server.address_name);
                    }
                }
                #endregion
                #region domain_name
                if (server.domain_name != server_copy.domain_name)
                {
                    server_copy.domain_name = server.domain_name;
                    if (server.domain_name != string.Empty)
                    {
                        AddToLog(device.stage, "Debug", "<< -", "DomainName: " + server.domain_name);
                    }
                }
                #endregion
                #region ip1
                if (server.ip1 != server_copy.ip1)
                {
                    server_copy.ip1 = server.ip1;
                    if (server.ip1 != string.Empty)
                    {
                        AddToLog(device.stage, "Debug", "<< -", "Server IP1: " + server.ip1);
                    }
                }
                #endregion
                #region ip2
                if (server.ip2 != server_copy.ip2)
                {
                    server_copy.ip2 = server.ip2;
                    if (server.ip2 != string.Empty)
                    {
                        AddToLog(device.stage, "Debug", "<< -", "Server IP2: " + server.ip2);
                    }
                }
                #endregion
                #region dnsError
                // dnsError is logged on every change, with no filter for any value.
                if (server.dnsError != server_copy.dnsError)
                {
                    server_copy.dnsError = server.dnsError;
                    
                    {
                        AddToLog(device.stage, "Debug", "<< -", $"Server dnsError: {server.dnsError}");
                    }
                }
                #endregion
                #region state
                // Server state is logged under the "Сервер" category and not under Debug, and only
                // when it is not empty.
                if (server.state != server_copy.state)
                {
                    server_copy.state = server.state;
                    if (server.state != string.Empty)
                    {
                        AddToLog(device.stage, "Сервер", "<< -", server.state);
                    }
                }
                #endregion
                #region Modem tx
                // Each new non-empty modem TX line is logged; for HDC_T011 devices the text from
                // hdc.hexParse is appended to it.
                if (server.tx != server_copy.tx)
                {
                    server_copy.tx = server.tx;
                    if (server.tx != string.Empty)
                    {
                        string hexParsePacketHDC = string.Empty;
                        if (device.type == DeviceModel.Type.HDC_T011) //Плата ADP3
                        {
                            hexParsePacketHDC = hdc.hexParse(server.tx);
                        }
                        AddToLog(device.stage, "Debug", "<< -", "Modem Log: " + server.tx + hexParsePacketHDC);
                    }
                }
                #endregion
                #region Modem rx
                // RX lines follow the same rule as TX lines, including the hdc.hexParse suffix for
                // HDC_T011 devices.
                if (server.rx != server_copy.rx)
                {
                    server_copy.rx = server.rx;
                    if (server.rx != string.Empty)
                    {
                        string hexParsePacketHDC = string.Empty;
                        if (device.type == DeviceModel.Type.HDC_T011) //Плата ADP3
                        {
                            hexParsePacketHDC = hdc.hexParse(server.rx);
                        }

                        AddToLog(device.stage, "Debug", "<< -", "Modem Log: " + server.rx + hexParsePacketHDC);
                    }
                }
                #endregion
            }));
        }
    }
}
