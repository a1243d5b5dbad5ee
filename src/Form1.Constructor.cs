/*
 * Sets up and drives the main window of a serial-port device configurator. The constructor builds
 * the data objects for each device module, mostly in pairs with a "_copy" twin, and the child
 * windows. It then wires their events to handlers here, loads application settings and config.ini,
 * and starts the exchange thread, the status timer and the background workers. Handlers never
 * write to the port themselves. They fill `param` or the model settings and store a command code
 * in `sp_control.txCmd`, and connecting, disconnecting and closing reset the port and the shared
 * state around that exchange. `timer1_Tick` then repaints status, panel visibility and menus from
 * the current module state once per tick.
 */
using System.Configuration;
using System.Diagnostics;
using System.IO.Ports;
using ConfigurationTool.User;
using static ConfigurationTool.User.Update;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        private User.NavigationSeal navigationSeal;
        private User.Elmerex.Winner elmerex;
        private User.Elmerex.Standard elmerexStandard;

        /// <summary>
        /// Child windows for water-counter and RBGU parameters. Like the other child windows, they
        /// are created once in the constructor and only subscribed there, so a replacement instance
        /// would receive none of the handlers.
        /// </summary>
        private FormWaterCounterParameters fWaterCounterParameters;
        private FormWaterCounterCoefficients fWaterCounterCoefficients;
        private FormWaterCounterConsumption fWaterCounterConsumption;
        private FormRbgu fRbgu;

        /// <summary>
        /// Буферы ввода с клавиатуры: 12 цифр серийного номера и слова команд (DEBUGON, CLEAR, ...).
        /// </summary>
        private byte[] _keyInfo = new byte[14];
        private byte[] _keyDebug = new byte[129];

        /// <summary>
        /// Байты 1..8 кадра запроса.
        /// </summary>
        private ulong connectID;
        private string ErrorMessageCopy;

        /// <summary>
        /// The order of steps matters: model objects, then child windows, then the designer layout,
        /// then event wiring, then the port and config, and only then the timer, workers and update
        /// check, which may touch all of the above.
        /// </summary>
        public Form1()
        {
            // Most module objects are created together with a "_copy" twin of the same type. Only
            // `hdc_copy` gets non-default values here.
            sp_control = new SerialPortControl();
            device = new User.Modules.Device();
            device_copy = new User.Modules.Device();
            modem = new User.Modules.Modem();
            modem_copy = new User.Modules.Modem();
            net = new User.Modules.Net();
            net_copy = new User.Modules.Net();
            server = new User.Modules.Server();
            server_copy = new User.Modules.Server();
            lorawan = new User.Modules.LoraWan();
            lorawan_copy = new User.Modules.LoraWan();
            gnss = new User.GNSS();
            gnss_copy = new User.GNSS();
            hdc = new User.HDC();
            hdc_copy = new User.HDC();
            // Копии отличаются от любых принятых значений, так что первый ответ заполняет списки
            hdc_copy.ignoredLimitsSensor = hdc_copy.lockedSensor = hdc_copy.beep = hdc_copy.wirelessArchive = 0xFF;
            wifi = new User.WiFi_AP();
            wifi_copy = new User.WiFi_AP();
            leakageSensor = new User.LeakageSensor();
            leakageSensor_copy = new User.LeakageSensor();
            watercounter = new User.WaterCounter();
            watercounter_copy = new User.WaterCounter();
            navigationSeal = new User.NavigationSeal();
            navigationSealMainBoard = new User.NavigationSealMainBoard();
            loraBaseStation = new User.LoRaBaseStation();
            elmerex = new User.Elmerex.Winner();
            elmerexStandard = new User.Elmerex.Standard();
            param = new User.Modules.Parametres();
            bootloader = new User.Programming.Bootloader();
            upload = new User.Programming.Data();
            config = new User.Config();
            log = new User.Log();
            update = new Update();
            timer = new Stopwatch();
            // `Progress<T>` captures the synchronization context that is current when it is
            // constructed and posts each report there. Download progress therefore reaches
            // `onProgressChanged`, with this form as sender, through that context rather than
            // directly on the worker.
            progress = new Progress<HttpDownloadProgress>(progressValue => onProgressChanged(this, progressValue));
            downloadedFirmwareJson = new FirmwareJson();
            updAppJsonInfo = new AppJson();
            updFWJsonInfo = new List<FirmwareJson>();

            // Each child window exists once for the whole life of the main form. The subscriptions
            // below attach to these exact instances.
            fSettings = new Settings();
            fSensorParametres = new SensorParametres();
            fWiFi = new Wifi();
            fServer = new FormServer();
            fApn = new FormApn();
            fBaseStation = new BaseStation();
            fMap = new Map();
            fAbout = new FormAbout();
            fAutorization = new Autorizationcs();
            fMessageTip = new MessageTip();
            fProgressBar = new FormProgressBar();
            fWaterCounterParameters = new FormWaterCounterParameters();
            fWaterCounterCoefficients = new FormWaterCounterCoefficients();
            fWaterCounterConsumption = new FormWaterCounterConsumption();
            fRbgu = new FormRbgu();

            // Дочерние окна создаются до InitializeComponent: Form1_Resize обращается к ним уже
            // при первом размещении формы.
            InitializeComponent();
            // Constructing a ToolTip with `components` adds it to that container, so it is
            // disposed together with the container's other members.
            toolTip1 = new ToolTip(components);
            toolTip2 = new ToolTip(components);
            // Mono shows a TextBox's own menu instead of its ContextMenuStrip while ContextMenu is set.
            HDCDescription.ContextMenu = null;

            // These notifications are bound to display handlers. `displayDisableElements` shows
            // the expected pattern: it reaches controls only through Invoke, so it can be raised
            // from the exchange thread.
            NotifyDeviceState += DisplayMessageDeviceState;
            NotifyModem += DisplayMessageModem;
            NotifyServer += DisplayMessageServer;
            NotifyAttachedDevices += DisplayMessageAttachedDevices;
            NotifyDeviceData += DisplayMessageDeviceData;
            NotifyAccessPoints += DisplayMessageAccessPoints;
            NotifyNewDevice += DisplayMessageNewDevice;
            NotifyApplySettings += DisplayMessageApplySettings;
            notifyEnableElements += displayEnableElements;

            // Child windows raise these events when the user acts in them. Most of the handlers
            // end by setting a command code in `sp_control.txCmd`.
            fBaseStation.onReloadList += onReloadList;
            fBaseStation.onReqParams += onReqParams;
            fBaseStation.onReqVersions += onReqVersions;
            fBaseStation.onFactoryParams += onFactoryParams;
            fBaseStation.onDeleteQueue += onDeleteQueue;
            fBaseStation.onReboot += onReboot;
            fWiFi.onReloadAccessPointList += onReloadAccessPointList;
            fWiFi.onConnectToAccessPoint += onConnectToAccessPoint;
            fWiFi.onDisconnectFromAccessPoint += onDisconnectFromAccessPoint;
            fWiFi.onConfigurateAP += onConfigurateAP;
            fWiFi.onManualControl += onManualControl;
            fSensorParametres.onApplySensorParametres += onApplySensorParametres;
            fSettings.onReadSettings += onReadSettings;
            // Confirming the login window stores the credentials and requests command 0xF0, in
            // `onAutorization`.
            fAutorization.onAutorization += onAutorization;
            fSettings.onApplySettings += onApplySettings;
            fSettings.onDefaultSettings += onDefaultSettings;
            fApn.onApplyApn += onApplyApn;
            fServer.onApplyServer += onApplyServer;
            fProgressBar.onCancel += onCancelProgress;
            notifyDisableElements += displayDisableElements;
            fWaterCounterCoefficients.onApplyCoefficients += onApplyCoefficients;
            fWaterCounterParameters.onApplyParameters += onApplyParameters;
            fWaterCounterConsumption.onApplyParametersConsumption += onApplyParametersConsumption;
            fRbgu.onApplyRbguParameters += onApplyRbguParameters;
            // Clicking the link in the update notification starts downloading the update, in
            // `onUpdating`.
            fMessageTip.onLinkClicked += onUpdating;
            fMap.gMapControl1.Load += gMapControl1_Load;
            fMap.gMapControl1.OnMapZoomChanged += gMapControl1_OnMapZoomChanged;

            // `AppSettings` returns null for a missing key. `fwPathName` being null or empty is
            // handled in the firmware dialog, which falls back to the working directory.
            softwareName = ConfigurationManager.AppSettings["softwareName"];
            softwareVersion = ConfigurationManager.AppSettings["softwareVersion"];
            softwareDate = ConfigurationManager.AppSettings["softwareDate"];
            updHostName = ConfigurationManager.AppSettings["updHostName"];
            updPathName = ConfigurationManager.AppSettings["updPathName"];
            fwPathName = ConfigurationManager.AppSettings["fwPathName"];
            appToken = ConfigurationManager.AppSettings["appToken"];

            // Logs and device lists go to the current working directory, which is not necessarily
            // the executable's folder.
            log.Path = Directory.GetCurrentDirectory();
            log.listOfDevices.Path = log.Path;
            log.listOfAttachedDevices.Path = log.Path;

            // A port name is applied only when one is saved, and a baud rate only when it is
            // positive. Otherwise the port keeps its defaults. The `??` guarantees that `param`
            // never holds null credentials.
            config.OpenFile(Directory.GetCurrentDirectory() + "\\config.ini");
            if (!string.IsNullOrEmpty(config.port_name))
                sp_control.port.PortName = config.port_name;
            if (config.baudrate > 0)
                sp_control.port.BaudRate = config.baudrate;
            param.login = config.login ?? string.Empty;
            param.password = config.password ?? string.Empty;

            sp_control.port.ErrorReceived += ErrorReceived;
            // When no port is saved, the flag starts as true. Choosing a port in the menu clears
            // it in `serialPortItem_Click`.
            sp_control.isManualDisconnected = string.IsNullOrEmpty(config.port_name);
            // Поток обмена пишет в окна через Invoke, поэтому он стартует, когда окна созданы.
            sp_control.tx_thread = new Thread(serialPortExecute) { IsBackground = true };
            // Shown is raised the first time the form is displayed, so the exchange thread is
            // started once and only after the window handles exist.
            Shown += (sender, e) => sp_control.tx_thread.Start();

            // Starts the periodic status refresh, the background authorization worker and a quiet
            // update check, which shows no progress window.
            timer1.Start();
            backgroundAuthorization.RunWorkerAsync();
            CheckUpdate(false);
        }

        /// <summary>
        /// Reopens the port from a clean state. It closes the port if it is already open, then
        /// discards both buffers and zeroes the receive counters, so that no half-received frame
        /// from before survives. It also sets `txCmd` back to 0, restarting the command sequence.
        /// </summary>
        private void Connect()
        {
            try
            {
                if (sp_control.port.IsOpen)
                    sp_control.port.Close();
                sp_control.port.Open();
                sp_control.port.DiscardInBuffer();
                sp_control.port.DiscardOutBuffer();
                sp_control._bytes = 0;
                sp_control.rxPosition = 0;
                sp_control.receivedData = false;
                sp_control.txCmd = 0;
                sp_control.connectTime = DateTime.Now;
                // Logging goes through `textBox1.Invoke`, which runs the delegate on the UI thread
                // whichever thread calls `Connect`.
                textBox1.Invoke(new MethodInvoker(delegate
                {
                    AddToLog(device.stage, "Подключение", "- >>", $"{sp_control.port.PortName}, {sp_control.port.BaudRate} бод");
                }));
                connectDevicePlaySound();
            }
            catch (Exception ex)
            {
                // `connectTime` is stamped on failure as well, so it always holds the time of the
                // last attempt. Open errors such as a busy or missing port end up only in the log.
                sp_control.connectTime = DateTime.Now;
                AddExceptionToLog("Подключение к порту " + sp_control.port.PortName, ex.Message);
            }
        }

        /// <summary>
        /// Closes the port, ignoring close errors beyond logging. It then stamps both times and
        /// wipes the live data of every module, so the window stops showing the previous device.
        /// Only the serial number of `device_copy` is reset here; the other copies keep their
        /// values.
        /// </summary>
        private void Disconnect()
        {
            try
            {
                if (sp_control.port.IsOpen)
                    sp_control.port.Close();
            }
            catch (Exception ex)
            {
                AddExceptionToLog("Отключение от порта", ex.Message);
            }
            sp_control.disConnectTime = sp_control.connectTime = DateTime.Now;
            connection = false;

            device.Clear();
            modem.Clear();
            net.Clear();
            server.Clear();
            lorawan.Clear();
            leakageSensor.Clear();
            gnss.Clear();
            hdc.Clear();
            navigationSealMainBoard.Clear();
            device_copy.serial_number = 0;

            textBox1.Invoke(new MethodInvoker(delegate
            {
                this.Text = "Конфигуратор «Квант»";
                AddToLog(device.stage, "Отключение", "- >>", sp_control.port.PortName);
            }));
            // Called after the UI-thread block above, so the elements are re-enabled once the
            // title and log are updated.
            displayEnableElements();
            disconnectDevicePlaySound();
        }

        /// <summary>
        /// Проверка обновлений: ask = true — по команде пользователя, с вопросом об установке,
        /// false — в фоне, с уведомлением fMessageTip.
        /// </summary>
        private void CheckUpdate(bool ask)
        {
            // `RunWorkerAsync` throws `InvalidOperationException` on a busy worker. A second
            // request while a check runs is therefore silently dropped.
            if (backgroundCheckUpdate.IsBusy)
                return;
            // This mode flag is shared with the worker's handlers, so it must be set before
            // `RunWorkerAsync`.
            askToUpdateApp = ask;
            // `CreateDirectory` does nothing when the folder already exists.
            Directory.CreateDirectory(updPathName);
            if (ask)
            {
                ShowProgress("Проверка обновлений");
            }
            // Update checking, downloading and programming all share this one stopwatch. Starting
            // any of them restarts the timing of the others.
            timer.Reset();
            timer.Start();
            backgroundCheckUpdate.RunWorkerAsync();
        }

        /// <summary>
        /// Показывает окно выполнения фоновой работы с этим заголовком.
        /// </summary>
        private void ShowProgress(string caption)
        {
            // Used by every background job: the caption goes to both the window title and its
            // label, and the text is reset to a neutral placeholder. Positioning happens after
            // `Show`, relative to the main form's current location and size.
            fProgressBar.Text = caption;
            fProgressBar.labelCaption.Text = caption;
            fProgressBar.labelText.Text = "Подготовка...";
            fProgressBar.Show(this);
            fProgressBar.SetPosition(this.Location, this.Size);
        }

        /// <summary>
        /// Started from the link in the update notification. It is ignored while a download is
        /// already running, and the notification is hidden before the progress window appears.
        /// </summary>
        private void onUpdating(object sender, EventArgs e)
        {
            if (backgroundDownload.IsBusy)
                return;
            fMessageTip.Hide();
            ShowProgress("Скачивание обновлений");
            Directory.CreateDirectory(updPathName);
            AddToLog(device.stage, "Info", "Скачивание обновлений", "Версия ПО " + updAppJsonInfo.version);
            timer.Reset();
            timer.Start();
            backgroundDownload.RunWorkerAsync();
        }

        /// <summary>
        /// Запрашивает параметры у устройства: цикл опроса начинается заново с команды 0.
        /// </summary>
        private void onReadSettings(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Команда", "- >>", "Чтение параметров");
            sp_control.txCmd = 0;
        }

        /// <summary>
        /// Заполняет окно параметров значениями, полученными от устройства.
        /// </summary>
        private void displaySettings()
        {
            try
            {
                // `NumericUpDown.Value` throws `ArgumentOutOfRangeException` for a value outside
                // `Minimum`..`Maximum`, and `SelectedIndex` throws for an index outside the list.
                // The catch then logs the error, and every field after the failing one keeps its
                // old contents.
                fSettings.DeviceSerialNumber.Value = (decimal)device.serial_number;
                fSettings.period = device.period;
                fSettings.time_zone = (sbyte)device.time_zone;
                fSettings.DeviceHostName.Text = server.address_name;
                fSettings.DeviceAPN.Text = net.apn;
                fSettings.DevicePriDNS.Text = net.primary_dns;
                fSettings.DeviceSecDNS.Text = net.secondary_dns;
                fSettings.PSM.SelectedIndex = net.psm;
                fSettings.NetworkMode.SelectedIndex = (int)net.mode;
                fSettings.TAU.Value = (decimal)net.psm_tau;
                fSettings.ActiveTime.Value = (decimal)net.psm_active;
                fSettings.maxActiveTime.Value = (decimal)device.max_active_time;
                fSettings.maxRegTime.Value = (decimal)device.max_reg_time;
                fSettings.minBatteryLevel.Value = (decimal)device.battery_level;
                fSettings.LeakageLevel.Value = (decimal)leakageSensor.leakage_level;
                fSettings.periodReadSensor.Value = (decimal)device.period_read_sensor;
                fSettings.MotionSensorCalibrationX.Value = (decimal)device.motion_sensor_calibration[0];
                fSettings.MotionSensorCalibrationY.Value = (decimal)device.motion_sensor_calibration[1];
                fSettings.MotionSensorCalibrationZ.Value = (decimal)device.motion_sensor_calibration[2];
                fSettings.ListenMode.SelectedIndex = navigationSealMainBoard.mode;
            }
            catch (Exception ex)
            {
                AddExceptionToLog("Параметры устройства", ex.Message);
            }
        }

        /// <summary>
        /// Периоды выхода на связь в минутах, по пунктам списка окна параметров.
        /// </summary>
        private static readonly ushort[] settingsPeriods = { 1, 2, 3, 4, 5, 10, 15, 30, 60, 120, 180, 240, 300, 360, 420, 480, 540, 600, 660, 720, 1440 };

        /// <summary>
        /// Переносит параметры из окна параметров в настройки модели (файл model_*.ini). Окно к этому
        /// времени заполнено параметрами устройства или теми, что пользователь записывает.
        /// </summary>
        private void ApplySettingsToConfigFile(User.Config.Device model)
        {
            // Decimal-to-integer casts truncate, and they throw `OverflowException` when the value
            // does not fit the target type. An example is 300 cast to byte, so the window's limits
            // must stay within each field's range.
            model.serial_number = (ulong)fSettings.DeviceSerialNumber.Value;
            // An index of -1 (nothing selected) leaves the model's previous value. Index 5 gives
            // 10 minutes, and the last index, 20, gives 1440 minutes.
            if (fSettings.DevicePeriod_m.SelectedIndex >= 0)
                model.period = settingsPeriods[fSettings.DevicePeriod_m.SelectedIndex];
            // The list index maps to an offset counted down from +12: index 0 gives +12, index 9
            // gives +3, and index 12 gives 0.
            if (fSettings.DeviceTimeZone.SelectedIndex >= 0)
                model.time_zone = (sbyte)(12 - fSettings.DeviceTimeZone.SelectedIndex);
            model.apn = fSettings.DeviceAPN.Text;
            model.pri_dns = fSettings.DevicePriDNS.Text;
            model.sec_dns = fSettings.DeviceSecDNS.Text;
            model.host_name = fSettings.DeviceHostName.Text;
            // `Math.Max` turns "nothing selected" (-1) into 0 before the byte cast, which would
            // otherwise wrap to 255.
            model.psm = (byte)Math.Max(fSettings.PSM.SelectedIndex, 0);
            model.tau = (byte)fSettings.TAU.Value;
            model.active_time = (byte)fSettings.ActiveTime.Value;
            model.battery_level = (byte)fSettings.minBatteryLevel.Value;
            model.network_mode = (byte)Math.Max(fSettings.NetworkMode.SelectedIndex, 0);
            model.listen_mode = (byte)Math.Max(fSettings.ListenMode.SelectedIndex, 0);
            model.max_active_time = (ushort)fSettings.maxActiveTime.Value;
            model.max_reg_time = (ushort)fSettings.maxRegTime.Value;
            model.period_read_sensor = (ushort)fSettings.periodReadSensor.Value;
            model.leakage = (ushort)fSettings.LeakageLevel.Value;
            model.motion_sensor_calibration[0] = (short)fSettings.MotionSensorCalibrationX.Value;
            model.motion_sensor_calibration[1] = (short)fSettings.MotionSensorCalibrationY.Value;
            model.motion_sensor_calibration[2] = (short)fSettings.MotionSensorCalibrationZ.Value;
        }

        /// <summary>
        /// «Применить» окна параметров: параметры окна уходят в устройство командой 0xA0 и
        /// сохраняются в настройках модели.
        /// </summary>
        private void onApplySettings(object sender, EventArgs e)
        {
            // The window is copied into the model settings for this device type first, and `param`
            // is then filled from the model. That way the device and the saved settings receive
            // the same values. `txCmd` is set last, only after `param` holds every value.
            var model = config.Model(device.type);
            ApplySettingsToConfigFile(model);
            param.serial_number = model.serial_number;
            param.period = model.period;
            param.time_zone = model.time_zone;
            param.apn = model.apn;
            param.pri_dns = model.pri_dns;
            param.sec_dns = model.sec_dns;
            param.hostname = model.host_name;
            param.psm = model.psm;
            param.psm_tau = model.tau;
            param.psm_active_time = model.active_time;
            param.battery_level = model.battery_level;
            param.network_mode = model.network_mode;
            param.listen_mode = model.listen_mode;
            param.max_active_time = model.max_active_time;
            param.max_reg_time = model.max_reg_time;
            param.period_read_sensor = model.period_read_sensor;
            param.leakage_level = model.leakage;
            // The length comes from `param`'s array, so the model's calibration array must be at
            // least that long.
            Array.Copy(model.motion_sensor_calibration, param.motion_sensor_calibration, param.motion_sensor_calibration.Length);
            config.SaveModel(device.type);
            AddToLog(device.stage, "Команда", "- >>", "Запись параметров");
            sp_control.txCmd = 0xA0;
        }

        /// <summary>
        /// «По умолчанию»: в устройство записываются параметры, сохранённые для его модели.
        /// </summary>
        private void onDefaultSettings(object sender, EventArgs e)
        {
            // Loads the model's saved values into the window, and `onApplySettings` then reads
            // them back from the window. Serial number, listen mode and motion calibration are not
            // loaded here, so whatever the window currently shows for them is what gets written.
            var model = config.Model(device.type);
            fSettings.period = model.period;
            fSettings.time_zone = model.time_zone;
            fSettings.DeviceAPN.Text = model.apn;
            fSettings.DevicePriDNS.Text = model.pri_dns;
            fSettings.DeviceSecDNS.Text = model.sec_dns;
            fSettings.DeviceHostName.Text = model.host_name;
            fSettings.PSM.SelectedIndex = model.psm;
            fSettings.TAU.Value = model.tau;
            fSettings.ActiveTime.Value = model.active_time;
            fSettings.minBatteryLevel.Value = model.battery_level;
            fSettings.NetworkMode.SelectedIndex = model.network_mode;
            fSettings.maxActiveTime.Value = model.max_active_time;
            fSettings.maxRegTime.Value = model.max_reg_time;
            fSettings.periodReadSensor.Value = model.period_read_sensor;
            fSettings.LeakageLevel.Value = model.leakage;
            onApplySettings(sender, e);
        }

        private void onApplyApn(object sender, EventArgs e)
        {
            // Builds the APN field as three quoted parts separated by commas. For example, APN
            // internet, login u and password p give "internet","u","p", with the quotes included.
            fSettings.DeviceAPN.Text = $"\"{fApn.Apn.Text}\",\"{fApn.Login.Text}\",\"{fApn.Password.Text}\"";
            onApplySettings(sender, e);
        }

        private void onApplyServer(object sender, EventArgs e)
        {
            // The host is quoted and the port is left bare. For example, host h and port 5000 give
            // "h",5000.
            fSettings.DeviceHostName.Text = $"\"{fServer.HostName.Text}\",{fServer.Port.Text}";
            onApplySettings(sender, e);
        }

        /// <summary>
        /// «Отмена» окна выполнения: останавливается та фоновая работа, что идёт.
        /// </summary>
        private void onCancelProgress()
        {
            // The token stops any task-based work, and `CancelAsync` only sets
            // `CancellationPending` on each busy worker. A worker stops only if its own work
            // checks that flag, and `CancelAsync` throws unless `WorkerSupportsCancellation` is
            // enabled.
            cancelTokenSource?.Cancel();
            foreach (var worker in new[] { backgroundFirmwareUpload, backgroundFirmwareDownload, backgroundDownload, backgroundCheckUpdate })
                if (worker.IsBusy)
                    worker.CancelAsync();
        }

        /// <summary>
        /// Программирование устройства файлом upload.full_filename через загрузчик.
        /// </summary>
        private void Programming()
        {
            // A second request while programming is in progress is ignored. The bar is reset
            // before the window appears, so it does not show the previous run's position.
            if (backgroundFirmwareUpload.IsBusy)
                return;
            AddToLog(device.stage, "Программирование устройства", "- >>", "Файл: " + upload.full_filename);
            fProgressBar.progressBar1.Value = 0;
            ShowProgress("Программирование устройства");
            timer.Reset();
            timer.Start();
            backgroundFirmwareUpload.RunWorkerAsync();
        }

        private void OpenBrowser(string url)
        {
            try
            {
                try
                {
                    // With `UseShellExecute` enabled, the OS opens the address with its default
                    // handler. If no handler is found, `Win32Exception` is raised and the code
                    // falls back to `xdg-open`. Any other failure, including the fallback failing,
                    // is only logged.
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // Mono на Linux не находит обработчик адреса сам
                    Process.Start("xdg-open", url);
                }
            }
            catch (Exception ex)
            {
                AddExceptionToLog("Открытие страницы " + url, ex.Message);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A WinForms timer raises Tick on the UI thread, so controls are set directly here.
            // The device counts as connected only when the port is open and a nonzero serial
            // number has been received, so an open but silent port shows "not connected".
            connection = sp_control.port.IsOpen && device.serial_number > 0;

            toolStripStatusLabel1.Text = sp_control.port.IsOpen ? $"{sp_control.port.PortName}, {sp_control.port.BaudRate} бод" : "Порт закрыт";
            toolStripStatusLabelDeviceConnect.Text = connection ? $"Подключено: {device.description}" : "Устройство не подключено";
            toolStripStatusLabelDeviceConnect.ForeColor = connection ? Color.Green : Color.Red;
            toolStripStatusLabelDebug.Text = log.isDebug ? "DEBUG" : string.Empty;

            debugToolStripMenuItem.Visible = log.isDebug;
            gb_Service_Info.Visible = log.isDebug;

            // Visibility is copied from the device's flags on every tick. After the device type
            // changes, the layout follows within one timer interval.
            gb_WaterCounter_Info.Visible = device.infoWaterCounter;
            gb_NavigationSeal_Info.Visible = device.infoNavigationSeal;
            gb_Elmerex_Info.Visible = device.infoElmerex;
            gb_ElmerexStandard_Info.Visible = device.infoElmerexStandard;
            gb_Emergency_Info.Visible = device.infoEmergency;
            gb_LoraWan_Info.Visible = device.infoLoRaWAN;
            gb_Lora_Info.Visible = device.infoLoRa;
            gb_Server_Info.Visible = device.infoServer;
            gb_SIM_Info.Visible = device.infoSIM;
            gb_Network_Info.Visible = device.infoNetwork;
            panel_Network_Info_part1.Visible = device.infoNetworkPart1;
            panel_Network_Info_part2.Visible = device.infoNetworkPart2;
            gb_Modem_Info.Visible = device.infoModem;
            gb_Tuya_Info.Visible = device.infoTuya;
            gb_WSR_Info.Visible = device.infoWSR;
            gb_GNSS_Info.Visible = device.infoGNSS;
            gb_HDC_Info.Visible = device.infoHDC;
            gb_Issues.Visible = device.infoIssues;
            gb_NavigationMainBoard.Visible = device.infoNavigationMainBoard;
            gb_WiFi_Info.Visible = device.infoWiFi;
            panel_left.Visible = device.visiblePanelLeft;
            panel_middle.Visible = device.visiblePanelMiddle;
            panel_right.Visible = device.visiblePanelRight;

            CommandMenuToolStripSeparator1.Visible = device.visibleSeparator1;
            CommandMenuToolStripSeparator2.Visible = device.visibleSeparator2;
            синхронизацияВремениToolStripMenuItem.Visible = device.visibleMenuSyncTime;
            сбросДоЗаводскихНастроекToolStripMenuItem1.Visible = device.visibleMenuHardReset;
            внеочереднойСеансСвязиToolStripMenuItem.Visible = device.visibleMenuCalling;
            модемToolStripMenuItem.Visible = device.visibleMenuModem;
            параметрыДатчиковToolStripMenuItem.Visible = device.visibleMenuSensorParams;
            wiFiToolStripMenuItem.Visible = device.visibleMenuWiFiParams;
            elmerexToolStripMenuItem.Visible = device.visibleMenuElmerexParams;
            standardNBIoTToolStripMenuItem.Visible = device.visibleMenuElmerexStandartParams;
            waterCounterToolStripMenuItem.Visible = device.visibleMenuWaterCounterParams;
            rBGUToolStripMenuItem.Visible = device.visibleMenuRBGUParams;
            навигационнаяПломбаToolStripMenuItem.Visible = device.visibleMenuNavigationParams;
            термогигрометрыКвантToolStripMenuItem.Visible = device.visibleMenuLoraBaseStationParams;

            // This re-derives the menu state on every tick. A disable from
            // `displayDisableElements` holds only while `isDenied` is also true.
            командыToolStripMenuItem.Enabled = !fAutorization.isDenied;
        }

        /// <summary>
        /// Устройство отказало в доступе (ответ 0xBE): команды устройства недоступны до следующего
        /// принятого ответа.
        /// </summary>
        private void displayDisableElements()
        {
            // Invoke blocks the calling thread until the UI thread has run the delegate.
            Invoke(new MethodInvoker(delegate
            {
                командыToolStripMenuItem.Enabled = false;
            }));
        }

        /// <summary>
        /// Stops the timer first so that no tick reads state that is being torn down. It then
        /// clears `isExecuting` and waits at most one second for the exchange thread. The join is
        /// skipped when closing runs on that thread itself, which would otherwise wait on itself.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            sp_control.isExecuting = false;
            if (sp_control.tx_thread != null && sp_control.tx_thread.IsAlive && Thread.CurrentThread != sp_control.tx_thread)
                sp_control.tx_thread.Join(1000);
            try
            {
                // Close errors are swallowed, since the window is going away either way.
                if (sp_control.port.IsOpen)
                    sp_control.port.Close();
            }
            catch (Exception) { }
            cancelTokenSource?.Cancel();
        }

        /// <summary>
        /// Like the other command items, this only logs and requests a code; the exchange itself
        /// happens elsewhere.
        /// </summary>
        private void DeviceCall_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Команда", "- >>", "Внеочередной сеанс связи");
            sp_control.txCmd = 0xA2;
        }

        private void SyncTime_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Команда", "- >>", "Синхронизация времени");
            sp_control.txCmd = 0xA1;
        }

        /// <summary>
        /// Checks only the clicked item. The typed foreach throws `InvalidCastException` if the
        /// drop-down holds anything that is not a `ToolStripMenuItem`. The choice is saved to
        /// config.ini before connecting, so it persists even if opening the port then fails.
        /// </summary>
        private void serialPortItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem i in portToolStripMenuItem.DropDownItems)
                i.Checked = i == item;
            if (sp_control.port.IsOpen)
                Disconnect();
            sp_control.port.PortName = item.Text;
            config.port_name = item.Text;
            config.baudrate = sp_control.port.BaudRate;
            config.SaveFile(Directory.GetCurrentDirectory() + "\\config.ini");
            sp_control.isManualDisconnected = false;
            Connect();
        }

        /// <summary>
        /// The port is reopened only if it was open before the change. `int.Parse` throws
        /// `FormatException` for item text that is not a number.
        /// </summary>
        private void serialPortBaudRateItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem i in baudRateToolStripMenuItem.DropDownItems)
                i.Checked = i == item;
            bool reconnect = sp_control.port.IsOpen;
            if (reconnect)
                Disconnect();
            sp_control.port.BaudRate = int.Parse(item.Text);
            config.port_name = sp_control.port.PortName;
            config.baudrate = sp_control.port.BaudRate;
            config.SaveFile(Directory.GetCurrentDirectory() + "\\config.ini");
            if (reconnect)
                Connect();
        }

        /// <summary>
        /// Opens the window only once at a time and prefills it with the credentials currently in
        /// use.
        /// </summary>
        private void авторизацияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!fAutorization.Visible)
            {
                fAutorization.Login.Text = param.login;
                fAutorization.Password.Text = param.password;
                fAutorization.Show(this);
                fAutorization.SetPosition(this.Location, this.Size);
            }
        }

        /// <summary>
        /// Credentials are copied into `param` and config.ini before 0xF0 is requested, so they
        /// take effect for the command and persist across restarts.
        /// </summary>
        private void onAutorization(object sender, EventArgs e)
        {
            param.login = fAutorization.Login.Text;
            param.password = fAutorization.Password.Text;
            config.login = param.login;
            config.password = param.password;
            config.SaveFile(Directory.GetCurrentDirectory() + "\\config.ini");
            AddToLog(device.stage, "Команда", "- >>", "Авторизация: " + param.login);
            sp_control.txCmd = 0xF0;
        }

        private void активацияСпящегоРежимаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The confirmation is owned by the login window, not by this form.
            if (MessageBox.Show(fAutorization, "Отключить модем?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                AddToLog(device.stage, "Команда", "- >>", "Отключение модема");
                sp_control.txCmd = 0xA3;
            }
        }

        private void перезагрузитьМодемToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(fAutorization, "Перезагрузить модем?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                AddToLog(device.stage, "Команда", "- >>", "Перезагрузка модема");
                sp_control.txCmd = 0xA5;
            }
        }

        /// <summary>
        /// Cancelling the dialog changes nothing. On OK, the file becomes both
        /// `upload.full_filename`, which `Programming` uses, and the saved firmware of the current
        /// device type's model.
        /// </summary>
        private void открытьToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Firmware files (*.fw)|*.fw";
            openFileDialog.InitialDirectory = Path.GetFullPath(string.IsNullOrEmpty(fwPathName) ? "." : fwPathName);
            openFileDialog.FileName = string.Empty;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                upload.full_filename = openFileDialog.FileName;
                AddToLog(device.stage, "Выбор файла прошивки", "<< -", "Файл: " + upload.full_filename);
                config.Model(device.type).firmware = upload.full_filename;
                config.SaveModel(device.type);
                config.SaveFile(Directory.GetCurrentDirectory() + "\\config.ini");
            }
        }
    }
}
