namespace ConfigurationTool
{
	partial class Settings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
			this.panel1 = new System.Windows.Forms.Panel();
			this.DeviceSerialNumber = new System.Windows.Forms.NumericUpDown();
			this.label31 = new System.Windows.Forms.Label();
			this.DeviceTimeZone = new System.Windows.Forms.ComboBox();
			this.label30 = new System.Windows.Forms.Label();
			this.DevicePeriod_m = new System.Windows.Forms.ComboBox();
			this.label29 = new System.Windows.Forms.Label();
			this.panelAPN = new System.Windows.Forms.Panel();
			this.DeviceAPN = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.panelPSM = new System.Windows.Forms.Panel();
			this.PSM = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ActiveTime = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.TAU = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.panelLeakage = new System.Windows.Forms.Panel();
			this.LeakageLevel = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panelListenMode = new System.Windows.Forms.Panel();
			this.ListenMode = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.panelMotionSensorCalibration = new System.Windows.Forms.Panel();
			this.MotionSensorCalibrationZ = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.MotionSensorCalibrationY = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.MotionSensorCalibrationX = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.panelHostName = new System.Windows.Forms.Panel();
			this.DeviceHostName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.panelSensor = new System.Windows.Forms.Panel();
			this.periodReadSensor = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.panelBattery = new System.Windows.Forms.Panel();
			this.minBatteryLevel = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.panelRegTime = new System.Windows.Forms.Panel();
			this.maxRegTime = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.panelActiveTime = new System.Windows.Forms.Panel();
			this.maxActiveTime = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.panelNetworkMode = new System.Windows.Forms.Panel();
			this.NetworkMode = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.panelDNS = new System.Windows.Forms.Panel();
			this.DeviceSecDNS = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.DevicePriDNS = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.buttonRead = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.buttonApply = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.buttonDefault = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DeviceSerialNumber)).BeginInit();
			this.panelAPN.SuspendLayout();
			this.panelPSM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActiveTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TAU)).BeginInit();
			this.panelLeakage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LeakageLevel)).BeginInit();
			this.panel6.SuspendLayout();
			this.panelListenMode.SuspendLayout();
			this.panelMotionSensorCalibration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MotionSensorCalibrationZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MotionSensorCalibrationY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MotionSensorCalibrationX)).BeginInit();
			this.panelHostName.SuspendLayout();
			this.panelSensor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.periodReadSensor)).BeginInit();
			this.panelBattery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.minBatteryLevel)).BeginInit();
			this.panelRegTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxRegTime)).BeginInit();
			this.panelActiveTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxActiveTime)).BeginInit();
			this.panelNetworkMode.SuspendLayout();
			this.panelDNS.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.DeviceSerialNumber);
			this.panel1.Controls.Add(this.label31);
			this.panel1.Controls.Add(this.DeviceTimeZone);
			this.panel1.Controls.Add(this.label30);
			this.panel1.Controls.Add(this.DevicePeriod_m);
			this.panel1.Controls.Add(this.label29);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(371, 90);
			this.panel1.TabIndex = 0;
			// 
			// DeviceSerialNumber
			// 
			this.DeviceSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DeviceSerialNumber.Enabled = false;
			this.DeviceSerialNumber.Location = new System.Drawing.Point(201, 8);
			this.DeviceSerialNumber.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.DeviceSerialNumber.Name = "DeviceSerialNumber";
			this.DeviceSerialNumber.Size = new System.Drawing.Size(157, 22);
			this.DeviceSerialNumber.TabIndex = 51;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(14, 10);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(108, 14);
			this.label31.TabIndex = 50;
			this.label31.Text = "Серийный номер:";
			// 
			// DeviceTimeZone
			// 
			this.DeviceTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DeviceTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DeviceTimeZone.FormattingEnabled = true;
			this.DeviceTimeZone.Items.AddRange(new object[] {
			"UTC+12",
			"UTC+11",
			"UTC+10",
			"UTC+9",
			"UTC+8",
			"UTC+7",
			"UTC+6",
			"UTC+5",
			"UTC+4",
			"UTC+3",
			"UTC+2",
			"UTC+1",
			"UTC",
			"UTC-1",
			"UTC-2",
			"UTC-3",
			"UTC-4",
			"UTC-5",
			"UTC-6",
			"UTC-7",
			"UTC-8",
			"UTC-9",
			"UTC-10",
			"UTC-11",
			"UTC-12"});
			this.DeviceTimeZone.Location = new System.Drawing.Point(201, 68);
			this.DeviceTimeZone.Name = "DeviceTimeZone";
			this.DeviceTimeZone.Size = new System.Drawing.Size(157, 22);
			this.DeviceTimeZone.TabIndex = 49;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(14, 70);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(89, 14);
			this.label30.TabIndex = 48;
			this.label30.Text = "Часовой пояс:";
			// 
			// DevicePeriod_m
			// 
			this.DevicePeriod_m.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DevicePeriod_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DevicePeriod_m.FormattingEnabled = true;
			this.DevicePeriod_m.Items.AddRange(new object[] {
			"1 минута",
			"2 минуты",
			"3 минуты",
			"4 минуты",
			"5 минут",
			"10 минут",
			"15 минут",
			"30 минут",
			"1 час",
			"2 часа",
			"3 часа",
			"4 часа",
			"5 часов",
			"6 часов",
			"7 часов",
			"8 часов",
			"9 часов",
			"10 часов",
			"11 часов",
			"12 часов",
			"24 часа"});
			this.DevicePeriod_m.Location = new System.Drawing.Point(201, 38);
			this.DevicePeriod_m.Name = "DevicePeriod_m";
			this.DevicePeriod_m.Size = new System.Drawing.Size(157, 22);
			this.DevicePeriod_m.TabIndex = 45;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(14, 40);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(149, 14);
			this.label29.TabIndex = 44;
			this.label29.Text = "Период выхода на связь:";
			// 
			// panelAPN
			// 
			this.panelAPN.BackColor = System.Drawing.Color.White;
			this.panelAPN.Controls.Add(this.DeviceAPN);
			this.panelAPN.Controls.Add(this.label8);
			this.panelAPN.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAPN.Location = new System.Drawing.Point(0, 90);
			this.panelAPN.Name = "panelAPN";
			this.panelAPN.Size = new System.Drawing.Size(371, 30);
			this.panelAPN.TabIndex = 2;
			this.panelAPN.Visible = false;
			// 
			// DeviceAPN
			// 
			this.DeviceAPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DeviceAPN.Location = new System.Drawing.Point(201, 8);
			this.DeviceAPN.MaxLength = 64;
			this.DeviceAPN.Name = "DeviceAPN";
			this.DeviceAPN.Size = new System.Drawing.Size(157, 22);
			this.DeviceAPN.TabIndex = 57;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(14, 10);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(34, 14);
			this.label8.TabIndex = 56;
			this.label8.Text = "APN:";
			// 
			// panelPSM
			// 
			this.panelPSM.BackColor = System.Drawing.Color.White;
			this.panelPSM.Controls.Add(this.PSM);
			this.panelPSM.Controls.Add(this.label4);
			this.panelPSM.Controls.Add(this.ActiveTime);
			this.panelPSM.Controls.Add(this.label2);
			this.panelPSM.Controls.Add(this.TAU);
			this.panelPSM.Controls.Add(this.label1);
			this.panelPSM.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPSM.Location = new System.Drawing.Point(0, 180);
			this.panelPSM.Name = "panelPSM";
			this.panelPSM.Size = new System.Drawing.Size(371, 90);
			this.panelPSM.TabIndex = 3;
			// 
			// PSM
			// 
			this.PSM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PSM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PSM.FormattingEnabled = true;
			this.PSM.Items.AddRange(new object[] {
			"Отключен",
			"Включен PSM",
			"Включен eDRX",
			"Включен Sleep"});
			this.PSM.Location = new System.Drawing.Point(201, 8);
			this.PSM.Name = "PSM";
			this.PSM.Size = new System.Drawing.Size(157, 22);
			this.PSM.TabIndex = 69;
			this.PSM.SelectedIndexChanged += new System.EventHandler(this.PSM_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(14, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 14);
			this.label4.TabIndex = 68;
			this.label4.Text = "PSM:";
			// 
			// ActiveTime
			// 
			this.ActiveTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ActiveTime.Location = new System.Drawing.Point(201, 68);
			this.ActiveTime.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.ActiveTime.Name = "ActiveTime";
			this.ActiveTime.Size = new System.Drawing.Size(157, 22);
			this.ActiveTime.TabIndex = 67;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(142, 14);
			this.label2.TabIndex = 66;
			this.label2.Text = "Requested_Active-Time:";
			// 
			// TAU
			// 
			this.TAU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TAU.Location = new System.Drawing.Point(201, 38);
			this.TAU.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.TAU.Name = "TAU";
			this.TAU.Size = new System.Drawing.Size(157, 22);
			this.TAU.TabIndex = 65;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(147, 14);
			this.label1.TabIndex = 64;
			this.label1.Text = "Requested_Periodic-TAU:";
			// 
			// panelLeakage
			// 
			this.panelLeakage.BackColor = System.Drawing.Color.White;
			this.panelLeakage.Controls.Add(this.LeakageLevel);
			this.panelLeakage.Controls.Add(this.label3);
			this.panelLeakage.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLeakage.Location = new System.Drawing.Point(0, 390);
			this.panelLeakage.Name = "panelLeakage";
			this.panelLeakage.Size = new System.Drawing.Size(371, 30);
			this.panelLeakage.TabIndex = 4;
			// 
			// LeakageLevel
			// 
			this.LeakageLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LeakageLevel.Location = new System.Drawing.Point(201, 8);
			this.LeakageLevel.Maximum = new decimal(new int[] {
			4095,
			0,
			0,
			0});
			this.LeakageLevel.Name = "LeakageLevel";
			this.LeakageLevel.Size = new System.Drawing.Size(157, 22);
			this.LeakageLevel.TabIndex = 63;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 14);
			this.label3.TabIndex = 62;
			this.label3.Text = "Значение АЦП:";
			// 
			// panel6
			// 
			this.panel6.AutoSize = true;
			this.panel6.BackColor = System.Drawing.Color.White;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.panelListenMode);
			this.panel6.Controls.Add(this.panelMotionSensorCalibration);
			this.panel6.Controls.Add(this.panelHostName);
			this.panel6.Controls.Add(this.panelSensor);
			this.panel6.Controls.Add(this.panelLeakage);
			this.panel6.Controls.Add(this.panelBattery);
			this.panel6.Controls.Add(this.panelRegTime);
			this.panel6.Controls.Add(this.panelActiveTime);
			this.panel6.Controls.Add(this.panelNetworkMode);
			this.panel6.Controls.Add(this.panelPSM);
			this.panel6.Controls.Add(this.panelDNS);
			this.panel6.Controls.Add(this.panelAPN);
			this.panel6.Controls.Add(this.panel1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(6, 6);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(373, 926);
			this.panel6.TabIndex = 5;
			// 
			// panelListenMode
			// 
			this.panelListenMode.BackColor = System.Drawing.Color.White;
			this.panelListenMode.Controls.Add(this.ListenMode);
			this.panelListenMode.Controls.Add(this.label12);
			this.panelListenMode.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelListenMode.Location = new System.Drawing.Point(0, 571);
			this.panelListenMode.Name = "panelListenMode";
			this.panelListenMode.Size = new System.Drawing.Size(371, 30);
			this.panelListenMode.TabIndex = 9;
			// 
			// ListenMode
			// 
			this.ListenMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ListenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ListenMode.FormattingEnabled = true;
			this.ListenMode.Items.AddRange(new object[] {
			"Экономичный режим",
			"Штатный режим",
			"Режим монитора"});
			this.ListenMode.Location = new System.Drawing.Point(201, 8);
			this.ListenMode.Name = "ListenMode";
			this.ListenMode.Size = new System.Drawing.Size(157, 22);
			this.ListenMode.TabIndex = 70;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(14, 10);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(95, 14);
			this.label12.TabIndex = 62;
			this.label12.Text = "Режим работы:";
			// 
			// panelMotionSensorCalibration
			// 
			this.panelMotionSensorCalibration.BackColor = System.Drawing.Color.White;
			this.panelMotionSensorCalibration.Controls.Add(this.MotionSensorCalibrationZ);
			this.panelMotionSensorCalibration.Controls.Add(this.label13);
			this.panelMotionSensorCalibration.Controls.Add(this.MotionSensorCalibrationY);
			this.panelMotionSensorCalibration.Controls.Add(this.label14);
			this.panelMotionSensorCalibration.Controls.Add(this.MotionSensorCalibrationX);
			this.panelMotionSensorCalibration.Controls.Add(this.label15);
			this.panelMotionSensorCalibration.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMotionSensorCalibration.Location = new System.Drawing.Point(0, 480);
			this.panelMotionSensorCalibration.Name = "panelMotionSensorCalibration";
			this.panelMotionSensorCalibration.Size = new System.Drawing.Size(371, 91);
			this.panelMotionSensorCalibration.TabIndex = 8;
			// 
			// MotionSensorCalibrationZ
			// 
			this.MotionSensorCalibrationZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MotionSensorCalibrationZ.Location = new System.Drawing.Point(201, 68);
			this.MotionSensorCalibrationZ.Maximum = new decimal(new int[] {
			32767,
			0,
			0,
			0});
			this.MotionSensorCalibrationZ.Minimum = new decimal(new int[] {
			32768,
			0,
			0,
			-2147483648});
			this.MotionSensorCalibrationZ.Name = "MotionSensorCalibrationZ";
			this.MotionSensorCalibrationZ.Size = new System.Drawing.Size(157, 22);
			this.MotionSensorCalibrationZ.TabIndex = 69;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(14, 70);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(156, 14);
			this.label13.TabIndex = 68;
			this.label13.Text = "Motion sensor calibration Z:";
			// 
			// MotionSensorCalibrationY
			// 
			this.MotionSensorCalibrationY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MotionSensorCalibrationY.Location = new System.Drawing.Point(201, 38);
			this.MotionSensorCalibrationY.Maximum = new decimal(new int[] {
			32767,
			0,
			0,
			0});
			this.MotionSensorCalibrationY.Minimum = new decimal(new int[] {
			32768,
			0,
			0,
			-2147483648});
			this.MotionSensorCalibrationY.Name = "MotionSensorCalibrationY";
			this.MotionSensorCalibrationY.Size = new System.Drawing.Size(157, 22);
			this.MotionSensorCalibrationY.TabIndex = 67;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(14, 40);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(157, 14);
			this.label14.TabIndex = 66;
			this.label14.Text = "Motion sensor calibration Y:";
			// 
			// MotionSensorCalibrationX
			// 
			this.MotionSensorCalibrationX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MotionSensorCalibrationX.Location = new System.Drawing.Point(201, 8);
			this.MotionSensorCalibrationX.Maximum = new decimal(new int[] {
			32767,
			0,
			0,
			0});
			this.MotionSensorCalibrationX.Minimum = new decimal(new int[] {
			32768,
			0,
			0,
			-2147483648});
			this.MotionSensorCalibrationX.Name = "MotionSensorCalibrationX";
			this.MotionSensorCalibrationX.Size = new System.Drawing.Size(157, 22);
			this.MotionSensorCalibrationX.TabIndex = 65;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(14, 10);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(156, 14);
			this.label15.TabIndex = 64;
			this.label15.Text = "Motion sensor calibration X:";
			// 
			// panelHostName
			// 
			this.panelHostName.BackColor = System.Drawing.Color.White;
			this.panelHostName.Controls.Add(this.DeviceHostName);
			this.panelHostName.Controls.Add(this.label5);
			this.panelHostName.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHostName.Location = new System.Drawing.Point(0, 450);
			this.panelHostName.Name = "panelHostName";
			this.panelHostName.Size = new System.Drawing.Size(371, 30);
			this.panelHostName.TabIndex = 5;
			this.panelHostName.Visible = false;
			// 
			// DeviceHostName
			// 
			this.DeviceHostName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DeviceHostName.Location = new System.Drawing.Point(102, 8);
			this.DeviceHostName.MaxLength = 64;
			this.DeviceHostName.Name = "DeviceHostName";
			this.DeviceHostName.Size = new System.Drawing.Size(256, 22);
			this.DeviceHostName.TabIndex = 59;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(14, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 14);
			this.label5.TabIndex = 58;
			this.label5.Text = "Hostname:";
			// 
			// panelSensor
			// 
			this.panelSensor.BackColor = System.Drawing.Color.White;
			this.panelSensor.Controls.Add(this.periodReadSensor);
			this.panelSensor.Controls.Add(this.label10);
			this.panelSensor.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSensor.Location = new System.Drawing.Point(0, 420);
			this.panelSensor.Name = "panelSensor";
			this.panelSensor.Size = new System.Drawing.Size(371, 30);
			this.panelSensor.TabIndex = 7;
			// 
			// periodReadSensor
			// 
			this.periodReadSensor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.periodReadSensor.Location = new System.Drawing.Point(201, 8);
			this.periodReadSensor.Maximum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.periodReadSensor.Name = "periodReadSensor";
			this.periodReadSensor.Size = new System.Drawing.Size(157, 22);
			this.periodReadSensor.TabIndex = 63;
			this.periodReadSensor.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(14, 10);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(147, 14);
			this.label10.TabIndex = 62;
			this.label10.Text = "Период опроса датчика:";
			// 
			// panelBattery
			// 
			this.panelBattery.BackColor = System.Drawing.Color.White;
			this.panelBattery.Controls.Add(this.minBatteryLevel);
			this.panelBattery.Controls.Add(this.label11);
			this.panelBattery.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBattery.Location = new System.Drawing.Point(0, 360);
			this.panelBattery.Name = "panelBattery";
			this.panelBattery.Size = new System.Drawing.Size(371, 30);
			this.panelBattery.TabIndex = 12;
			// 
			// minBatteryLevel
			// 
			this.minBatteryLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.minBatteryLevel.Location = new System.Drawing.Point(201, 8);
			this.minBatteryLevel.Name = "minBatteryLevel";
			this.minBatteryLevel.Size = new System.Drawing.Size(157, 22);
			this.minBatteryLevel.TabIndex = 63;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(14, 10);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(101, 14);
			this.label11.TabIndex = 62;
			this.label11.Text = "Min battery level:";
			// 
			// panelRegTime
			// 
			this.panelRegTime.BackColor = System.Drawing.Color.White;
			this.panelRegTime.Controls.Add(this.maxRegTime);
			this.panelRegTime.Controls.Add(this.label6);
			this.panelRegTime.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRegTime.Location = new System.Drawing.Point(0, 330);
			this.panelRegTime.Name = "panelRegTime";
			this.panelRegTime.Size = new System.Drawing.Size(371, 30);
			this.panelRegTime.TabIndex = 13;
			// 
			// maxRegTime
			// 
			this.maxRegTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maxRegTime.Location = new System.Drawing.Point(201, 8);
			this.maxRegTime.Maximum = new decimal(new int[] {
			3600,
			0,
			0,
			0});
			this.maxRegTime.Name = "maxRegTime";
			this.maxRegTime.Size = new System.Drawing.Size(157, 22);
			this.maxRegTime.TabIndex = 63;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(14, 10);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(125, 14);
			this.label6.TabIndex = 62;
			this.label6.Text = "Max registration time:";
			// 
			// panelActiveTime
			// 
			this.panelActiveTime.BackColor = System.Drawing.Color.White;
			this.panelActiveTime.Controls.Add(this.maxActiveTime);
			this.panelActiveTime.Controls.Add(this.label9);
			this.panelActiveTime.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelActiveTime.Location = new System.Drawing.Point(0, 300);
			this.panelActiveTime.Name = "panelActiveTime";
			this.panelActiveTime.Size = new System.Drawing.Size(371, 30);
			this.panelActiveTime.TabIndex = 6;
			// 
			// maxActiveTime
			// 
			this.maxActiveTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maxActiveTime.Location = new System.Drawing.Point(201, 8);
			this.maxActiveTime.Maximum = new decimal(new int[] {
			3600,
			0,
			0,
			0});
			this.maxActiveTime.Name = "maxActiveTime";
			this.maxActiveTime.Size = new System.Drawing.Size(157, 22);
			this.maxActiveTime.TabIndex = 65;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(14, 10);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(96, 14);
			this.label9.TabIndex = 64;
			this.label9.Text = "Max active time:";
			// 
			// panelNetworkMode
			// 
			this.panelNetworkMode.BackColor = System.Drawing.Color.White;
			this.panelNetworkMode.Controls.Add(this.NetworkMode);
			this.panelNetworkMode.Controls.Add(this.label16);
			this.panelNetworkMode.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNetworkMode.Location = new System.Drawing.Point(0, 270);
			this.panelNetworkMode.Name = "panelNetworkMode";
			this.panelNetworkMode.Size = new System.Drawing.Size(371, 30);
			this.panelNetworkMode.TabIndex = 11;
			// 
			// NetworkMode
			// 
			this.NetworkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.NetworkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.NetworkMode.FormattingEnabled = true;
			this.NetworkMode.Items.AddRange(new object[] {
			"Авто",
			"GSM",
			"LTE CAT-M1",
			"LTE NB-IOT",
			"WI-FI"});
			this.NetworkMode.Location = new System.Drawing.Point(201, 8);
			this.NetworkMode.Name = "NetworkMode";
			this.NetworkMode.Size = new System.Drawing.Size(157, 22);
			this.NetworkMode.TabIndex = 70;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(14, 10);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(93, 14);
			this.label16.TabIndex = 62;
			this.label16.Text = "Network mode:";
			// 
			// panelDNS
			// 
			this.panelDNS.BackColor = System.Drawing.Color.White;
			this.panelDNS.Controls.Add(this.DeviceSecDNS);
			this.panelDNS.Controls.Add(this.label17);
			this.panelDNS.Controls.Add(this.DevicePriDNS);
			this.panelDNS.Controls.Add(this.label18);
			this.panelDNS.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDNS.Location = new System.Drawing.Point(0, 120);
			this.panelDNS.Name = "panelDNS";
			this.panelDNS.Size = new System.Drawing.Size(371, 60);
			this.panelDNS.TabIndex = 10;
			// 
			// DeviceSecDNS
			// 
			this.DeviceSecDNS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DeviceSecDNS.Location = new System.Drawing.Point(201, 38);
			this.DeviceSecDNS.Name = "DeviceSecDNS";
			this.DeviceSecDNS.Size = new System.Drawing.Size(157, 22);
			this.DeviceSecDNS.TabIndex = 59;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(14, 40);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(95, 14);
			this.label17.TabIndex = 58;
			this.label17.Text = "Secondary DNS:";
			// 
			// DevicePriDNS
			// 
			this.DevicePriDNS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DevicePriDNS.Location = new System.Drawing.Point(201, 8);
			this.DevicePriDNS.MaxLength = 64;
			this.DevicePriDNS.Name = "DevicePriDNS";
			this.DevicePriDNS.Size = new System.Drawing.Size(157, 22);
			this.DevicePriDNS.TabIndex = 57;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(14, 10);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(77, 14);
			this.label18.TabIndex = 56;
			this.label18.Text = "Primary DNS:";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel7);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(6, 932);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.panel3.Size = new System.Drawing.Size(373, 49);
			this.panel3.TabIndex = 197;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.buttonRead);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(10, 0);
			this.panel7.Name = "panel7";
			this.panel7.Padding = new System.Windows.Forms.Padding(0, 11, 7, 11);
			this.panel7.Size = new System.Drawing.Size(173, 49);
			this.panel7.TabIndex = 3;
			// 
			// buttonRead
			// 
			this.buttonRead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonRead.Location = new System.Drawing.Point(0, 11);
			this.buttonRead.Name = "buttonRead";
			this.buttonRead.Size = new System.Drawing.Size(166, 27);
			this.buttonRead.TabIndex = 0;
			this.buttonRead.Text = "Получить от устройства";
			this.buttonRead.UseVisualStyleBackColor = true;
			this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.buttonApply);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(183, 0);
			this.panel4.Name = "panel4";
			this.panel4.Padding = new System.Windows.Forms.Padding(3, 11, 0, 11);
			this.panel4.Size = new System.Drawing.Size(90, 49);
			this.panel4.TabIndex = 1;
			// 
			// buttonApply
			// 
			this.buttonApply.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonApply.Location = new System.Drawing.Point(3, 11);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(87, 27);
			this.buttonApply.TabIndex = 0;
			this.buttonApply.Text = "Применить";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.button1_Click);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.buttonDefault);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(273, 0);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(3, 11, 0, 11);
			this.panel5.Size = new System.Drawing.Size(90, 49);
			this.panel5.TabIndex = 2;
			this.panel5.Visible = false;
			// 
			// buttonDefault
			// 
			this.buttonDefault.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonDefault.Location = new System.Drawing.Point(3, 11);
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(87, 27);
			this.buttonDefault.TabIndex = 0;
			this.buttonDefault.Text = "Отменить";
			this.buttonDefault.UseVisualStyleBackColor = true;
			this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
			// 
			// Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(385, 981);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings";
			this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Параметры";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DeviceSerialNumber)).EndInit();
			this.panelAPN.ResumeLayout(false);
			this.panelAPN.PerformLayout();
			this.panelPSM.ResumeLayout(false);
			this.panelPSM.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActiveTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TAU)).EndInit();
			this.panelLeakage.ResumeLayout(false);
			this.panelLeakage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LeakageLevel)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panelListenMode.ResumeLayout(false);
			this.panelListenMode.PerformLayout();
			this.panelMotionSensorCalibration.ResumeLayout(false);
			this.panelMotionSensorCalibration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MotionSensorCalibrationZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MotionSensorCalibrationY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MotionSensorCalibrationX)).EndInit();
			this.panelHostName.ResumeLayout(false);
			this.panelHostName.PerformLayout();
			this.panelSensor.ResumeLayout(false);
			this.panelSensor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.periodReadSensor)).EndInit();
			this.panelBattery.ResumeLayout(false);
			this.panelBattery.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.minBatteryLevel)).EndInit();
			this.panelRegTime.ResumeLayout(false);
			this.panelRegTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxRegTime)).EndInit();
			this.panelActiveTime.ResumeLayout(false);
			this.panelActiveTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxActiveTime)).EndInit();
			this.panelNetworkMode.ResumeLayout(false);
			this.panelNetworkMode.PerformLayout();
			this.panelDNS.ResumeLayout(false);
			this.panelDNS.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.NumericUpDown DeviceSerialNumber;
		private System.Windows.Forms.Label label31;
		public System.Windows.Forms.ComboBox DeviceTimeZone;
		private System.Windows.Forms.Label label30;
		public System.Windows.Forms.ComboBox DevicePeriod_m;
		private System.Windows.Forms.Label label29;
		public System.Windows.Forms.Panel panelAPN;
		public System.Windows.Forms.TextBox DeviceSecDNS;
		private System.Windows.Forms.Label label36;
		public System.Windows.Forms.TextBox DevicePriDNS;
		private System.Windows.Forms.Label label39;
		public System.Windows.Forms.TextBox DeviceAPN;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.Panel panelPSM;
		public System.Windows.Forms.ComboBox PSM;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.NumericUpDown ActiveTime;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.NumericUpDown TAU;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Panel panelLeakage;
		public System.Windows.Forms.NumericUpDown LeakageLevel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel6;
		public System.Windows.Forms.Panel panelHostName;
		public System.Windows.Forms.TextBox DeviceHostName;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.Panel panelActiveTime;
		public System.Windows.Forms.NumericUpDown maxRegTime;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.NumericUpDown maxActiveTime;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.Panel panelSensor;
		public System.Windows.Forms.NumericUpDown periodReadSensor;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button buttonRead;
		public System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button buttonDefault;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button buttonApply;
		public System.Windows.Forms.Panel panelMotionSensorCalibration;
		public System.Windows.Forms.NumericUpDown MotionSensorCalibrationZ;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.NumericUpDown MotionSensorCalibrationY;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.NumericUpDown MotionSensorCalibrationX;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.Panel panelListenMode;
		public System.Windows.Forms.ComboBox ListenMode;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Panel panelDNS;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label17;
		public System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.Panel panelNetworkMode;
		public System.Windows.Forms.ComboBox NetworkMode;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.Panel panelBattery;
		public System.Windows.Forms.NumericUpDown minBatteryLevel;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.Panel panelRegTime;
		public System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label6;
	}
}
