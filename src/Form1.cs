/*
 * Partial main form that holds the connection, update and device-state fields and the designer
 * control fields, and adds a few shared helpers. GetConnectedCOMPorts lists COM ports through a
 * WMI query, falling back to SerialPort.GetPortNames. AddToLog forwards entries to the log with
 * the current productID and textBox1 as the target. AddExceptionToLog marshals onto the UI thread
 * and drops an error identical to the previous one. GetCRC16 computes the CRC-16/MODBUS checksum
 * over an inclusive byte range, and ToHex renders an end-exclusive range as uppercase hex, so the
 * two take their end argument differently.
 */
using System.ComponentModel;
using System.IO.Ports;
using System.Management;
using System.Linq;
using ConfigurationTool.User;
using System.Runtime.CompilerServices;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Filled once, when the form object is constructed; it is a snapshot and does not follow
        /// ports that appear or disappear later.
        /// </summary>
        private string[] sp_portNames = SerialPort.GetPortNames();
        private bool askToUpdateApp = false;
        /// <summary>
        /// Starts at the default DateTime value until something assigns it.
        /// </summary>
        private DateTime lastUpdateApp;
        public ulong newDeviceCounter;
        /// <summary>
        /// Public and starts false, so code outside the form can read or change the connection flag
        /// directly.
        /// </summary>
        public bool connection = false;
        /// <summary>
        /// Passed as the first argument of every log.Add call made through AddToLog; it stays 0
        /// until assigned.
        /// </summary>
        private ulong productID = 0;
        /// <summary>
        /// Both position fields start at 0.
        /// </summary>
        private int _keyInfoPos = 0;
        private int _keyDebugPos = 0;
        public string softwareName;
        public string softwareVersion;
        public string softwareDate;
        /// <summary>
        /// Starts false, so access is off until it is granted elsewhere.
        /// </summary>
        public bool applicationAccess = false;
        /// <summary>
        /// These four strings have no initializer and stay null until assigned, so any code that
        /// uses them must run after they are set.
        /// </summary>
        private string updHostName;
        private string updPathName;
        private string fwPathName;
        private string appToken;

        /// <summary>
        /// Designer container for components that are not controls, such as the timer and the
        /// background workers.
        /// </summary>
        private IContainer components;
        private Panel panel_fill;
        private TabControl tabControl1;
        private TabPage tabPageMonitor;
        private StatusStrip statusStrip1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem выходToolStripMenuItem;
        private Panel panel_middle;
        /// <summary>
        /// Fully qualified to pick the Windows Forms timer over System.Threading.Timer and
        /// System.Timers.Timer; its Tick event is raised on the UI thread, so handlers can touch
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Panel panel_left;
        private GroupBox gb_Device_Info;
        private Label DeviceVoltage;
        private Label label45;
        private Label DeviceTime;
        private Label DeviceRevision;
        private Label DeviceSN;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label DeviceSleepTime;
        private Label label24;
        private Label DeviceMessageCounter;
        private Label label22;
        private Label DeviceLevelBattery;
        private Label label20;
        private Label DeviceTemperature;
        private Label label18;
        private Label DevicePeriod;
        private Label label19;
        private Label DeviceActiveTime;
        private Label label21;
        private Label DeviceRegTime;
        private Label label23;
        private ToolStripMenuItem устройствоToolStripMenuItem;
        private ToolStripMenuItem подключитьToolStripMenuItem;
        private ToolStripMenuItem отключитьToolStripMenuItem;
        private Label DeviceConnectTime;
        private Label label35;
        private ToolStripMenuItem командыToolStripMenuItem;
        private ToolStripMenuItem синхронизацияВремениToolStripMenuItem;
        private ToolStripMenuItem внеочереднойСеансСвязиToolStripMenuItem;
        private Label DeviceStatus;
        private Label label38;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Panel panel_right;
        private Label DeviceQueue;
        private Label label43;
        private ToolStripMenuItem открытьToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem авторизацияToolStripMenuItem;
        private GroupBox gb_Network_Info;
        private ToolStripMenuItem настройкиToolStripMenuItem;
        private ToolStripMenuItem portToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem параметрыToolStripMenuItem;
        private GroupBox gb_SIM_Info;
        private Label SIMState;
        private Label label37;
        private Label SIMIMSI;
        private Label label17;
        private Label SIMICCID;
        private Label label6;
        private GroupBox gb_Modem_Info;
        private Label ModemStatus;
        private Label label16;
        private Label ModemIMEI;
        private Label ModemVersion;
        private Label ModemModel;
        private Label label3;
        private Label label2;
        private Label label1;
        private GroupBox gb_Emergency_Info;
        private Label SensorCaseOpened;
        private Label label46;
        private Label SensorLowLevelBat;
        private Label label55;
        private Label SensorLeakage;
        private Label label57;
        private ToolStripMenuItem очиститьОчередьToolStripMenuItem;
        private ToolStripMenuItem сохранитьToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel_split;
        private Panel panel4;
        private Panel panel_top;
        private Label SensorLeakageABS;
        private Label label9;
        private ToolStripMenuItem baudRateToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelDebug;
        private Splitter splitter1;
        private TabControl tabControl2;
        private TabPage tabPageConsole;
        private ToolStripSeparator CommandMenuToolStripSeparator1;
        private ToolStripMenuItem elmerexToolStripMenuItem;
        private ToolStripMenuItem состояниеПриводаToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem открытьКранToolStripMenuItem;
        private ToolStripMenuItem закрытьКранToolStripMenuItem;
        private ToolStripMenuItem разрешитьОткрываниеКранаToolStripMenuItem;
        private ToolStripMenuItem запретитьОткрываниеКранаToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem инфоОВыходеНаСвязьWSRToolStripMenuItem;
        private ToolStripMenuItem инфоОRSSIWSRToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        /// <summary>
        /// Log output box: AddToLog passes it to log.Add, and AddExceptionToLog marshals onto its
        /// thread through Invoke before logging.
        /// </summary>
        private TextBox textBox1;
        private GroupBox gb_Server_Info;
        private Label label5;
        private Label label27;
        private Label ServerStatus;
        private Label ServerAddressPort;
        private ToolStripStatusLabel toolStripStatusLabelDeviceConnect;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripMenuItem модемToolStripMenuItem;
        private GroupBox gb_WaterCounter_Info;
        private Label label33;
        private Label WaterCounterk1;
        private Label label39;
        private Label WaterCounterVelocity;
        private Label label48;
        private Label WaterCounterConsumption;
        private Label label59;
        private Label WaterCounterk3;
        private Label label56;
        private Label WaterCounterk2;
        private Label label36;
        private Label WaterCounterAlarmReverse;
        private Label label53;
        private Label WaterCounterAlarmMagnit;
        private Label label60;
        private Label WaterCounterAlarmCase;
        private Label WaterCounterStatus;
        private Label label63;
        private ToolStripMenuItem waterCounterToolStripMenuItem;
        private ToolStripMenuItem сбросКоэффициентовToolStripMenuItem;
        private ToolStripMenuItem сбросПоказанийToolStripMenuItem;
        private ToolStripMenuItem сбросТревогToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem полнаяОчисткаПамятиToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem21;
        private ToolStripMenuItem записьКоэффициентовToolStripMenuItem;
        private ToolStripMenuItem записьСерийногоНомераToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem22;
        private ToolStripMenuItem переводВМетрологическийРежимToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem23;
        private ToolStripMenuItem технологическийРежимToolStripMenuItem;
        private ToolStripMenuItem включитьToolStripMenuItem;
        private ToolStripMenuItem отключитьToolStripMenuItem1;
        private ToolStripMenuItem синхронизацияВремениToolStripMenuItem1;
        private GroupBox gb_Service_Info;
        private Label DeviceRNG;
        private Label label15;
        private Label DeviceStage;
        private Label label52;
        private Label DeviceUpdCounter;
        private Label label14;
        private Label modemSimState;
        private Label label62;
        private ToolStripMenuItem rBGUToolStripMenuItem;
        private ToolStripMenuItem записьДатыВыпускаСчётчикаToolStripMenuItem;
        private Label label47;
        private Label ServerSpeed;
        private ToolStripMenuItem standardNBIoTToolStripMenuItem;
        private ToolStripMenuItem запросОбщихДанныхToolStripMenuItem;
        private ToolStripMenuItem запросДанныхСостоянияРадиодатчиковToolStripMenuItem;
        private ToolStripMenuItem запросУровняСигналаДатчиковToolStripMenuItem;
        private ToolStripMenuItem открытьКранToolStripMenuItem1;
        private ToolStripMenuItem закрытьКранToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem24;
        private ToolStripSeparator toolStripMenuItem28;
        private ToolStripMenuItem сбросДоЗаводскихНастроекToolStripMenuItem;
        private ToolStripMenuItem записьОбъёмаСчётчикаToolStripMenuItem;
        /// <summary>
        /// BackgroundWorker runs DoWork off the UI thread, so code reached from DoWork must marshal
        /// any control access, as AddExceptionToLog does.
        /// </summary>
        private BackgroundWorker backgroundDownload;
        private BackgroundWorker backgroundCheckUpdate;
        private BackgroundWorker backgroundFirmwareUpload;
        private ToolStripMenuItem справкаToolStripMenuItem;
        private ToolStripMenuItem техническаяПоддержкаToolStripMenuItem;
        private ToolStripMenuItem проверкаОбновленийToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem29;
        private ToolStripMenuItem оПрограммеToolStripMenuItem1;
        private ToolStripMenuItem скоростьToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem32;
        private ToolStripMenuItem toolStripMenuItem33;
        private ToolStripMenuItem toolStripMenuItem34;
        private ToolStripMenuItem toolStripMenuItem35;
        private ToolStripMenuItem toolStripMenuItem36;
        private ToolStripMenuItem toolStripMenuItem37;
        private ToolStripMenuItem toolStripMenuItem38;
        private ToolStripMenuItem toolStripMenuItem39;
        private ToolStripMenuItem toolStripMenuItem40;
        private ToolStripMenuItem toolStripMenuItem41;
        private ToolStripMenuItem отключитьМодемToolStripMenuItem;
        private ToolStripMenuItem перезагрузитьToolStripMenuItem1;
        private ToolStripMenuItem программированиеToolStripMenuItem;
        private ToolStripMenuItem перезагрузкаToolStripMenuItem;
        private ToolStripSeparator CommandMenuToolStripSeparator2;
        private BackgroundWorker backgroundFirmwareDownload;
        private PictureBox pbFirmwareAttention;
        private ToolStripSeparator toolStripMenuItem11;
        private GroupBox gb_LoraWan_Info;
        private Label label8;
        private Label DeviceMessage;
        private Label label30;
        private Label label32;
        private Label label34;
        private Label label54;
        private Label DeviceDevAdr;
        private Label DeviceAppKey;
        private Label DeviceAppEui;
        private Label DeviceDevEui;
        private GroupBox gb_ElmerexStandard_Info;
        private Label label26;
        private Label ElmerexStandardLowBattery;
        private Label label41;
        private Label ElmerexStandardLeakage;
        private Label label44;
        private Label ElmerexStandardValve;
        private Label label61;
        private Label ElmerexStandardZone2;
        private Label label40;
        private Label ElmerexStandardZone1;
        private Label label42;
        private Label ElmerexStandardWSR;
        private GroupBox gb_Elmerex_Info;
        private Label label31;
        private Label ElmerexLowBattery;
        private Label label29;
        private Label ElmerexRestricted;
        private Label label28;
        private Label ElmerexValve;
        private GroupBox gb_Tuya_Info;
        private Label TuyaStatus;
        private Label label65;
        private Label TuyaPID;
        private Label label69;
        private GroupBox gb_WSR_Info;
        private Panel panel1;
        private TextBox ElmerexStandardWSRDescription;
        private Label label64;
        private Label ElmerexCaseStatus;
        private Label label70;
        private Label ElmerexLeakageWSP;
        private Label label67;
        private Label ElmerexLeakageWSR;
        private Label label72;
        private Label ElmerexLeakage;
        private Label ElmerexWSRTotal;
        private Label label68;
        private Label DeviceCap;
        private Label label25;
        private Label modemNoAnswer;
        private Label label58;
        private Label label73;
        private Label WaterCounterPipeBreak;
        private Label label66;
        private Label WaterCounterLeakage;
        private ToolStripMenuItem записьПараметровСчётчикаToolStripMenuItem;
        private GroupBox gb_NavigationSeal_Info;
        private Label label85;
        private Label NavigationSealLock;
        private Label label87;
        private Label NavigationSealRadio;
        private Label label71;
        private Label NavigationSealCover;
        private Label label75;
        private Label NavigationSealRope;
        private Label NavigationSealCharge;
        private Label label77;
        private Label NavigationSealAcc;
        private ToolStripMenuItem навигационнаяПломбаToolStripMenuItem;
        private ToolStripMenuItem открытьЗамокToolStripMenuItem;
        private ToolStripMenuItem закрытьЗамокToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem12;
        private Label label74;
        private Label NavigationSealNFC;
        private Label label76;
        private ToolStripMenuItem установитьЧувстительностьДатчикаУдараToolStripMenuItem;
        private ToolStripMenuItem gToolStripMenuItem;
        private ToolStripMenuItem gToolStripMenuItem1;
        private ToolStripMenuItem gToolStripMenuItem2;
        private ToolStripMenuItem gToolStripMenuItem3;
        private Label label78;
        private Label NavigationSealMode;
        private ToolStripMenuItem радиоToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem активироватьToolStripMenuItem;
        private ToolStripMenuItem деактивироватьToolStripMenuItem;
        private ToolStripMenuItem отключитьToolStripMenuItem2;
        private ToolStripMenuItem установитьToolStripMenuItem;
        private Label label80;
        private Label label81;
        private Label NavigationSealRSSI;
        private Label NavigationSealConnect;
        private Label label82;
        private Label NavigationSealBaseSerialNumber;
        private ToolStripMenuItem debugToolStripMenuItem;
        private ToolStripMenuItem encryptToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem loadGPSTrackToolStripMenuItem;
        private ToolStripMenuItem googleMapToolStripMenuItem;
        private GroupBox gb_Issues;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label IssueNFC;
        private Label IssueAcc;
        private Label IssueFlash;
        private Label IssueCharge;
        private Label label99;
        private Label IssueGSM;
        private Label label103;
        private Label IssueRF;
        private Label label101;
        private Label IssueGPS;
        private Label label96;
        private Label GNSS_EcoMode;
        private Label label98;
        private Label GNSS_Speed;
        private Label label102;
        private Label label104;
        private Label label105;
        private Label label106;
        private Label label107;
        private Label GNSS_Msl;
        private Label GNSS_Coord;
        private Label GNSS_Sat;
        private Label GNSS_time;
        private Label GNSS_Status;
        private Label label83;
        private Label GNSS_Version;
        private GroupBox gb_HDC_Info;
        private Panel panel2;
        private TextBox HDCDescription;
        private GroupBox gb_GNSS_Info;
        private Label label84;
        private Label label86;
        private Label label88;
        private Label label89;
        private Label label90;
        private Label label95;
        private Label label97;
        private Label label100;
        private Label label108;
        private Label label109;
        private Label label110;
        private Label label111;
        private Label label112;
        private Label label113;
        private Label label114;
        private Label label115;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem копироватьToolStripMenuItem;
        private ToolStripMenuItem чувствительностьТросаToolStripMenuItem;
        private ToolStripMenuItem высокаяToolStripMenuItem;
        private ToolStripMenuItem средняяToolStripMenuItem;
        private ToolStripMenuItem низкаяToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem калибровкаToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem wiFiToolStripMenuItem;
        private GroupBox gb_WiFi_Info;
        private Label wifiStatus;
        private Label label116;
        private Label label117;
        private Label wifiRSSI;
        private Label label119;
        private Label wifiLocalMacAddress;
        private Label label121;
        private Label wifiLocalIpAddress;
        private Label label123;
        private Label wifiMacAddress;
        private Label label125;
        private Label wifiSSID;
        private PictureBox pbWifi;
        private PictureBox pbHostName;
        private GroupBox gb_NavigationMainBoard;
        private Label label124;
        private Label statusSealOffline;
        private Label label127;
        private Label label128;
        private Label label129;
        private Label label130;
        private Label statusCover;
        private Label statusLowBattery;
        private Label statusAgps;
        private Label statusListenMode;
        private ToolStripMenuItem сбросДоЗаводскихНастроекToolStripMenuItem1;
        private Label label79;
        private Label NavigationSealAlarmRope;
        private Label label122;
        private Label NavigationSealAlarmLock;
        private Label label118;
        private Label NavigationSealAlarmCase;
        private ToolStripMenuItem параметрыДатчиковToolStripMenuItem;
        private ToolStripStatusLabel toolStripSerialPortTx;
        private ToolStripStatusLabel toolStripSerialPortRx;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem updateJsonFilesToolStripMenuItem;
        private Label modemErrorCode;
        private Label label135;
        private ToolStripMenuItem открытьЛогToolStripMenuItem;
        private BackgroundWorker backgroundAuthorization;
        private GroupBox gb_Lora_Info;
        private Label Speaker;
        private Label label138;
        private Label sdCard;
        private Label label136;
        private Label loraStatus;
        private Label label126;
        private Panel panel_Network_Info_part1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label NetSNR;
        private Label NetRSSI;
        private Label NetBand;
        private Label NetStatus;
        private Panel panel_Network_Info_part2;
        private PictureBox pbPSMAttention;
        private PictureBox pbApn;
        private Label label7;
        private Label label4;
        private Label NetPSM;
        private Label NetAPN;
        private ToolStripMenuItem термогигрометрыКвантToolStripMenuItem;
        private Label label120;
        private Label NetworkMode;
        private Label eeprom;
        private Label label132;

        /// <summary>
        /// Static, so it needs no form instance. Each entity name is matched against "(COM", and
        /// the port name is cut out of the caption. Example: caption "USB Serial Device (COM5)"
        /// gives beg at the 'C' and end at the ')', so "COM5" is added. Any exception drops the WMI
        /// results and uses SerialPort.GetPortNames instead. The result is de-duplicated and sorted
        /// with the default string comparer, which is lexical, so "COM10" comes before "COM2".
        /// </summary>
        public static string[] GetConnectedCOMPorts()
        {
            // Collects port names across loop passes; the catch block replaces it entirely rather
            // than merging.
            List<string> ports = new List<string>();

            try
            {
                // In WQL, '%' matches any run of characters, so the query returns Plug and Play
                // entities whose Name contains "(COM" anywhere. The searcher, the result
                // collection and each ManagementObject are disposed by the using blocks.
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%(COM%'"))
                using (var collection = searcher.Get())
                foreach (var device in collection)
                using (device)
                {
                    // A null Caption throws a NullReferenceException here, which the catch below
                    // turns into the fallback list.
                    string caption = device["Caption"].ToString();
                    // The WMI filter matched on Name, so Caption is checked again before it is
                    // parsed.
                    if (caption.Contains("(COM"))
                    {
                        // The +1 skips the opening parenthesis so the substring starts at "COM".
                        int beg = caption.IndexOf("(COM") + 1;
                        // Searches for ")" only after beg; if none is found, IndexOf returns -1,
                        // end - beg is negative, Substring throws ArgumentOutOfRangeException, and
                        // the fallback is used.
                        int end = caption.IndexOf(")", beg);
                        string comPort = caption.Substring(beg, end - beg);
                        ports.Add(comPort);
                    }
                }
            }
            catch (Exception)
            {
                // Any ports found before the failure are discarded; only the names from the serial
                // API are kept.
                ports = SerialPort.GetPortNames().ToList();
            }

            // Distinct collapses duplicates when several entities report the same port, and the
            // ordinal position in the array carries no meaning beyond the lexical sort.
            return
                        ports
                        .Distinct()
                        .OrderBy(n => n)
                        .ToArray();
        }

        /// <summary>
        /// The events are declared nullable, so any raise must allow for there being no
        /// subscribers.
        /// </summary>
        public event NotifyHandler? NotifyDeviceState;
        public event NotifyHandler? NotifyModem;
        public event NotifyHandler? NotifyServer;
        public event NotifyHandler? NotifyAttachedDevices;
        public event NotifyHandler? NotifyDeviceData;
        public event NotifyHandler? NotifyAccessPoints;
        public event NotifyHandler? NotifyNewDevice;
        public event NotifyHandler? NotifyApplySettings;
        /// <summary>
        /// Unlike the NotifyHandler events above, this one uses the parameter-carrying delegate
        /// type.
        /// </summary>
        public event NotifyParamHandler? notifyCommandExecuted;
        public event NotifyHandler? notifyEnableElements;
        public event NotifyHandler? notifyDisableElements;

        /// <summary>
        /// The parameter order differs from log.Add: the caller gives code first, while log.Add
        /// receives productID, the text box and type before code, then dir and data.
        /// </summary>
        private void AddToLog(int code, string type, string dir, string data)
        {
            log.Add(productID, this.textBox1, type, code, dir, data);
        }

        /// <summary>
        /// Safe to call from a worker thread because the work is posted to textBox1's thread.
        /// Duplicates are checked against errorMessage only: calling twice in a row with different
        /// info but the same message logs only the first. The current device.stage is used as the
        /// log code.
        /// </summary>
        private void AddExceptionToLog(string info,string errorMessage)
        {
            // Control.Invoke blocks the caller until the delegate has finished on the UI thread,
            // so the check and update of ErrorMessageCopy are not interleaved across calls.
            textBox1.Invoke(new MethodInvoker(delegate
            {
                // Only the last message is remembered, so a sequence A, B, A logs all three
                // entries while A, A logs one.
                if (this.ErrorMessageCopy != errorMessage)
                {
                    // The stored copy is updated before logging, so the next identical message is
                    // suppressed even if this log call fails.
                    this.ErrorMessageCopy = errorMessage;
                    AddToLog(this.device.stage,"Exception","<< -", info+": "+errorMessage);                    
                }
            }));
        }

        /// <summary>
        /// CRC-16/MODBUS: the register starts at 0xFFFF, uses the reflected polynomial 0xA001 and
        /// has no final XOR; the check value for ASCII "123456789" is 0x4B37. Both beg and end are
        /// inclusive, so end must be a valid index, and beg greater than end returns 0xFFFF
        /// unchanged. The result is a plain value; choosing which byte goes first on the wire is
        /// left to the caller.
        /// </summary>
        private ushort GetCRC16(byte[] array, int beg, int end)
        {
            // An int is used for arithmetic, but the value never exceeds 16 bits because it starts
            // at 0xFFFF, is XORed with a byte, is only shifted right, and 0xA001 fits in 16 bits.
            int crc = 0xFFFF;
            for (int beg_pos = beg; beg_pos <= end; beg_pos++)
            {
                // Each byte enters the low eight bits and is then shifted out one bit at a time,
                // least significant bit first. Example: a single byte 0x01 gives 0xFFFE, then
                // eight shift/XOR steps yield 0x807E.
                crc ^= array[beg_pos];
                for (byte bit = 0; bit < 8; bit++)
                    if ((crc & 0x0001) != 0) crc = crc >> 1 ^ 0xA001; else crc >>= 1;
            }

            // The cast is lossless because the upper bits are already zero.
            return (ushort)crc;
        }

        /// <summary>
        /// Here end is exclusive, unlike GetCRC16: ToHex(bytes, 0, 2) formats two bytes. Output is
        /// uppercase with no separators, two characters per byte, and end &lt;= beg returns an
        /// empty string. Example: 0x3C gives the high nibble 3 as '0' + 3 = '3' and the low nibble
        /// 12 as 'A' + 2 = 'C', so "3C".
        /// </summary>
        private string ToHex(byte[] bytes, int beg, int end)
        {
            int char_count = (end - beg);
            if (char_count > 0)
            {
                // Exactly two characters are reserved per byte, so the loop below fills the array
                // with no slack.
                char[] c = new char[char_count * 2];
                byte b;
                int bytes_beg_pos = beg;
                int c_pos = 0;
                while (bytes_beg_pos < end)
                {
                    b = ((byte)(bytes[bytes_beg_pos] >> 4));
                    // Nibbles 0 to 9 map to '0' (0x30) onward, and 10 to 15 map to 'A' (0x41)
                    // onward.
                    c[c_pos] = (char)(b > 9 ? b - 10 + 0x41 : b + 0x30);

                    b = ((byte)(bytes[bytes_beg_pos] & 0xF));
                    // Pre-increment writes the low nibble into the slot after the high nibble; the
                    // c_pos++ below then moves past both, keeping pairs aligned.
                    c[++c_pos] = (char)(b > 9 ? b - 10 + 0x41 : b + 0x30);

                    bytes_beg_pos++;
                    c_pos++;
                }

                return new string(c);
            }
            else return string.Empty;
        }
    }
}
