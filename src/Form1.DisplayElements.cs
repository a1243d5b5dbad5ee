/*
 * Copies the latest state held in the form's model objects (modem, network, Wi-Fi, GNSS, device,
 * sensors, water counter, Elmerex valves, navigation seal, LoRaWAN keys and server) into the
 * form's labels, all inside one delegate run on the UI thread. Most label colours are worked out
 * here from state codes and thresholds; the rest come ready-made from colour fields on the models.
 * The modem model string picks which identifier is shown and which signal zone index colours RSSI
 * and SNR. The attached-devices box is rebuilt and logged only when it is visible and its data
 * source is flagged as updated. The method ends by setting the firmware and PSM warning icons,
 * whose conditions match the colour rules for DeviceRevision and NetPSM.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Методя вывода на экран данных полученных от устройства с последующим их анализом
        /// На каждую выводимую параметр должны быть проверены на возможность выхода за границы
        /// заданные при их передачи
        /// </summary>
        private void displayEnableElements()
        {
            // Invoke runs the whole delegate on the thread that owns the form and blocks the
            // caller until it finishes, so the method can be called from a worker thread, and
            // every control is written in one pass.
            Invoke(new MethodInvoker(delegate
            {
                // The zone index starts at 0, the cellular case, and is changed only by the switch
                // below, which then passes it to net.ZoneColor for both RSSI and SNR.
                Int32 element = 0; // Переменная используется для зон качества сигналов сотовых сетей
                
                ModemModel.Text = modem.model;
                // Only exact CR LF pairs are removed, so the firmware revision reply fits on one
                // line; a lone CR or LF stays in the text.
                ModemVersion.Text = Regex.Replace(modem.revision, "\r\n", string.Empty);

                string zone = "IMEI";

                // The three checks run in order, and each match overwrites zone, so a model string
                // that contains several of these markers ends with the last one matched.
                // modem.model must not be null here, because Contains is called on it.
                if (modem.model.Contains("E104-BT")) { zone = "BT"; } // Блютуз модем для Байкал 2.2, не имеет IMEI
                if (modem.model.Contains("WROOM")) { zone = "MAC"; } // WiFi модуль для Байкал 2.2 не имеет IMEI, он имеет МАС-адрес 
                if (modem.model.Contains("SX1276")) { zone = "AP"; } // LoRaWAN модуль для Байкал 5, соединения с инетом внтури идет через точку доступа

                switch (zone)
                {
                    // Ordinary cellular modems show their IMEI with zone index 0.
                    case "IMEI":
                        element = 0;
                        ModemIMEI.Text = modem.IMEI;
                        label3.Text = "IMEI:";
                        break;
                    // A Wi-Fi module shows the Wi-Fi local MAC address in the IMEI field, and the
                    // caption is changed to match.
                    case "MAC":
                        element = 1;
                        ModemIMEI.Text = wifi.LocalMacAddress;
                        label3.Text = "MAC-адрес:";
                        break;
                    // The LoRaWAN case keeps modem.IMEI as the value but changes the caption, and
                    // it is the only case that uses zone index 2.
                    case "AP":
                        element = 2; // модем /среда передвчи ЛоРаВАН
                        ModemIMEI.Text = modem.IMEI;
                        label3.Text = "Точка доступа:";
                        break;
                    // The Bluetooth case uses the same zone index and caption as the MAC case but
                    // shows modem.iccid, as the existing comment on the assignment explains.
                    case "BT":
                        element = 1;
                        ModemIMEI.Text = modem.iccid; //Для блютуз модема в который переведен Байкал 2.2 имеет MAC-адрес и ICCID который прописывается в модуле
                        label3.Text = "MAC-адрес:";
                        break;
                }

                ModemStatus.Text = modem.status;
                // Green needs both conditions: no missed answers (no_answer equal to 0) and a
                // state code of 1 or 3. Any other state, or any missed answer, shows red.
                ModemStatus.ForeColor = modem.no_answer == 0 && (modem.state == 1 || modem.state == 3) ? Color.Green : Color.Red;

                SIMICCID.Text = modem.iccid;
                // String interpolation turns the IMSI into text whatever its type, and a null
                // value gives an empty string instead of an exception.
                SIMIMSI.Text = $"{modem.imsi}";
                SIMState.Text = modem.sim_status;
                // For the SIM, state 0 is the only value shown as good.
                SIMState.ForeColor = modem.sim_state == 0 ? Color.Green : Color.Red;

                NetStatus.Text = net.status;
                // Network state 1 is the only state treated as registered, and the band, RSSI and
                // SNR lines below use the same test.
                NetStatus.ForeColor = net.state == 1 ? Color.Green : Color.Red;

                // When the network is not registered, the band and RSSI show "-" so that old
                // values are not left on screen.
                NetBand.Text = net.state == 1 ? net.Band : "-";
                NetRSSI.Text = net.state == 1 ? $"{net.rssi} dBm" : "-";

                NetPSM.Text = net.PSM;
                // BAIKAL_CONTR devices always show PSM in green, whatever the PSM value. All other
                // types are green only when net.psm is 0. pbPSMAttention at the end uses the same
                // condition, so the two must be changed together.
                NetPSM.ForeColor = device.type == DeviceModel.Type.BAIKAL_CONTR || net.psm == 0 ? Color.Green : Color.Red;

                NetworkMode.Text = net.Mode;
                NetworkMode.ForeColor = net.mode == 0 ? Color.Green : Color.Red;

                // SNR needs both registration and a non-zero value, so a reading of exactly 0 dB
                // shows "-", just as when there is no network.
                NetSNR.Text = net.state == 1 && net.snr != 0 ? $"{net.snr} dB" : "-";
                // Null APN, LoRa status and LoRaWAN key strings are replaced with an empty label
                // rather than being assigned as null.
                NetAPN.Text = net.apn ?? "";
                // Both signal labels take their colour from the zone chosen by the modem kind
                // above: for example, a WROOM module gives index 1.
                NetRSSI.ForeColor = net.ZoneColor(element);
                NetSNR.ForeColor = net.ZoneColor(element);

                wifiSSID.Text = wifi.ssidCurrent;
                wifiMacAddress.Text = wifi.CurrentMacAddress;
                wifiLocalIpAddress.Text = wifi.LocalIpAddress;
                wifiLocalMacAddress.Text = wifi.LocalMacAddress;
                wifiRSSI.Text = wifi.Signal;
                // The Wi-Fi and GNSS colours are not worked out here; they are read from colour
                // fields on those models.
                wifiRSSI.ForeColor = wifi.clRssi;
                wifiStatus.Text = wifi.Status;
                wifiStatus.ForeColor = wifi.clStatus;


                loraStatus.Text = server.status ?? "";

                // The SD card and EEPROM labels use the same test for text and colour, so
                // "Установлена" is always green and the fallback text is always red.
                sdCard.Text = device.sd_card == DeviceModel.Card.INSTALLED ? "Установлена" : "Отключена";
                sdCard.ForeColor = device.sd_card == DeviceModel.Card.INSTALLED ? Color.Green : Color.Red;

                eeprom.Text = device.eeprom == DeviceModel.Eeprom.INSTALLED ? "Установлена" : "Ошибка записи";
                eeprom.ForeColor = device.eeprom == DeviceModel.Eeprom.INSTALLED ? Color.Green : Color.Red;

                Speaker.Text = device.speaker == DeviceModel.Speaker.ACTIVE ? "Активен" : "Неактивен";
                // The speaker colours run the other way: the active state is red and the inactive
                // state is black, not green.
                Speaker.ForeColor = device.speaker == DeviceModel.Speaker.ACTIVE ? Color.Red : Color.Black;

                GNSS_Version.Text = gnss.infoVersion;
                GNSS_Status.Text = gnss.status;
                GNSS_Status.ForeColor = gnss.clStatus;
                GNSS_time.Text = gnss.utc_time;
                GNSS_Sat.Text = gnss.satellites;
                GNSS_Coord.Text = gnss.coordinates;
                GNSS_Coord.ForeColor = gnss.clCoordinates;
                GNSS_Msl.Text = gnss.MSL;
                GNSS_Msl.ForeColor = gnss.clMSL;
                GNSS_Speed.Text = gnss.Velocity;
                GNSS_EcoMode.Text = gnss.ecoMode;
                GNSS_EcoMode.ForeColor = gnss.clEcoMode;

                // Навигационная пломба
                IssueCharge.Text = navigationSealMainBoard.IssueCharge;
                // The seal issue texts are set here, but their colours are set further down from
                // the matching ...Color fields.
                IssueFlash.Text = navigationSealMainBoard.IssueFlash;
                IssueAcc.Text = navigationSealMainBoard.IssueAcc;
                IssueNFC.Text = navigationSealMainBoard.IssueNFC;
                IssueGSM.Text = navigationSealMainBoard.IssueGSM;
                IssueGPS.Text = navigationSealMainBoard.IssueGPS;
                IssueRF.Text = navigationSealMainBoard.IssueRF;

                statusListenMode.Text = navigationSealMainBoard.Mode;
                statusListenMode.ForeColor = navigationSealMainBoard.clMode;

                statusAgps.Text = navigationSealMainBoard.A_Gps;
                statusAgps.ForeColor = navigationSealMainBoard.clA_Gps;

                statusLowBattery.Text = navigationSealMainBoard.LowBattery;
                statusLowBattery.ForeColor = navigationSealMainBoard.clLowBattery;

                statusCover.Text = navigationSealMainBoard.Cover;
                statusCover.ForeColor = navigationSealMainBoard.clCover;

                statusSealOffline.Text = navigationSealMainBoard.SealOffline;
                statusSealOffline.ForeColor = navigationSealMainBoard.clSealOffline;

                // Informictor_tuya
                TuyaPID.Text = net.apn;
                TuyaStatus.Text = modem.tuyaStatus;

                DeviceDevEui.Text = lorawan.deveui ?? "";
                DeviceAppEui.Text = lorawan.appeui ?? "";
                DeviceAppKey.Text = lorawan.appkey ?? "";
                DeviceDevAdr.Text = lorawan.devadr ?? "";
                DeviceMessage.Text = lorawan.message ?? "";

                DeviceUpdCounter.Text = device.upd_time;
                // Interpolation is used to turn the stage value into text.
                DeviceStage.Text = $"{device.stage}";
                DeviceRNG.Text = device.rng_time;
                DeviceCap.Text = device.total_minutes_time;

                modemNoAnswer.Text = device.modem_seconds_time;
                modemSimState.Text = modem.error;
                modemErrorCode.Text = $"{modem.lastErrorCode}";

                DeviceSN.Text = device.serial_number_str;
                // The check counts the characters of serial_number.ToString(), not of
                // serial_number_str. For example, 123456789012 has 12 characters and is green,
                // while an 11-digit value is red.
                DeviceSN.ForeColor = device.serial_number.ToString().Length == 12 ? Color.Green : Color.Red;
                DeviceRevision.Text = device.revision;
                DeviceTime.Text = device.time;
                // Invariant culture keeps a dot as the decimal separator whatever the system
                // locale. For example, 3.6 gives "3.60 В" in green, while exactly 3.45 gives red
                // because the test is strictly greater.
                DeviceVoltage.Text = device.voltage.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " В";
                DeviceVoltage.ForeColor = device.voltage > 3.45 ? Color.Green : Color.Red;

                // The format has three sections, for positive, negative and zero values. 21.5
                // gives "+21.50", -3 gives "-3.00" and 0 gives "+0.00", so a sign is always shown.
                DeviceTemperature.Text = device.temperature.ToString("+0.00;-0.00;+0.00", System.Globalization.CultureInfo.InvariantCulture) + " °С";
                DeviceLevelBattery.Text = $"{device.level_battery} %";
                // The battery level turns red at 5 % and below; 6 % is the lowest level shown in
                // green.
                DeviceLevelBattery.ForeColor = device.level_battery > 5 ? Color.Green : Color.Red;
                // Shows both counters on one line; for example, 12 messages and 3 PSM entries give
                // "MSG<12> PSM<3>".
                DeviceMessageCounter.Text = $"MSG<{device.message_counter}> PSM<{device.psm_counter}>";
                DevicePeriod.Text = $"{device.period} мин";
                DeviceSleepTime.Text = device.sleep_time;
                DeviceActiveTime.Text = device.active_time ?? "";
                DeviceRegTime.Text = device.reg_time ?? "";
                DeviceConnectTime.Text = device.connect_time;

                DeviceStatus.Text = device.status;
                // For the device, state 0 is the only state shown in green.
                DeviceStatus.ForeColor = device.state == 0 ? Color.Green : Color.Red;
                DeviceQueue.Text = $"SCH<{device.storage_counter}> LIB<{device.metrology_counter}>";

                // Блок информации о подключенных устройствах

                if (gb_HDC_Info.Visible)
                {
                    switch (device.type)
                    {
                        case DeviceModel.Type.HDC_T001:
                        case DeviceModel.Type.HDC_TO01:
                        case DeviceModel.Type.HDC_TO02:
                        case DeviceModel.Type.HDC_T005:
                        case DeviceModel.Type.HDC_T006:
                        case DeviceModel.Type.HDC_T00D:
                        case DeviceModel.Type.HDC_T00F:
                        case DeviceModel.Type.HDC_T010:
                        case DeviceModel.Type.HDC_T011:
                        case DeviceModel.Type.HDC_T012:
                            // The isUpdated flag is read here but not cleared, so the box is
                            // redrawn on every call for as long as the flag stays set.
                            if (hdc.isUpdated)
                            {
                                gb_HDC_Info.Text = "Термогигрометры Квант";

                                // The text box is cleared before new text is appended, so each
                                // refresh replaces the old report instead of adding to it.
                                HDCDescription.Clear();
                                HDCDescription.ForeColor = Color.Black;
                                // The HDC_TO01 and HDC_TO02 types get only the status body; every
                                // other HDC type gets the header line first.
                                if (device.type != DeviceModel.Type.HDC_TO01 && device.type != DeviceModel.Type.HDC_TO02)
                                {
                                    HDCDescription.AppendText(hdc.status_head);
                                }
                                HDCDescription.AppendText(hdc.status);
                                HDCDescription.ScrollToCaret();
                                // The same text shown on screen is passed to the attached-devices
                                // log, together with the device model description.
                                log.listOfAttachedDevices.Create(HDCDescription.Text, device.modelDescription);

                                // Outside debug mode the height grows by 50 pixels for each text
                                // line, so 3 lines give 150. In debug mode the height is fixed at
                                // 450.
                                int newHeight = log.isDebug ? 450 : (int)(HDCDescription.Lines.Length * 50.0);
                                // Height is assigned only when it differs, so the group box is
                                // resized only when the computed height changes.
                                if (gb_HDC_Info.Height != newHeight)
                                {
                                    gb_HDC_Info.Height = newHeight;
                                }
                            }
                            break;
                        case DeviceModel.Type.HDC_T00E:
                            if (loraBaseStation.isUpdated)
                            {
                                // Each base station item takes 100 pixels, or 250 in debug mode,
                                // plus 14. For example, 2 items give 214, or 514 in debug mode.
                                int height = loraBaseStation.item.Count * (log.isDebug ? 250 : 100) + 14;
                                if (gb_HDC_Info.Height != height)
                                {
                                    gb_HDC_Info.Height = height;
                                }
                                gb_HDC_Info.Text = "Термогигрометры Квант";

                                HDCDescription.Clear();
                                HDCDescription.ForeColor = Color.Black;
                                HDCDescription.AppendText(loraBaseStation.itemsStatus);
                                HDCDescription.ScrollToCaret();
                                log.listOfAttachedDevices.Create(HDCDescription.Text, device.modelDescription);
                            }
                            break;
                        case DeviceModel.Type.NAVIGATION_SEAL:
                            if (navigationSealMainBoard.isUpdated)
                            {
                                // Outside debug mode each seal item takes 28 pixels, plus 14 and
                                // then 32. For example, 5 items give 186; in debug mode the height
                                // is always 450.
                                int height = log.isDebug ? 450 : (navigationSealMainBoard.item.Length * 28 + 14) + 32;
                                if (gb_HDC_Info.Height != height)
                                {
                                    gb_HDC_Info.Height = height;
                                }
                                gb_HDC_Info.Text = "ЭНП";

                                HDCDescription.Clear();
                                HDCDescription.ForeColor = Color.Black;
                                HDCDescription.AppendText(navigationSealMainBoard.itemsStatus);
                                HDCDescription.ScrollToCaret();
                                log.listOfAttachedDevices.Create(HDCDescription.Text, device.modelDescription);
                            }
                            break;
                    }
                }

                // The leak sensor flags are shown in reverse of the usual colours: "Да" (a raised
                // alarm) is red and "Нет" is green.
                SensorLeakage.Text = leakageSensor.leakage ? "Да" : "Нет";
                SensorLeakage.ForeColor = leakageSensor.leakage ? Color.Red : Color.Green;

                SensorLowLevelBat.Text = leakageSensor.low_level_bat ? "Да" : "Нет";
                SensorLowLevelBat.ForeColor = leakageSensor.low_level_bat ? Color.Red : Color.Green;

                SensorCaseOpened.Text = leakageSensor.case_opened ? "Да" : "Нет";
                SensorCaseOpened.ForeColor = leakageSensor.case_opened ? Color.Red : Color.Green;

                SensorLeakageABS.Text = $"{leakageSensor.leakage_abs}";


                WaterCounterConsumption.Text = watercounter.Consumption;
                WaterCounterVelocity.Text = watercounter.Velocity;

                // The coefficient array must hold at least three entries, because indexes 0 to 2
                // are read without a length check.
                WaterCounterk1.Text = $"{watercounter.coefficient[0]}";
                WaterCounterk2.Text = $"{watercounter.coefficient[1]}";
                WaterCounterk3.Text = $"{watercounter.coefficient[2]}";

                WaterCounterAlarmCase.Text = watercounter.openCaseTime;
                // Each alarm time turns its label red as soon as it is above zero; the text still
                // comes from the matching formatted time string.
                WaterCounterAlarmCase.ForeColor = watercounter.alarmOpenCaseTime > 0 ? Color.Red : Color.Green;

                WaterCounterAlarmMagnit.Text = watercounter.magnitTime;
                WaterCounterAlarmMagnit.ForeColor = watercounter.alarmMagnitTime > 0 ? Color.Red : Color.Green;

                WaterCounterAlarmReverse.Text = watercounter.reverseTime;
                WaterCounterAlarmReverse.ForeColor = watercounter.alarmReverseTime > 0 ? Color.Red : Color.Green;

                WaterCounterStatus.Text = watercounter.status;
                // For the water counter, state 0 is the only state shown in green.
                WaterCounterStatus.ForeColor = watercounter.state == 0 ? Color.Green : Color.Red;

                WaterCounterLeakage.Text = watercounter.Leakage;
                WaterCounterPipeBreak.Text = watercounter.PipeBreak;

                ElmerexValve.Text = elmerex.valveStatus;
                // The Elmerex and standard Elmerex labels take both their text and their colour
                // ready-made from their models.
                ElmerexValve.ForeColor = elmerex.valveColor;

                ElmerexRestricted.Text = elmerex.restricted;
                ElmerexRestricted.ForeColor = elmerex.restrictedColor;

                ElmerexLowBattery.Text = elmerex.lowBattery;
                ElmerexLowBattery.ForeColor = elmerex.lowBatteryColor;

                ElmerexCaseStatus.Text = elmerex.caseStatus;
                ElmerexCaseStatus.ForeColor = elmerex.caseStatusColor;

                ElmerexLeakageWSR.Text = elmerex.leakageWSR;
                ElmerexLeakageWSR.ForeColor = elmerex.leakageWSRColor;

                ElmerexLeakageWSP.Text = elmerex.leakageWSP;
                ElmerexLeakageWSP.ForeColor = elmerex.leakageWSPColor;

                ElmerexLeakage.Text = elmerex.leakage;
                ElmerexLeakage.ForeColor = elmerex.leakageColor;

                ElmerexWSRTotal.Text = elmerex.wsrTotal;
                ElmerexWSRTotal.ForeColor = elmerex.wsrTotalColor;

                ElmerexStandardValve.Text = elmerexStandard.valveStatus;
                ElmerexStandardValve.ForeColor = elmerexStandard.valveColor;

                ElmerexStandardLeakage.Text = elmerexStandard.leakage;
                ElmerexStandardLeakage.ForeColor = elmerexStandard.leakageColor;

                ElmerexStandardLowBattery.Text = elmerexStandard.lowBattery;
                ElmerexStandardLowBattery.ForeColor = elmerexStandard.lowBatteryColor;

                ElmerexStandardZone1.Text = elmerexStandard.leakageZone1;
                ElmerexStandardZone1.ForeColor = elmerexStandard.leakageZone1Color;

                ElmerexStandardZone2.Text = elmerexStandard.leakageZone2;
                ElmerexStandardZone2.ForeColor = elmerexStandard.leakageZone2Color;

                ElmerexStandardWSR.Text = elmerexStandard.wsrTotal;
                ElmerexStandardWSR.ForeColor = elmerexStandard.wsrTotalColor;

                // ELMEREX_BASIC takes the WSR description from elmerex, and every other type
                // takes it from elmerexStandard. The text and colour must use the same
                // condition.
                ElmerexStandardWSRDescription.Text = device.type == DeviceModel.Type.ELMEREX_BASIC ? elmerex.wsrStatus : elmerexStandard.wsrStatus;
                ElmerexStandardWSRDescription.ForeColor = device.type == DeviceModel.Type.ELMEREX_BASIC ? elmerex.wsrStatusColor : elmerexStandard.wsrStatusColor;

                // Блок - Маяк. Навигационная пломба.
                NavigationSealBaseSerialNumber.Text = navigationSeal.mainBoard;
                // The navigation seal block pairs each text field with a cl... colour field of the
                // same name on navigationSeal.
                NavigationSealConnect.Text = navigationSeal.connection;
                NavigationSealConnect.ForeColor = navigationSeal.clConnection;

                NavigationSealRSSI.Text = navigationSeal.signal;
                NavigationSealRSSI.ForeColor = navigationSeal.clSignal;

                NavigationSealMode.Text = navigationSeal.mode;
                NavigationSealMode.ForeColor = navigationSeal.clMode;

                NavigationSealRadio.Text = navigationSeal.radio;
                NavigationSealRadio.ForeColor = navigationSeal.clRadio;

                NavigationSealNFC.Text = navigationSeal.nfc;
                NavigationSealNFC.ForeColor = navigationSeal.clNfc;

                NavigationSealLock.Text = navigationSeal.motor;
                NavigationSealLock.ForeColor = navigationSeal.clMotor;

                // Shows the rope state followed by its measured value and limit; for example,
                // value 120 with limit 200 gives "[120 / 200]" after the state text.
                NavigationSealRope.Text = $"{navigationSeal.rope} [{navigationSeal.ropeValue} / {navigationSeal.ropeLimit}]";
                NavigationSealRope.ForeColor = navigationSeal.clRope;

                NavigationSealCover.Text = navigationSeal.cover;
                NavigationSealCover.ForeColor = navigationSeal.clCover;

                NavigationSealAcc.Text = navigationSeal.acc;
                NavigationSealAcc.ForeColor = navigationSeal.clAcc;

                NavigationSealCharge.Text = navigationSeal.lowBattery;
                NavigationSealCharge.ForeColor = navigationSeal.clLowBattery;

                NavigationSealAlarmRope.Text = navigationSeal.alarmRope;
                NavigationSealAlarmRope.ForeColor = navigationSeal.clAlarmRope;

                NavigationSealAlarmCase.Text = navigationSeal.alarmCase;
                NavigationSealAlarmCase.ForeColor = navigationSeal.clAlarmCase;

                NavigationSealAlarmLock.Text = navigationSeal.alarmLock;
                NavigationSealAlarmLock.ForeColor = navigationSeal.clAlarmLock;

                // Блок - Сервер и прошивка
                string[] items = Regex.Replace(server.address_name, "\"", string.Empty).Split(new[] { "," }, StringSplitOptions.None);
                // Quotes are removed and the text is split on commas; for example, "host",1234
                // becomes host:1234. Fields after the second are dropped. With no comma, the raw
                // address_name is shown, quotes included. address_name must not be null, because
                // Regex.Replace rejects a null input.
                if (items.Length > 1 )
                {
                    ServerAddressPort.Text = items[0] + ":" + items[1];
                }
                else
                {
                    ServerAddressPort.Text = server.address_name;
                }
                // ServerStatus shows the same server.status as loraStatus, but without the
                // null-to-empty replacement.
                ServerStatus.Text = server.status;
                ServerStatus.ForeColor = Color.Black;
                ServerSpeed.Text = server.speed;
                ServerSpeed.ForeColor = Color.Black;

                // Сброс цветов не используемых значений
                ModemModel.ForeColor = Color.Black;
                ModemVersion.ForeColor = Color.Black;
                ModemIMEI.ForeColor = Color.Black;
                SIMICCID.ForeColor = Color.Black;
                SIMIMSI.ForeColor = Color.Black;
                NetBand.ForeColor = Color.Black;
                NetAPN.ForeColor = Color.Black;

                // The seal issue colours come from the main-board model, so they match the issue
                // texts set earlier.
                IssueCharge.ForeColor = navigationSealMainBoard.IssueChargeColor;
                IssueFlash.ForeColor = navigationSealMainBoard.IssueFlashColor;
                IssueAcc.ForeColor = navigationSealMainBoard.IssueAccColor;
                IssueNFC.ForeColor = navigationSealMainBoard.IssueNFCColor;
                IssueGSM.ForeColor = navigationSealMainBoard.IssueGSMColor;
                IssueGPS.ForeColor = navigationSealMainBoard.IssueGPSColor;
                IssueRF.ForeColor = navigationSealMainBoard.IssueRFColor;
                DeviceDevEui.ForeColor = Color.Black;
                DeviceUpdCounter.ForeColor = Color.Black;
                DeviceStage.ForeColor = Color.Black;
                DeviceRNG.ForeColor = Color.Black;
                DeviceCap.ForeColor = Color.Black;
                modemNoAnswer.ForeColor = Color.Black;
                modemSimState.ForeColor = Color.Black;

                // When the reference firmware name is "Undefined", the colour is black with no
                // comparison. Otherwise the colour is green when sw_version.ToString() equals
                // softwareVersion as text, for example "105" against "105", and red when it does
                // not.
                DeviceRevision.ForeColor = downloadedFirmwareJson.name == "Undefined" ?
                    Color.Black :
                    device.sw_version.ToString() == downloadedFirmwareJson.softwareVersion ? Color.Green : Color.Red;
                // The device time is green only when the device model marks it as valid.
                DeviceTime.ForeColor = device.isValidTime ? Color.Green : Color.Red;
                DeviceTemperature.ForeColor = Color.Black;
                DeviceMessageCounter.ForeColor = Color.Black;
                DevicePeriod.ForeColor = Color.Black;
                DeviceSleepTime.ForeColor = Color.Black;
                DeviceActiveTime.ForeColor = Color.Black;
                DeviceRegTime.ForeColor = Color.Black;
                DeviceConnectTime.ForeColor = Color.Black;
                DeviceQueue.ForeColor = Color.Black;

                SensorLeakageABS.ForeColor = Color.Black;

                ServerAddressPort.ForeColor = Color.Black;

                WaterCounterConsumption.ForeColor = Color.Black;
                WaterCounterVelocity.ForeColor = Color.Black;
                WaterCounterk1.ForeColor = Color.Black;
                WaterCounterk2.ForeColor = Color.Black;
                WaterCounterk3.ForeColor = Color.Black;
                DeviceDevEui.ForeColor = Color.Black;
                DeviceAppEui.ForeColor = Color.Black;
                DeviceAppKey.ForeColor = Color.Black;
                DeviceDevAdr.ForeColor = Color.Black;
                DeviceMessage.ForeColor = Color.Black;


                // Because && binds tighter than ||, the warning icon shows when application access
                // is false, or when a reference firmware is known and the versions differ. This is
                // the same case that makes DeviceRevision red.
                if (!applicationAccess || !(downloadedFirmwareJson.name == "Undefined") && !(device.sw_version.ToString() == downloadedFirmwareJson.softwareVersion))
                {
                    pbFirmwareAttention.Visible = true;
                }
                else
                {
                    pbFirmwareAttention.Visible = false;
                }

                // This matches the NetPSM colour rule: the warning icon is hidden exactly when
                // that label is green.
                if (device.type == DeviceModel.Type.BAIKAL_CONTR || net.psm == 0)
                {
                    pbPSMAttention.Visible = false;
                }
                else
                {
                    pbPSMAttention.Visible = true;
                }
                
            }));
        }
    }
}
