using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates all controls and suspends layout; Part2 to Part6 must run afterwards.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            panel_fill = new Panel();
            splitter1 = new Splitter();
            panel_top = new Panel();
            tabControl1 = new TabControl();
            tabPageMonitor = new TabPage();
            panel_right = new Panel();
            gb_HDC_Info = new GroupBox();
            panel2 = new Panel();
            HDCDescription = new TextBox();
            contextMenuStrip2 = new ContextMenuStrip(components);
            toolStripMenuItem2 = new ToolStripMenuItem();
            gb_WSR_Info = new GroupBox();
            panel1 = new Panel();
            ElmerexStandardWSRDescription = new TextBox();
            gb_LoraWan_Info = new GroupBox();
            label8 = new Label();
            DeviceMessage = new Label();
            label30 = new Label();
            label32 = new Label();
            label34 = new Label();
            label54 = new Label();
            DeviceDevAdr = new Label();
            DeviceAppKey = new Label();
            DeviceAppEui = new Label();
            DeviceDevEui = new Label();
            gb_WaterCounter_Info = new GroupBox();
            label73 = new Label();
            WaterCounterPipeBreak = new Label();
            label66 = new Label();
            WaterCounterLeakage = new Label();
            WaterCounterStatus = new Label();
            label63 = new Label();
            label36 = new Label();
            WaterCounterAlarmReverse = new Label();
            label53 = new Label();
            WaterCounterAlarmMagnit = new Label();
            label60 = new Label();
            WaterCounterAlarmCase = new Label();
            label59 = new Label();
            WaterCounterk3 = new Label();
            label56 = new Label();
            WaterCounterk2 = new Label();
            label33 = new Label();
            WaterCounterk1 = new Label();
            label39 = new Label();
            WaterCounterVelocity = new Label();
            label48 = new Label();
            WaterCounterConsumption = new Label();
            gb_GNSS_Info = new GroupBox();
            label83 = new Label();
            GNSS_Version = new Label();
            label96 = new Label();
            GNSS_EcoMode = new Label();
            label98 = new Label();
            GNSS_Speed = new Label();
            label102 = new Label();
            label104 = new Label();
            label105 = new Label();
            label106 = new Label();
            label107 = new Label();
            GNSS_Msl = new Label();
            GNSS_Coord = new Label();
            GNSS_Sat = new Label();
            GNSS_time = new Label();
            GNSS_Status = new Label();
            gb_SIM_Info = new GroupBox();
            SIMState = new Label();
            label37 = new Label();
            SIMIMSI = new Label();
            label17 = new Label();
            SIMICCID = new Label();
            contextMenuStrip1 = new ContextMenuStrip(components);
            копироватьToolStripMenuItem = new ToolStripMenuItem();
            label6 = new Label();
            gb_Modem_Info = new GroupBox();
            modemNoAnswer = new Label();
            label58 = new Label();
            ModemStatus = new Label();
            label16 = new Label();
            ModemIMEI = new Label();
            ModemVersion = new Label();
            ModemModel = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            panel_middle = new Panel();
            gb_NavigationMainBoard = new GroupBox();
            label124 = new Label();
            statusSealOffline = new Label();
            label127 = new Label();
            label128 = new Label();
            label129 = new Label();
            label130 = new Label();
            statusCover = new Label();
            statusLowBattery = new Label();
            statusAgps = new Label();
            statusListenMode = new Label();
            gb_Issues = new GroupBox();
            label103 = new Label();
            IssueRF = new Label();
            label101 = new Label();
            IssueGPS = new Label();
            label99 = new Label();
            IssueGSM = new Label();
            label91 = new Label();
            label92 = new Label();
            label93 = new Label();
            label94 = new Label();
            IssueNFC = new Label();
            IssueAcc = new Label();
            IssueFlash = new Label();
            IssueCharge = new Label();
            gb_NavigationSeal_Info = new GroupBox();
            label122 = new Label();
            NavigationSealAlarmLock = new Label();
            label118 = new Label();
            NavigationSealAlarmCase = new Label();
            label79 = new Label();
            NavigationSealAlarmRope = new Label();
            label82 = new Label();
            NavigationSealBaseSerialNumber = new Label();
            label80 = new Label();
            label81 = new Label();
            NavigationSealRSSI = new Label();
            NavigationSealConnect = new Label();
            label78 = new Label();
            NavigationSealMode = new Label();
            label76 = new Label();
            label74 = new Label();
            NavigationSealNFC = new Label();
            NavigationSealCharge = new Label();
            label77 = new Label();
            NavigationSealAcc = new Label();
            label71 = new Label();
            NavigationSealCover = new Label();
            label75 = new Label();
            NavigationSealRope = new Label();
            label85 = new Label();
            NavigationSealLock = new Label();
            label87 = new Label();
            NavigationSealRadio = new Label();
            gb_Elmerex_Info = new GroupBox();
            ElmerexWSRTotal = new Label();
            label68 = new Label();
            label72 = new Label();
            ElmerexLeakage = new Label();
            label70 = new Label();
            ElmerexLeakageWSP = new Label();
            label67 = new Label();
            ElmerexLeakageWSR = new Label();
            label64 = new Label();
            ElmerexCaseStatus = new Label();
            label31 = new Label();
            ElmerexLowBattery = new Label();
            label29 = new Label();
            ElmerexRestricted = new Label();
            label28 = new Label();
            ElmerexValve = new Label();
            gb_ElmerexStandard_Info = new GroupBox();
            ElmerexStandardWSR = new Label();
            label42 = new Label();
            label61 = new Label();
            ElmerexStandardZone2 = new Label();
            label40 = new Label();
            ElmerexStandardZone1 = new Label();
            label26 = new Label();
            ElmerexStandardLowBattery = new Label();
            label41 = new Label();
            ElmerexStandardLeakage = new Label();
            label44 = new Label();
            ElmerexStandardValve = new Label();
            gb_Emergency_Info = new GroupBox();
            label9 = new Label();
            label46 = new Label();
            label55 = new Label();
            label57 = new Label();
            SensorLeakageABS = new Label();
            SensorCaseOpened = new Label();
            SensorLowLevelBat = new Label();
            SensorLeakage = new Label();
            gb_Server_Info = new GroupBox();
            pbHostName = new PictureBox();
            label47 = new Label();
            ServerSpeed = new Label();
            label5 = new Label();
            label27 = new Label();
            ServerStatus = new Label();
            ServerAddressPort = new Label();
            gb_Lora_Info = new GroupBox();
            eeprom = new Label();
            label132 = new Label();
            label126 = new Label();
            Speaker = new Label();
            label138 = new Label();
            sdCard = new Label();
            label136 = new Label();
            loraStatus = new Label();
            gb_WiFi_Info = new GroupBox();
            pbWifi = new PictureBox();
            wifiStatus = new Label();
            label116 = new Label();
            label117 = new Label();
            wifiRSSI = new Label();
            label119 = new Label();
            wifiLocalMacAddress = new Label();
            label121 = new Label();
            wifiLocalIpAddress = new Label();
            label123 = new Label();
            wifiMacAddress = new Label();
            label125 = new Label();
            wifiSSID = new Label();
            gb_Network_Info = new GroupBox();
            panel_Network_Info_part2 = new Panel();
            label120 = new Label();
            NetworkMode = new Label();
            pbPSMAttention = new PictureBox();
            pbApn = new PictureBox();
            label7 = new Label();
            label4 = new Label();
            NetPSM = new Label();
            NetAPN = new Label();
            panel_Network_Info_part1 = new Panel();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            NetSNR = new Label();
            NetRSSI = new Label();
            NetBand = new Label();
            NetStatus = new Label();
            panel_left = new Panel();
            gb_Service_Info = new GroupBox();
            modemErrorCode = new Label();
            label135 = new Label();
            modemSimState = new Label();
            label62 = new Label();
            DeviceRNG = new Label();
            label15 = new Label();
            DeviceStage = new Label();
            label52 = new Label();
            DeviceUpdCounter = new Label();
            label14 = new Label();
            gb_Tuya_Info = new GroupBox();
            TuyaStatus = new Label();
            label65 = new Label();
            TuyaPID = new Label();
            label69 = new Label();
            gb_Device_Info = new GroupBox();
            DeviceCap = new Label();
            label25 = new Label();
            pbFirmwareAttention = new PictureBox();
            label51 = new Label();
            label50 = new Label();
            label49 = new Label();
            label45 = new Label();
            label18 = new Label();
            label20 = new Label();
            label22 = new Label();
            label19 = new Label();
            label24 = new Label();
            label21 = new Label();
            label38 = new Label();
            label23 = new Label();
            label43 = new Label();
            label35 = new Label();
            DeviceQueue = new Label();
            DeviceStatus = new Label();
            DeviceConnectTime = new Label();
            DeviceRegTime = new Label();
            DeviceActiveTime = new Label();
            DevicePeriod = new Label();
            DeviceSleepTime = new Label();
            DeviceMessageCounter = new Label();
            DeviceLevelBattery = new Label();
            DeviceTemperature = new Label();
            DeviceVoltage = new Label();
            DeviceTime = new Label();
            DeviceRevision = new Label();
            DeviceSN = new Label();
            tabControl2 = new TabControl();
            tabPageConsole = new TabPage();
            panel4 = new Panel();
            textBox1 = new TextBox();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabel4 = new ToolStripStatusLabel();
            toolStripStatusLabelDeviceConnect = new ToolStripStatusLabel();
            toolStripSerialPortTx = new ToolStripStatusLabel();
            toolStripSerialPortRx = new ToolStripStatusLabel();
            toolStripStatusLabelDebug = new ToolStripStatusLabel();
            toolStripStatusLabel_split = new ToolStripStatusLabel();
            menuStrip1 = new MenuStrip();
            файлToolStripMenuItem = new ToolStripMenuItem();
            открытьToolStripMenuItem = new ToolStripMenuItem();
            открытьЛогToolStripMenuItem = new ToolStripMenuItem();
            сохранитьToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            выходToolStripMenuItem = new ToolStripMenuItem();
            устройствоToolStripMenuItem = new ToolStripMenuItem();
            подключитьToolStripMenuItem = new ToolStripMenuItem();
            отключитьToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            авторизацияToolStripMenuItem = new ToolStripMenuItem();
            перезагрузкаToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem11 = new ToolStripSeparator();
            программированиеToolStripMenuItem = new ToolStripMenuItem();
            настройкиToolStripMenuItem = new ToolStripMenuItem();
            portToolStripMenuItem = new ToolStripMenuItem();
            baudRateToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            параметрыToolStripMenuItem = new ToolStripMenuItem();
            командыToolStripMenuItem = new ToolStripMenuItem();
            синхронизацияВремениToolStripMenuItem = new ToolStripMenuItem();
            внеочереднойСеансСвязиToolStripMenuItem = new ToolStripMenuItem();
            очиститьОчередьToolStripMenuItem = new ToolStripMenuItem();
            сбросДоЗаводскихНастроекToolStripMenuItem1 = new ToolStripMenuItem();
            CommandMenuToolStripSeparator2 = new ToolStripSeparator();
            модемToolStripMenuItem = new ToolStripMenuItem();
            скоростьToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem32 = new ToolStripMenuItem();
            toolStripMenuItem33 = new ToolStripMenuItem();
            toolStripMenuItem34 = new ToolStripMenuItem();
            toolStripMenuItem35 = new ToolStripMenuItem();
            toolStripMenuItem36 = new ToolStripMenuItem();
            toolStripMenuItem37 = new ToolStripMenuItem();
            toolStripMenuItem38 = new ToolStripMenuItem();
            toolStripMenuItem39 = new ToolStripMenuItem();
            toolStripMenuItem40 = new ToolStripMenuItem();
            toolStripMenuItem41 = new ToolStripMenuItem();
            toolStripMenuItem17 = new ToolStripMenuItem();
            toolStripMenuItem18 = new ToolStripMenuItem();
            toolStripMenuItem19 = new ToolStripMenuItem();
            отключитьМодемToolStripMenuItem = new ToolStripMenuItem();
            перезагрузитьToolStripMenuItem1 = new ToolStripMenuItem();
            CommandMenuToolStripSeparator1 = new ToolStripSeparator();
            elmerexToolStripMenuItem = new ToolStripMenuItem();
            состояниеПриводаToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripSeparator();
            открытьКранToolStripMenuItem = new ToolStripMenuItem();
            закрытьКранToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem8 = new ToolStripSeparator();
            разрешитьОткрываниеКранаToolStripMenuItem = new ToolStripMenuItem();
            запретитьОткрываниеКранаToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem7 = new ToolStripSeparator();
            инфоОВыходеНаСвязьWSRToolStripMenuItem = new ToolStripMenuItem();
            инфоОRSSIWSRToolStripMenuItem = new ToolStripMenuItem();
            standardNBIoTToolStripMenuItem = new ToolStripMenuItem();
            открытьКранToolStripMenuItem1 = new ToolStripMenuItem();
            закрытьКранToolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem24 = new ToolStripSeparator();
            запросОбщихДанныхToolStripMenuItem = new ToolStripMenuItem();
            запросДанныхСостоянияРадиодатчиковToolStripMenuItem = new ToolStripMenuItem();
            запросУровняСигналаДатчиковToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem28 = new ToolStripSeparator();
            сбросДоЗаводскихНастроекToolStripMenuItem = new ToolStripMenuItem();
            waterCounterToolStripMenuItem = new ToolStripMenuItem();
            сбросКоэффициентовToolStripMenuItem = new ToolStripMenuItem();
            сбросПоказанийToolStripMenuItem = new ToolStripMenuItem();
            сбросТревогToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem10 = new ToolStripSeparator();
            полнаяОчисткаПамятиToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem21 = new ToolStripSeparator();
            записьКоэффициентовToolStripMenuItem = new ToolStripMenuItem();
            записьОбъёмаСчётчикаToolStripMenuItem = new ToolStripMenuItem();
            записьСерийногоНомераToolStripMenuItem = new ToolStripMenuItem();
            записьПараметровСчётчикаToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem22 = new ToolStripSeparator();
            переводВМетрологическийРежимToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem23 = new ToolStripSeparator();
            технологическийРежимToolStripMenuItem = new ToolStripMenuItem();
            включитьToolStripMenuItem = new ToolStripMenuItem();
            отключитьToolStripMenuItem1 = new ToolStripMenuItem();
            синхронизацияВремениToolStripMenuItem1 = new ToolStripMenuItem();
            rBGUToolStripMenuItem = new ToolStripMenuItem();
            записьДатыВыпускаСчётчикаToolStripMenuItem = new ToolStripMenuItem();
            навигационнаяПломбаToolStripMenuItem = new ToolStripMenuItem();
            активироватьToolStripMenuItem = new ToolStripMenuItem();
            деактивироватьToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem14 = new ToolStripSeparator();
            радиоToolStripMenuItem = new ToolStripMenuItem();
            отключитьToolStripMenuItem2 = new ToolStripMenuItem();
            установитьToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem13 = new ToolStripSeparator();
            открытьЗамокToolStripMenuItem = new ToolStripMenuItem();
            закрытьЗамокToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem12 = new ToolStripSeparator();
            установитьЧувстительностьДатчикаУдараToolStripMenuItem = new ToolStripMenuItem();
            gToolStripMenuItem = new ToolStripMenuItem();
            gToolStripMenuItem1 = new ToolStripMenuItem();
            gToolStripMenuItem2 = new ToolStripMenuItem();
            gToolStripMenuItem3 = new ToolStripMenuItem();
            чувствительностьТросаToolStripMenuItem = new ToolStripMenuItem();
            высокаяToolStripMenuItem = new ToolStripMenuItem();
            средняяToolStripMenuItem = new ToolStripMenuItem();
            низкаяToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem15 = new ToolStripSeparator();
            калибровкаToolStripMenuItem = new ToolStripMenuItem();
            wiFiToolStripMenuItem = new ToolStripMenuItem();
            параметрыДатчиковToolStripMenuItem = new ToolStripMenuItem();
            термогигрометрыКвантToolStripMenuItem = new ToolStripMenuItem();
            справкаToolStripMenuItem = new ToolStripMenuItem();
            техническаяПоддержкаToolStripMenuItem = new ToolStripMenuItem();
            проверкаОбновленийToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem29 = new ToolStripSeparator();
            оПрограммеToolStripMenuItem1 = new ToolStripMenuItem();
            debugToolStripMenuItem = new ToolStripMenuItem();
            encryptToolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem6 = new ToolStripSeparator();
            loadGPSTrackToolStripMenuItem = new ToolStripMenuItem();
            googleMapToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem9 = new ToolStripSeparator();
            updateJsonFilesToolStripMenuItem = new ToolStripMenuItem();
            timer1 = new System.Windows.Forms.Timer(components);
            backgroundDownload = new System.ComponentModel.BackgroundWorker();
            backgroundCheckUpdate = new System.ComponentModel.BackgroundWorker();
            backgroundFirmwareUpload = new System.ComponentModel.BackgroundWorker();
            backgroundFirmwareDownload = new System.ComponentModel.BackgroundWorker();
            label84 = new Label();
            label86 = new Label();
            label88 = new Label();
            label89 = new Label();
            label90 = new Label();
            label95 = new Label();
            label97 = new Label();
            label100 = new Label();
            label108 = new Label();
            label109 = new Label();
            label110 = new Label();
            label111 = new Label();
            label112 = new Label();
            label113 = new Label();
            label114 = new Label();
            label115 = new Label();
            backgroundAuthorization = new System.ComponentModel.BackgroundWorker();
            panel_fill.SuspendLayout();
            panel_top.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPageMonitor.SuspendLayout();
            panel_right.SuspendLayout();
            gb_HDC_Info.SuspendLayout();
            panel2.SuspendLayout();
            contextMenuStrip2.SuspendLayout();
            gb_WSR_Info.SuspendLayout();
            panel1.SuspendLayout();
            gb_LoraWan_Info.SuspendLayout();
            gb_WaterCounter_Info.SuspendLayout();
            gb_GNSS_Info.SuspendLayout();
            gb_SIM_Info.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            gb_Modem_Info.SuspendLayout();
            panel_middle.SuspendLayout();
            gb_NavigationMainBoard.SuspendLayout();
            gb_Issues.SuspendLayout();
            gb_NavigationSeal_Info.SuspendLayout();
            gb_Elmerex_Info.SuspendLayout();
            gb_ElmerexStandard_Info.SuspendLayout();
            gb_Emergency_Info.SuspendLayout();
            gb_Server_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbHostName).BeginInit();
            gb_Lora_Info.SuspendLayout();
            gb_WiFi_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbWifi).BeginInit();
            gb_Network_Info.SuspendLayout();
            panel_Network_Info_part2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbPSMAttention).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbApn).BeginInit();
            panel_Network_Info_part1.SuspendLayout();
            panel_left.SuspendLayout();
            gb_Service_Info.SuspendLayout();
            gb_Tuya_Info.SuspendLayout();
            gb_Device_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbFirmwareAttention).BeginInit();
            tabControl2.SuspendLayout();
            tabPageConsole.SuspendLayout();
            panel4.SuspendLayout();
            statusStrip1.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel_fill
            // 
            panel_fill.BackColor = Color.Transparent;
            panel_fill.Controls.Add(splitter1);
            panel_fill.Controls.Add(panel_top);
            panel_fill.Controls.Add(tabControl2);
            panel_fill.Dock = DockStyle.Fill;
            panel_fill.Location = new Point(0, 24);
            panel_fill.Margin = new Padding(0, 5, 0, 5);
            panel_fill.Name = "panel_fill";
            panel_fill.Padding = new Padding(7, 0, 7, 7);
            panel_fill.Size = new Size(1363, 720);
            panel_fill.TabIndex = 172;
            // 
            // splitter1
            // 
            splitter1.BackColor = SystemColors.Control;
            splitter1.Dock = DockStyle.Bottom;
            splitter1.Location = new Point(7, 664);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(1349, 3);
            splitter1.TabIndex = 206;
            splitter1.TabStop = false;
            // 
            // panel_top
            // 
            panel_top.BackColor = Color.Transparent;
            panel_top.Controls.Add(tabControl1);
            panel_top.Dock = DockStyle.Fill;
            panel_top.Location = new Point(7, 0);
            panel_top.Margin = new Padding(0, 5, 0, 5);
            panel_top.Name = "panel_top";
            panel_top.Size = new Size(1349, 667);
            panel_top.TabIndex = 205;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPageMonitor);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            tabControl1.ItemSize = new Size(56, 25);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Margin = new Padding(0);
            tabControl1.Name = "tabControl1";
            tabControl1.Padding = new Point(20, 3);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1349, 667);
            tabControl1.TabIndex = 203;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            tabControl1.KeyDown += tabControl1_KeyDown;
            // 
            // tabPageMonitor
            // 
            tabPageMonitor.BackColor = Color.White;
            tabPageMonitor.Controls.Add(panel_right);
            tabPageMonitor.Controls.Add(panel_middle);
            tabPageMonitor.Controls.Add(panel_left);
            tabPageMonitor.Font = new Font("Tahoma", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            tabPageMonitor.Location = new Point(4, 29);
            tabPageMonitor.Margin = new Padding(0, 5, 0, 5);
            tabPageMonitor.Name = "tabPageMonitor";
            tabPageMonitor.Padding = new Padding(7, 5, 7, 5);
            tabPageMonitor.Size = new Size(1341, 634);
            tabPageMonitor.TabIndex = 3;
            tabPageMonitor.Text = "Монитор";
            // 
            // panel_right
            // 
            panel_right.AutoScroll = true;
            panel_right.AutoScrollMinSize = new Size(0, 400);
            panel_right.BackColor = Color.White;
            panel_right.Controls.Add(gb_HDC_Info);
            panel_right.Controls.Add(gb_WSR_Info);
            panel_right.Controls.Add(gb_LoraWan_Info);
            panel_right.Controls.Add(gb_WaterCounter_Info);
            panel_right.Controls.Add(gb_GNSS_Info);
            panel_right.Controls.Add(gb_SIM_Info);
            panel_right.Controls.Add(gb_Modem_Info);
            panel_right.Dock = DockStyle.Right;
            panel_right.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            panel_right.Location = new Point(891, 5);
            panel_right.Margin = new Padding(0, 5, 0, 5);
            panel_right.Name = "panel_right";
            panel_right.Padding = new Padding(1);
            panel_right.Size = new Size(442, 624);
            panel_right.TabIndex = 9;
            // 
            // gb_HDC_Info
            // 
            gb_HDC_Info.Controls.Add(panel2);
            gb_HDC_Info.Dock = DockStyle.Top;
            gb_HDC_Info.Location = new Point(1, 1067);
            gb_HDC_Info.Margin = new Padding(0, 5, 0, 5);
            gb_HDC_Info.MaximumSize = new Size(0, 500);
            gb_HDC_Info.MinimumSize = new Size(0, 150);
            gb_HDC_Info.Name = "gb_HDC_Info";
            gb_HDC_Info.Padding = new Padding(5, 8, 5, 5);
            gb_HDC_Info.Size = new Size(423, 150);
            gb_HDC_Info.TabIndex = 18;
            gb_HDC_Info.TabStop = false;
            gb_HDC_Info.Text = "***";
            gb_HDC_Info.Visible = false;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Gainsboro;
            panel2.Controls.Add(HDCDescription);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(5, 23);
            panel2.Margin = new Padding(0, 5, 0, 5);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(1);
            panel2.Size = new Size(413, 122);
            panel2.TabIndex = 206;
            // 
            // HDCDescription
            // 
            HDCDescription.BackColor = Color.White;
            HDCDescription.BorderStyle = BorderStyle.None;
            HDCDescription.ContextMenuStrip = contextMenuStrip2;
            HDCDescription.Dock = DockStyle.Fill;
            HDCDescription.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            HDCDescription.Location = new Point(1, 1);
            HDCDescription.Multiline = true;
            HDCDescription.Name = "HDCDescription";
            HDCDescription.ReadOnly = true;
            HDCDescription.ScrollBars = ScrollBars.Both;
            HDCDescription.Size = new Size(411, 120);
            HDCDescription.TabIndex = 3;
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.Items.AddRange(new ToolStripItem[] { toolStripMenuItem2 });
            contextMenuStrip2.Name = "contextMenuStrip2";
            contextMenuStrip2.Size = new Size(175, 26);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(174, 22);
            toolStripMenuItem2.Text = "Сохранить в файл";
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            // 
            // gb_WSR_Info
            // 
            gb_WSR_Info.Controls.Add(panel1);
            gb_WSR_Info.Dock = DockStyle.Top;
            gb_WSR_Info.Location = new Point(1, 917);
            gb_WSR_Info.Margin = new Padding(0, 5, 0, 5);
            gb_WSR_Info.Name = "gb_WSR_Info";
            gb_WSR_Info.Padding = new Padding(5, 8, 5, 5);
            gb_WSR_Info.Size = new Size(423, 150);
            gb_WSR_Info.TabIndex = 17;
            gb_WSR_Info.TabStop = false;
            gb_WSR_Info.Text = "Радиодатчики WSR";
            gb_WSR_Info.Visible = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Gainsboro;
            panel1.Controls.Add(ElmerexStandardWSRDescription);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(5, 23);
            panel1.Margin = new Padding(0, 5, 0, 5);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(1);
            panel1.Size = new Size(413, 122);
            panel1.TabIndex = 206;
            // 
            // ElmerexStandardWSRDescription
            // 
            ElmerexStandardWSRDescription.BackColor = Color.White;
            ElmerexStandardWSRDescription.BorderStyle = BorderStyle.None;
            ElmerexStandardWSRDescription.Dock = DockStyle.Fill;
            ElmerexStandardWSRDescription.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ElmerexStandardWSRDescription.Location = new Point(1, 1);
            ElmerexStandardWSRDescription.Multiline = true;
            ElmerexStandardWSRDescription.Name = "ElmerexStandardWSRDescription";
            ElmerexStandardWSRDescription.ReadOnly = true;
            ElmerexStandardWSRDescription.ScrollBars = ScrollBars.Both;
            ElmerexStandardWSRDescription.Size = new Size(411, 120);
            ElmerexStandardWSRDescription.TabIndex = 3;
            // 
            // gb_LoraWan_Info
            // 
            gb_LoraWan_Info.Controls.Add(label8);
            gb_LoraWan_Info.Controls.Add(DeviceMessage);
            gb_LoraWan_Info.Controls.Add(label30);
            gb_LoraWan_Info.Controls.Add(label32);
            gb_LoraWan_Info.Controls.Add(label34);
            gb_LoraWan_Info.Controls.Add(label54);
            gb_LoraWan_Info.Controls.Add(DeviceDevAdr);
            gb_LoraWan_Info.Controls.Add(DeviceAppKey);
            gb_LoraWan_Info.Controls.Add(DeviceAppEui);
            gb_LoraWan_Info.Controls.Add(DeviceDevEui);
            gb_LoraWan_Info.Dock = DockStyle.Top;
            gb_LoraWan_Info.Location = new Point(1, 769);
            gb_LoraWan_Info.Margin = new Padding(0, 5, 0, 5);
            gb_LoraWan_Info.Name = "gb_LoraWan_Info";
            gb_LoraWan_Info.Padding = new Padding(0, 5, 0, 5);
            gb_LoraWan_Info.Size = new Size(423, 148);
            gb_LoraWan_Info.TabIndex = 16;
            gb_LoraWan_Info.TabStop = false;
            gb_LoraWan_Info.Text = "LoraWan";
            gb_LoraWan_Info.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Location = new Point(14, 123);
            label8.Margin = new Padding(0);
            label8.Name = "label8";
            label8.Size = new Size(58, 14);
            label8.TabIndex = 20;
            label8.Text = "message:";
            // 
            // DeviceMessage
            // 
            DeviceMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DeviceMessage.BackColor = Color.Transparent;
            DeviceMessage.Location = new Point(58, 121);
            DeviceMessage.Margin = new Padding(0);
            DeviceMessage.Name = "DeviceMessage";
            DeviceMessage.Size = new Size(351, 20);
            DeviceMessage.TabIndex = 21;
            DeviceMessage.Text = "-";
            DeviceMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.BackColor = Color.Transparent;
            label30.Location = new Point(14, 98);
            label30.Margin = new Padding(0);
            label30.Name = "label30";
            label30.Size = new Size(48, 14);
            label30.TabIndex = 14;
            label30.Text = "devadr:";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.BackColor = Color.Transparent;
            label32.Location = new Point(14, 73);
            label32.Margin = new Padding(0);
            label32.Name = "label32";
            label32.Size = new Size(50, 14);
            label32.TabIndex = 12;
            label32.Text = "appkey:";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.BackColor = Color.Transparent;
            label34.Location = new Point(14, 48);
            label34.Margin = new Padding(0);
            label34.Name = "label34";
            label34.Size = new Size(47, 14);
            label34.TabIndex = 10;
            label34.Text = "appeui:";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.BackColor = Color.Transparent;
            label54.Location = new Point(14, 23);
            label54.Margin = new Padding(0);
            label54.Name = "label54";
            label54.Size = new Size(47, 14);
            label54.TabIndex = 0;
            label54.Text = "deveui:";
            // 
            // DeviceDevAdr
            // 
            DeviceDevAdr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DeviceDevAdr.BackColor = Color.Transparent;
            DeviceDevAdr.Location = new Point(58, 96);
            DeviceDevAdr.Margin = new Padding(0);
            DeviceDevAdr.Name = "DeviceDevAdr";
            DeviceDevAdr.Size = new Size(351, 20);
            DeviceDevAdr.TabIndex = 15;
            DeviceDevAdr.Text = "-";
            DeviceDevAdr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DeviceAppKey
            // 
            DeviceAppKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DeviceAppKey.BackColor = Color.Transparent;
            DeviceAppKey.Location = new Point(58, 71);
            DeviceAppKey.Margin = new Padding(0);
            DeviceAppKey.Name = "DeviceAppKey";
            DeviceAppKey.Size = new Size(351, 20);
            DeviceAppKey.TabIndex = 13;
            DeviceAppKey.Text = "-";
            DeviceAppKey.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DeviceAppEui
            // 
            DeviceAppEui.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DeviceAppEui.BackColor = Color.Transparent;
            DeviceAppEui.Location = new Point(58, 46);
            DeviceAppEui.Margin = new Padding(0);
            DeviceAppEui.Name = "DeviceAppEui";
            DeviceAppEui.Size = new Size(351, 20);
            DeviceAppEui.TabIndex = 11;
            DeviceAppEui.Text = "-";
            DeviceAppEui.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DeviceDevEui
            // 
            DeviceDevEui.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DeviceDevEui.BackColor = Color.Transparent;
            DeviceDevEui.Location = new Point(58, 21);
            DeviceDevEui.Margin = new Padding(0);
            DeviceDevEui.Name = "DeviceDevEui";
            DeviceDevEui.Size = new Size(351, 20);
            DeviceDevEui.TabIndex = 6;
            DeviceDevEui.Text = "-";
            DeviceDevEui.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gb_WaterCounter_Info
            // 
            gb_WaterCounter_Info.Controls.Add(label73);
            gb_WaterCounter_Info.Controls.Add(WaterCounterPipeBreak);
            gb_WaterCounter_Info.Controls.Add(label66);
            gb_WaterCounter_Info.Controls.Add(WaterCounterLeakage);
            gb_WaterCounter_Info.Controls.Add(WaterCounterStatus);
            gb_WaterCounter_Info.Controls.Add(label63);
            gb_WaterCounter_Info.Controls.Add(label36);
            gb_WaterCounter_Info.Controls.Add(WaterCounterAlarmReverse);
            gb_WaterCounter_Info.Controls.Add(label53);
            gb_WaterCounter_Info.Controls.Add(WaterCounterAlarmMagnit);
            gb_WaterCounter_Info.Controls.Add(label60);
            gb_WaterCounter_Info.Controls.Add(WaterCounterAlarmCase);
            gb_WaterCounter_Info.Controls.Add(label59);
            gb_WaterCounter_Info.Controls.Add(WaterCounterk3);
            gb_WaterCounter_Info.Controls.Add(label56);
            gb_WaterCounter_Info.Controls.Add(WaterCounterk2);
            gb_WaterCounter_Info.Controls.Add(label33);
            gb_WaterCounter_Info.Controls.Add(WaterCounterk1);
            gb_WaterCounter_Info.Controls.Add(label39);
            gb_WaterCounter_Info.Controls.Add(WaterCounterVelocity);
            gb_WaterCounter_Info.Controls.Add(label48);
            gb_WaterCounter_Info.Controls.Add(WaterCounterConsumption);
            gb_WaterCounter_Info.Dock = DockStyle.Top;
            gb_WaterCounter_Info.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_WaterCounter_Info.Location = new Point(1, 470);
            gb_WaterCounter_Info.Margin = new Padding(0, 5, 0, 5);
            gb_WaterCounter_Info.Name = "gb_WaterCounter_Info";
            gb_WaterCounter_Info.Padding = new Padding(0, 5, 0, 5);
            gb_WaterCounter_Info.Size = new Size(423, 299);
            gb_WaterCounter_Info.TabIndex = 15;
            gb_WaterCounter_Info.TabStop = false;
            gb_WaterCounter_Info.Text = "Квант СВ-А-15/20М";
            gb_WaterCounter_Info.Visible = false;
            // 
            // label73
            // 
            label73.AutoSize = true;
            label73.BackColor = Color.Transparent;
            label73.Location = new Point(14, 248);
            label73.Margin = new Padding(0);
            label73.Name = "label73";
            label73.Size = new Size(54, 14);
            label73.TabIndex = 34;
            label73.Text = "Прорыв:";
            // 
            // WaterCounterPipeBreak
            // 
            WaterCounterPipeBreak.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterPipeBreak.BackColor = Color.Transparent;
            WaterCounterPipeBreak.Location = new Point(79, 246);
            WaterCounterPipeBreak.Margin = new Padding(0);
            WaterCounterPipeBreak.Name = "WaterCounterPipeBreak";
            WaterCounterPipeBreak.Size = new Size(330, 20);
            WaterCounterPipeBreak.TabIndex = 35;
            WaterCounterPipeBreak.Text = "-";
            WaterCounterPipeBreak.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.BackColor = Color.Transparent;
            label66.Location = new Point(14, 223);
            label66.Margin = new Padding(0);
            label66.Name = "label66";
            label66.Size = new Size(65, 14);
            label66.TabIndex = 32;
            label66.Text = "Протечка:";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
