namespace ConfigurationTool {
	partial class SensorParametres {
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			panelFrame = new Panel();
			panelFields = new Panel();
			cbSensorPeriod = new ComboBox();
			label1 = new Label();
			cbArchivePeriod = new ComboBox();
			label2 = new Label();
			cbMaxTemperature = new ComboBox();
			label3 = new Label();
			cbMinTemperature = new ComboBox();
			label4 = new Label();
			cbControlTemperatureLimits = new ComboBox();
			label5 = new Label();
			cbMaxHumidity = new ComboBox();
			label6 = new Label();
			cbMinHumidity = new ComboBox();
			label7 = new Label();
			cbControlHumidityLimits = new ComboBox();
			label8 = new Label();
			cbBOR = new ComboBox();
			label9 = new Label();
			cbIsLocked = new ComboBox();
			label10 = new Label();
			cbBeep = new ComboBox();
			label11 = new Label();
			cbWirelessArchive = new ComboBox();
			label12 = new Label();
			panelBottom = new Panel();
			panelButton = new Panel();
			buttonApply = new Button();
			panelFrame.SuspendLayout();
			panelFields.SuspendLayout();
			panelBottom.SuspendLayout();
			panelButton.SuspendLayout();
			SuspendLayout();
			// 
			// panelFrame
			// 
			panelFrame.AutoSize = true;
			panelFrame.BackColor = Color.White;
			panelFrame.BorderStyle = BorderStyle.FixedSingle;
			panelFrame.Controls.Add(panelFields);
			panelFrame.Dock = DockStyle.Fill;
			panelFrame.Location = new Point(6, 6);
			panelFrame.Name = "panelFrame";
			panelFrame.Size = new Size(433, 361);
			panelFrame.TabIndex = 0;
			// 
			// panelFields
			// 
			panelFields.BackColor = Color.White;
			panelFields.Controls.Add(cbWirelessArchive);
			panelFields.Controls.Add(label12);
			panelFields.Controls.Add(cbBeep);
			panelFields.Controls.Add(label11);
			panelFields.Controls.Add(cbIsLocked);
			panelFields.Controls.Add(label10);
			panelFields.Controls.Add(cbBOR);
			panelFields.Controls.Add(label9);
			panelFields.Controls.Add(cbControlHumidityLimits);
			panelFields.Controls.Add(label8);
			panelFields.Controls.Add(cbMinHumidity);
			panelFields.Controls.Add(label7);
			panelFields.Controls.Add(cbMaxHumidity);
			panelFields.Controls.Add(label6);
			panelFields.Controls.Add(cbControlTemperatureLimits);
			panelFields.Controls.Add(label5);
			panelFields.Controls.Add(cbMinTemperature);
			panelFields.Controls.Add(label4);
			panelFields.Controls.Add(cbMaxTemperature);
			panelFields.Controls.Add(label3);
			panelFields.Controls.Add(cbArchivePeriod);
			panelFields.Controls.Add(label2);
			panelFields.Controls.Add(cbSensorPeriod);
			panelFields.Controls.Add(label1);
			panelFields.Dock = DockStyle.Fill;
			panelFields.Location = new Point(0, 0);
			panelFields.Name = "panelFields";
			panelFields.Size = new Size(431, 359);
			panelFields.TabIndex = 0;
			// 
			// cbSensorPeriod
			// 
			cbSensorPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbSensorPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
			cbSensorPeriod.Enabled = false;
			cbSensorPeriod.FormattingEnabled = true;
			cbSensorPeriod.Items.AddRange(new object[] {
			"1 секунда",
			"5 секунд",
			"10 секунд",
			"15 секунд",
			"30 секунд",
			"1 минута"});
			cbSensorPeriod.Location = new Point(261, 8);
			cbSensorPeriod.Name = "cbSensorPeriod";
			cbSensorPeriod.Size = new Size(157, 22);
			cbSensorPeriod.TabIndex = 1;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 10);
			label1.Name = "label1";
			label1.Size = new Size(154, 14);
			label1.TabIndex = 0;
			label1.Text = "Период опроса датчика:";
			// 
			// cbArchivePeriod
			// 
			cbArchivePeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbArchivePeriod.DropDownStyle = ComboBoxStyle.DropDownList;
			cbArchivePeriod.Enabled = false;
			cbArchivePeriod.FormattingEnabled = true;
			cbArchivePeriod.Items.AddRange(new object[] {
			"1 секунда",
			"5 секунд",
			"10 секунд",
			"15 секунд",
			"30 секунд",
			"1 минута",
			"5 минут",
			"10 минут",
			"15 минут",
			"30 минут",
			"1 час",
			"2 часа",
			"3 часа",
			"4 часа",
			"8 часов",
			"12 часов"});
			cbArchivePeriod.Location = new Point(261, 38);
			cbArchivePeriod.Name = "cbArchivePeriod";
			cbArchivePeriod.Size = new Size(157, 22);
			cbArchivePeriod.TabIndex = 3;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(14, 40);
			label2.Name = "label2";
			label2.Size = new Size(147, 14);
			label2.TabIndex = 2;
			label2.Text = "Период архивирования:";
			// 
			// cbMaxTemperature
			// 
			cbMaxTemperature.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbMaxTemperature.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMaxTemperature.Enabled = false;
			cbMaxTemperature.FormattingEnabled = true;
			cbMaxTemperature.Location = new Point(261, 68);
			cbMaxTemperature.Name = "cbMaxTemperature";
			cbMaxTemperature.Size = new Size(157, 22);
			cbMaxTemperature.TabIndex = 5;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(14, 70);
			label3.Name = "label3";
			label3.Size = new Size(189, 14);
			label3.TabIndex = 4;
			label3.Text = "Верхний предел температуры:";
			// 
			// cbMinTemperature
			// 
			cbMinTemperature.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbMinTemperature.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMinTemperature.Enabled = false;
			cbMinTemperature.FormattingEnabled = true;
			cbMinTemperature.Location = new Point(261, 98);
			cbMinTemperature.Name = "cbMinTemperature";
			cbMinTemperature.Size = new Size(157, 22);
			cbMinTemperature.TabIndex = 7;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(14, 100);
			label4.Name = "label4";
			label4.Size = new Size(182, 14);
			label4.TabIndex = 6;
			label4.Text = "Нижний предел температуры:";
			// 
			// cbControlTemperatureLimits
			// 
			cbControlTemperatureLimits.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbControlTemperatureLimits.DropDownStyle = ComboBoxStyle.DropDownList;
			cbControlTemperatureLimits.Enabled = false;
			cbControlTemperatureLimits.FormattingEnabled = true;
			cbControlTemperatureLimits.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			cbControlTemperatureLimits.Location = new Point(261, 128);
			cbControlTemperatureLimits.Name = "cbControlTemperatureLimits";
			cbControlTemperatureLimits.Size = new Size(157, 22);
			cbControlTemperatureLimits.TabIndex = 9;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new Point(14, 130);
			label5.Name = "label5";
			label5.Size = new Size(210, 14);
			label5.TabIndex = 8;
			label5.Text = "Контроль пределов температуры:";
			// 
			// cbMaxHumidity
			// 
			cbMaxHumidity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbMaxHumidity.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMaxHumidity.Enabled = false;
			cbMaxHumidity.FormattingEnabled = true;
			cbMaxHumidity.Location = new Point(261, 158);
			cbMaxHumidity.Name = "cbMaxHumidity";
			cbMaxHumidity.Size = new Size(157, 22);
			cbMaxHumidity.TabIndex = 11;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new Point(14, 160);
			label6.Name = "label6";
			label6.Size = new Size(175, 14);
			label6.TabIndex = 10;
			label6.Text = "Верхний предел влажности:";
			// 
			// cbMinHumidity
			// 
			cbMinHumidity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbMinHumidity.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMinHumidity.Enabled = false;
			cbMinHumidity.FormattingEnabled = true;
			cbMinHumidity.Location = new Point(261, 188);
			cbMinHumidity.Name = "cbMinHumidity";
			cbMinHumidity.Size = new Size(157, 22);
			cbMinHumidity.TabIndex = 13;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new Point(14, 190);
			label7.Name = "label7";
			label7.Size = new Size(168, 14);
			label7.TabIndex = 12;
			label7.Text = "Нижний предел влажности:";
			// 
			// cbControlHumidityLimits
			// 
			cbControlHumidityLimits.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbControlHumidityLimits.DropDownStyle = ComboBoxStyle.DropDownList;
			cbControlHumidityLimits.Enabled = false;
			cbControlHumidityLimits.FormattingEnabled = true;
			cbControlHumidityLimits.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			cbControlHumidityLimits.Location = new Point(261, 218);
			cbControlHumidityLimits.Name = "cbControlHumidityLimits";
			cbControlHumidityLimits.Size = new Size(157, 22);
			cbControlHumidityLimits.TabIndex = 15;
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new Point(14, 220);
			label8.Name = "label8";
			label8.Size = new Size(196, 14);
			label8.TabIndex = 14;
			label8.Text = "Контроль пределов влажности:";
			// 
			// cbBOR
			// 
			cbBOR.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbBOR.DropDownStyle = ComboBoxStyle.DropDownList;
			cbBOR.Enabled = false;
			cbBOR.FormattingEnabled = true;
			cbBOR.Items.AddRange(new object[] {
			"Уровень 1 (0x08)",
			"Уровень 2 (0x09)",
			"Уровень 3 (0x0A)",
			"Уровень 4 (0x0B)",
			"Уровень 5 (0x0C)"});
			cbBOR.Location = new Point(261, 248);
			cbBOR.Name = "cbBOR";
			cbBOR.Size = new Size(157, 22);
			cbBOR.TabIndex = 17;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new Point(14, 250);
			label9.Name = "label9";
			label9.Size = new Size(84, 14);
			label9.TabIndex = 16;
			label9.Text = "Уровень BOR:";
			// 
			// cbIsLocked
			// 
			cbIsLocked.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbIsLocked.DropDownStyle = ComboBoxStyle.DropDownList;
			cbIsLocked.Enabled = false;
			cbIsLocked.FormattingEnabled = true;
			cbIsLocked.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			cbIsLocked.Location = new Point(261, 278);
			cbIsLocked.Name = "cbIsLocked";
			cbIsLocked.Size = new Size(157, 22);
			cbIsLocked.TabIndex = 19;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new Point(14, 280);
			label10.Name = "label10";
			label10.Size = new Size(133, 14);
			label10.TabIndex = 18;
			label10.Text = "Блокировка датчика:";
			// 
			// cbBeep
			// 
			cbBeep.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbBeep.DropDownStyle = ComboBoxStyle.DropDownList;
			cbBeep.Enabled = false;
			cbBeep.FormattingEnabled = true;
			cbBeep.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			cbBeep.Location = new Point(261, 308);
			cbBeep.Name = "cbBeep";
			cbBeep.Size = new Size(157, 22);
			cbBeep.TabIndex = 21;
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new Point(14, 310);
			label11.Name = "label11";
			label11.Size = new Size(112, 14);
			label11.TabIndex = 20;
			label11.Text = "Звуковой сигнал:";
			// 
			// cbWirelessArchive
			// 
			cbWirelessArchive.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cbWirelessArchive.DropDownStyle = ComboBoxStyle.DropDownList;
			cbWirelessArchive.Enabled = false;
			cbWirelessArchive.FormattingEnabled = true;
			cbWirelessArchive.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			cbWirelessArchive.Location = new Point(261, 338);
			cbWirelessArchive.Name = "cbWirelessArchive";
			cbWirelessArchive.Size = new Size(157, 22);
			cbWirelessArchive.TabIndex = 23;
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new Point(14, 340);
			label12.Name = "label12";
			label12.Size = new Size(133, 14);
			label12.TabIndex = 22;
			label12.Text = "Беспроводной архив:";
			// 
			// panelBottom
			// 
			panelBottom.Controls.Add(panelButton);
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Location = new Point(6, 367);
			panelBottom.Name = "panelBottom";
			panelBottom.Padding = new Padding(10, 0, 10, 0);
			panelBottom.Size = new Size(433, 46);
			panelBottom.TabIndex = 1;
			// 
			// panelButton
			// 
			panelButton.Controls.Add(buttonApply);
			panelButton.Dock = DockStyle.Right;
			panelButton.Location = new Point(333, 0);
			panelButton.Name = "panelButton";
			panelButton.Padding = new Padding(3, 10, 0, 10);
			panelButton.Size = new Size(90, 46);
			panelButton.TabIndex = 0;
			// 
			// buttonApply
			// 
			buttonApply.Dock = DockStyle.Fill;
			buttonApply.Location = new Point(3, 10);
			buttonApply.Name = "buttonApply";
			buttonApply.Size = new Size(87, 26);
			buttonApply.TabIndex = 0;
			buttonApply.Text = "Применить";
			buttonApply.UseVisualStyleBackColor = true;
			buttonApply.Click += buttonApply_Click;
			// 
			// SensorParametres
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(445, 413);
			Controls.Add(panelFrame);
			Controls.Add(panelBottom);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SensorParametres";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Параметры датчиков";
			FormClosing += SensorParametres_FormClosing;
			panelFrame.ResumeLayout(false);
			panelFields.ResumeLayout(false);
			panelFields.PerformLayout();
			panelBottom.ResumeLayout(false);
			panelButton.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Panel panelFrame;
		private Panel panelFields;
		public ComboBox cbSensorPeriod;
		private Label label1;
		public ComboBox cbArchivePeriod;
		private Label label2;
		public ComboBox cbMaxTemperature;
		private Label label3;
		public ComboBox cbMinTemperature;
		private Label label4;
		public ComboBox cbControlTemperatureLimits;
		private Label label5;
		public ComboBox cbMaxHumidity;
		private Label label6;
		public ComboBox cbMinHumidity;
		private Label label7;
		public ComboBox cbControlHumidityLimits;
		private Label label8;
		public ComboBox cbBOR;
		private Label label9;
		public ComboBox cbIsLocked;
		private Label label10;
		public ComboBox cbBeep;
		private Label label11;
		public ComboBox cbWirelessArchive;
		private Label label12;
		private Panel panelBottom;
		private Panel panelButton;
		private Button buttonApply;
	}
}
