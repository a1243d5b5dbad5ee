using System.Windows.Forms;

namespace ConfigurationTool
{
    partial class BaseStation
    {
        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem запросПараметровToolStripMenuItem1;
        private ToolStripMenuItem запросВерсийToolStripMenuItem1;
        private TabControl tabControl2;
        private TabPage tabPageConsole;
        private Panel panel4;
        public ListView list_APs;
        private ColumnHeader columnHeaderNumber;
        private ColumnHeader columnHeaderIndicator;
        private ColumnHeader columnHeaderID;
        private ColumnHeader columnHeaderPercent;
        private ColumnHeader columnHeaderPeriod;
        private ColumnHeader columnHeaderTimeOut;
        private ColumnHeader columnHeaderRSSI;
        private ColumnHeader columnHeaderSNR;
        private ColumnHeader columnHeaderSwVersion;
        private ColumnHeader columnHeaderHwVersion;
        private ColumnHeader columnHeaderChannel;
        private ColumnHeader columnHeaderSensorID;
        private ColumnHeader columnHeaderSensorType;
        private ColumnHeader columnHeaderSensorSwVersion;
        private ColumnHeader columnHeaderSensorHwVersion;
        private ColumnHeader columnHeaderTemp;
        private ColumnHeader columnHeaderHum;
        private ColumnHeader columnHeaderSensorPeriodRead;
        private ColumnHeader columnHeaderSensorPeriodLog;
        private ColumnHeader columnHeaderRequest;
        private ColumnHeader columnHeaderResponse;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ColumnHeader columnHeaderSD;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem широковещательныеКомандыToolStripMenuItem;
        private ToolStripMenuItem запросПараметровToolStripMenuItem;
        private ToolStripMenuItem запросВерсийToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem сбросДоЗаводскихНастроекToolStripMenuItem;
        private ToolStripMenuItem очиститьОчередьКомандToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem сбросПараметровToolStripMenuItem;
        private ToolStripMenuItem очиститьОчередьКомандToolStripMenuItem1;
        private ColumnHeader columnHeaderPress;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem перезагрузкаToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem перезагрузкаToolStripMenuItem1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.запросПараметровToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.запросВерсийToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.сбросДоЗаводскихНастроекToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.очиститьОчередьКомандToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.перезагрузкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageConsole = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.list_APs = new System.Windows.Forms.ListView();
            this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIndicator = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPercent = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPeriod = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTimeOut = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRSSI = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSNR = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSwVersion = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHwVersion = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSD = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderChannel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSensorID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSensorType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSensorSwVersion = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSensorHwVersion = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTemp = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHum = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSensorPeriodRead = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSensorPeriodLog = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRequest = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderResponse = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.широковещательныеКомандыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.запросПараметровToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.запросВерсийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.сбросПараметровToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.очиститьОчередьКомандToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.перезагрузкаToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageConsole.SuspendLayout();
            this.panel4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel7});
            this.statusStrip1.Location = new System.Drawing.Point(0, 428);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1424, 22);
            this.statusStrip1.TabIndex = 204;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(12, 17);
            this.toolStripStatusLabel2.Text = "-";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(12, 17);
            this.toolStripStatusLabel3.Text = "-";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel4.Text = "|";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(12, 17);
            this.toolStripStatusLabel5.Text = "-";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel6.Text = "|";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(12, 17);
            this.toolStripStatusLabel7.Text = "-";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.запросПараметровToolStripMenuItem1,
            this.запросВерсийToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.сбросДоЗаводскихНастроекToolStripMenuItem,
            this.очиститьОчередьКомандToolStripMenuItem,
            this.toolStripMenuItem3,
            this.перезагрузкаToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(219, 148);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // запросПараметровToolStripMenuItem1
            // 
            this.запросПараметровToolStripMenuItem1.Name = "запросПараметровToolStripMenuItem1";
            this.запросПараметровToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.запросПараметровToolStripMenuItem1.Text = "Запрос параметров";
            this.запросПараметровToolStripMenuItem1.Click += new System.EventHandler(this.запросПараметровToolStripMenuItem1_Click);
            // 
            // запросВерсийToolStripMenuItem1
            // 
            this.запросВерсийToolStripMenuItem1.Name = "запросВерсийToolStripMenuItem1";
            this.запросВерсийToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.запросВерсийToolStripMenuItem1.Text = "Запрос версий";
            this.запросВерсийToolStripMenuItem1.Click += new System.EventHandler(this.запросВерсийToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(215, 6);
            // 
            // сбросДоЗаводскихНастроекToolStripMenuItem
            // 
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Name = "сбросДоЗаводскихНастроекToolStripMenuItem";
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Text = "Сброс параметров";
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Click += new System.EventHandler(this.сбросДоЗаводскихНастроекToolStripMenuItem_Click);
            // 
            // очиститьОчередьКомандToolStripMenuItem
            // 
            this.очиститьОчередьКомандToolStripMenuItem.Name = "очиститьОчередьКомандToolStripMenuItem";
            this.очиститьОчередьКомандToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.очиститьОчередьКомандToolStripMenuItem.Text = "Очистить очередь команд";
            this.очиститьОчередьКомандToolStripMenuItem.Click += new System.EventHandler(this.очиститьОчередьКомандToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(215, 6);
            // 
            // перезагрузкаToolStripMenuItem
            // 
            this.перезагрузкаToolStripMenuItem.Name = "перезагрузкаToolStripMenuItem";
            this.перезагрузкаToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.перезагрузкаToolStripMenuItem.Text = "Перезагрузка";
            this.перезагрузкаToolStripMenuItem.Click += new System.EventHandler(this.перезагрузкаToolStripMenuItem_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageConsole);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.ItemSize = new System.Drawing.Size(56, 25);
            this.tabControl2.Location = new System.Drawing.Point(0, 24);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Drawing.Point(20, 3);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1424, 404);
            this.tabControl2.TabIndex = 208;
            // 
            // tabPageConsole
            // 
            this.tabPageConsole.BackColor = System.Drawing.Color.White;
            this.tabPageConsole.Controls.Add(this.panel4);
            this.tabPageConsole.Location = new System.Drawing.Point(4, 29);
            this.tabPageConsole.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tabPageConsole.Name = "tabPageConsole";
            this.tabPageConsole.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.tabPageConsole.Size = new System.Drawing.Size(1416, 371);
            this.tabPageConsole.TabIndex = 0;
            this.tabPageConsole.Text = "Модули телеметрии";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Controls.Add(this.list_APs);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(8, 6);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(1);
            this.panel4.Size = new System.Drawing.Size(1400, 359);
            this.panel4.TabIndex = 204;
            // 
            // list_APs
            // 
            this.list_APs.BackColor = System.Drawing.SystemColors.Window;
            this.list_APs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.list_APs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNumber,
            this.columnHeaderIndicator,
            this.columnHeaderID,
            this.columnHeaderPercent,
            this.columnHeaderPeriod,
            this.columnHeaderTimeOut,
            this.columnHeaderRSSI,
            this.columnHeaderSNR,
            this.columnHeaderSwVersion,
            this.columnHeaderHwVersion,
            this.columnHeaderSD,
            this.columnHeaderChannel,
            this.columnHeaderSensorID,
            this.columnHeaderSensorType,
            this.columnHeaderSensorSwVersion,
            this.columnHeaderSensorHwVersion,
            this.columnHeaderTemp,
            this.columnHeaderHum,
            this.columnHeaderPress,
            this.columnHeaderSensorPeriodRead,
            this.columnHeaderSensorPeriodLog,
            this.columnHeaderRequest,
            this.columnHeaderResponse});
            this.list_APs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list_APs.FullRowSelect = true;
            this.list_APs.GridLines = true;
            this.list_APs.Location = new System.Drawing.Point(1, 1);
            this.list_APs.MultiSelect = false;
            this.list_APs.Name = "list_APs";
            this.list_APs.Size = new System.Drawing.Size(1398, 357);
            this.list_APs.TabIndex = 202;
            this.list_APs.UseCompatibleStateImageBehavior = false;
            this.list_APs.View = System.Windows.Forms.View.Details;
            this.list_APs.VirtualMode = true;
            this.list_APs.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.list_APs_CacheVirtualItems);
            this.list_APs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.list_APs_ColumnClick);
            this.list_APs.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.list_APs_RetrieveVirtualItem);
            this.list_APs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.list_APs_MouseClick);
            this.list_APs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.list_APs_MouseMove);
            // 
            // columnHeaderNumber
            // 
            this.columnHeaderNumber.Text = "#";
            this.columnHeaderNumber.Width = 40;
            // 
            // columnHeaderIndicator
            // 
            this.columnHeaderIndicator.Text = "";
            this.columnHeaderIndicator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderIndicator.Width = 5;
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "Серийный номер";
            this.columnHeaderID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderID.Width = 120;
            // 
            // columnHeaderPercent
            // 
            this.columnHeaderPercent.Text = "Ресурс";
            this.columnHeaderPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderPercent.Width = 55;
            // 
            // columnHeaderPeriod
            // 
            this.columnHeaderPeriod.Text = "Период";
            this.columnHeaderPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderPeriod.Width = 70;
            // 
            // columnHeaderTimeOut
            // 
            this.columnHeaderTimeOut.Text = "Таймаут";
            this.columnHeaderTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderRSSI
            // 
            this.columnHeaderRSSI.Text = "RSSI";
            this.columnHeaderRSSI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderRSSI.Width = 70;
            // 
            // columnHeaderSNR
            // 
            this.columnHeaderSNR.Text = "SNR";
            this.columnHeaderSNR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSNR.Width = 50;
            // 
            // columnHeaderSwVersion
            // 
            this.columnHeaderSwVersion.Text = "Версия";
            this.columnHeaderSwVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSwVersion.Width = 55;
            // 
            // columnHeaderHwVersion
            // 
            this.columnHeaderHwVersion.Text = "Сборка";
            this.columnHeaderHwVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderHwVersion.Width = 55;
            // 
            // columnHeaderSD
            // 
            this.columnHeaderSD.Text = "SD";
            this.columnHeaderSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSD.Width = 50;
            // 
            // columnHeaderChannel
            // 
            this.columnHeaderChannel.Text = "Канал";
            this.columnHeaderChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderChannel.Width = 45;
            // 
            // columnHeaderSensorID
            // 
            this.columnHeaderSensorID.Text = "Датчик";
            this.columnHeaderSensorID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSensorID.Width = 110;
            // 
            // columnHeaderSensorType
            // 
            this.columnHeaderSensorType.Text = "Тип";
            this.columnHeaderSensorType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSensorType.Width = 55;
            // 
            // columnHeaderSensorSwVersion
            // 
            this.columnHeaderSensorSwVersion.Text = "Версия";
            this.columnHeaderSensorSwVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSensorSwVersion.Width = 55;
            // 
            // columnHeaderSensorHwVersion
            // 
            this.columnHeaderSensorHwVersion.Text = "Сборка";
            this.columnHeaderSensorHwVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSensorHwVersion.Width = 55;
            // 
            // columnHeaderTemp
            // 
            this.columnHeaderTemp.Text = "Температура";
            this.columnHeaderTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderTemp.Width = 115;
            // 
            // columnHeaderHum
            // 
            this.columnHeaderHum.Text = "Влажность";
            this.columnHeaderHum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderHum.Width = 115;
            // 
            // columnHeaderPress
            // 
            this.columnHeaderPress.Text = "Давление";
            this.columnHeaderPress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderPress.Width = 115;
            // 
            // columnHeaderSensorPeriodRead
            // 
            this.columnHeaderSensorPeriodRead.Text = "ПОЧЭ";
            this.columnHeaderSensorPeriodRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSensorPeriodRead.Width = 40;
            // 
            // columnHeaderSensorPeriodLog
            // 
            this.columnHeaderSensorPeriodLog.Text = "ПЛД";
            this.columnHeaderSensorPeriodLog.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSensorPeriodLog.Width = 40;
            // 
            // columnHeaderRequest
            // 
            this.columnHeaderRequest.Text = "Request";
            this.columnHeaderRequest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderRequest.Width = 40;
            // 
            // columnHeaderResponse
            // 
            this.columnHeaderResponse.Text = "Response";
            this.columnHeaderResponse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderResponse.Width = 40;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.широковещательныеКомандыToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1424, 24);
            this.menuStrip1.TabIndex = 209;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // широковещательныеКомандыToolStripMenuItem
            // 
            this.широковещательныеКомандыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.запросПараметровToolStripMenuItem,
            this.запросВерсийToolStripMenuItem,
            this.toolStripMenuItem2,
            this.сбросПараметровToolStripMenuItem,
            this.очиститьОчередьКомандToolStripMenuItem1,
            this.toolStripMenuItem4,
            this.перезагрузкаToolStripMenuItem1});
            this.широковещательныеКомандыToolStripMenuItem.Name = "широковещательныеКомандыToolStripMenuItem";
            this.широковещательныеКомандыToolStripMenuItem.Size = new System.Drawing.Size(192, 20);
            this.широковещательныеКомандыToolStripMenuItem.Text = "Широковещательные команды";
            // 
            // запросПараметровToolStripMenuItem
            // 
            this.запросПараметровToolStripMenuItem.Name = "запросПараметровToolStripMenuItem";
            this.запросПараметровToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.запросПараметровToolStripMenuItem.Text = "Запрос параметров";
            this.запросПараметровToolStripMenuItem.Click += new System.EventHandler(this.запросПараметровToolStripMenuItem_Click_1);
            // 
            // запросВерсийToolStripMenuItem
            // 
            this.запросВерсийToolStripMenuItem.Name = "запросВерсийToolStripMenuItem";
            this.запросВерсийToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.запросВерсийToolStripMenuItem.Text = "Запрос версий";
            this.запросВерсийToolStripMenuItem.Click += new System.EventHandler(this.запросВерсийToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(215, 6);
            // 
            // сбросПараметровToolStripMenuItem
            // 
            this.сбросПараметровToolStripMenuItem.Name = "сбросПараметровToolStripMenuItem";
            this.сбросПараметровToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.сбросПараметровToolStripMenuItem.Text = "Сброс параметров";
            this.сбросПараметровToolStripMenuItem.Click += new System.EventHandler(this.сбросПараметровToolStripMenuItem_Click);
            // 
            // очиститьОчередьКомандToolStripMenuItem1
            // 
            this.очиститьОчередьКомандToolStripMenuItem1.Name = "очиститьОчередьКомандToolStripMenuItem1";
            this.очиститьОчередьКомандToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.очиститьОчередьКомандToolStripMenuItem1.Text = "Очистить очередь команд";
            this.очиститьОчередьКомандToolStripMenuItem1.Click += new System.EventHandler(this.очиститьОчередьКомандToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(215, 6);
            // 
            // перезагрузкаToolStripMenuItem1
            // 
            this.перезагрузкаToolStripMenuItem1.Name = "перезагрузкаToolStripMenuItem1";
            this.перезагрузкаToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.перезагрузкаToolStripMenuItem1.Text = "Перезагрузка";
            this.перезагрузкаToolStripMenuItem1.Click += new System.EventHandler(this.перезагрузкаToolStripMenuItem1_Click);
            // 
            // BaseStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1424, 450);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BaseStation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Термогигрометры Квант";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseStation_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPageConsole.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
