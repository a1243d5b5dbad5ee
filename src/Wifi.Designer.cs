namespace ConfigurationTool {
	partial class Wifi {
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
			panelList = new Panel();
			listAccessPoints = new ListView();
			columnHeaderSsid = new ColumnHeader();
			columnHeaderMac = new ColumnHeader();
			columnHeaderRssi = new ColumnHeader();
			columnHeaderChannel = new ColumnHeader();
			columnHeaderEncryption = new ColumnHeader();
			columnHeaderStatus = new ColumnHeader();
			panelSettings = new Panel();
			checkBoxManual = new CheckBox();
			labelStatus = new Label();
			MAC = new TextBox();
			label3 = new Label();
			Password = new TextBox();
			label2 = new Label();
			SSID = new TextBox();
			label1 = new Label();
			panelButtons = new Panel();
			buttonReload = new Button();
			buttonConfigure = new Button();
			buttonDisconnect = new Button();
			buttonConnect = new Button();
			panelList.SuspendLayout();
			panelSettings.SuspendLayout();
			panelButtons.SuspendLayout();
			SuspendLayout();
			// 
			// panelList
			// 
			panelList.BackColor = Color.White;
			panelList.BorderStyle = BorderStyle.FixedSingle;
			panelList.Controls.Add(listAccessPoints);
			panelList.Dock = DockStyle.Fill;
			panelList.Location = new Point(6, 6);
			panelList.Name = "panelList";
			panelList.Size = new Size(612, 248);
			panelList.TabIndex = 0;
			// 
			// listAccessPoints
			// 
			listAccessPoints.BorderStyle = BorderStyle.None;
			listAccessPoints.Columns.AddRange(new ColumnHeader[] {
			columnHeaderSsid,
			columnHeaderMac,
			columnHeaderRssi,
			columnHeaderChannel,
			columnHeaderEncryption,
			columnHeaderStatus});
			listAccessPoints.Dock = DockStyle.Fill;
			listAccessPoints.FullRowSelect = true;
			listAccessPoints.HideSelection = false;
			listAccessPoints.Location = new Point(0, 0);
			listAccessPoints.MultiSelect = false;
			listAccessPoints.Name = "listAccessPoints";
			listAccessPoints.Size = new Size(610, 246);
			listAccessPoints.TabIndex = 0;
			listAccessPoints.UseCompatibleStateImageBehavior = false;
			listAccessPoints.View = View.Details;
			listAccessPoints.SelectedIndexChanged += listAccessPoints_SelectedIndexChanged;
			listAccessPoints.DoubleClick += listAccessPoints_DoubleClick;
			// 
			// columnHeaderSsid
			// 
			columnHeaderSsid.Text = "SSID";
			columnHeaderSsid.Width = 150;
			// 
			// columnHeaderMac
			// 
			columnHeaderMac.Text = "MAC";
			columnHeaderMac.Width = 125;
			// 
			// columnHeaderRssi
			// 
			columnHeaderRssi.Text = "Сигнал";
			columnHeaderRssi.Width = 70;
			// 
			// columnHeaderChannel
			// 
			columnHeaderChannel.Text = "Канал";
			columnHeaderChannel.Width = 55;
			// 
			// columnHeaderEncryption
			// 
			columnHeaderEncryption.Text = "Шифрование";
			columnHeaderEncryption.Width = 100;
			// 
			// columnHeaderStatus
			// 
			columnHeaderStatus.Text = "Статус";
			columnHeaderStatus.Width = 100;
			// 
			// panelSettings
			// 
			panelSettings.BackColor = Color.White;
			panelSettings.BorderStyle = BorderStyle.FixedSingle;
			panelSettings.Controls.Add(checkBoxManual);
			panelSettings.Controls.Add(labelStatus);
			panelSettings.Controls.Add(MAC);
			panelSettings.Controls.Add(label3);
			panelSettings.Controls.Add(Password);
			panelSettings.Controls.Add(label2);
			panelSettings.Controls.Add(SSID);
			panelSettings.Controls.Add(label1);
			panelSettings.Dock = DockStyle.Bottom;
			panelSettings.Location = new Point(6, 254);
			panelSettings.Name = "panelSettings";
			panelSettings.Size = new Size(612, 132);
			panelSettings.TabIndex = 1;
			// 
			// checkBoxManual
			// 
			checkBoxManual.AutoCheck = false;
			checkBoxManual.AutoSize = true;
			checkBoxManual.Location = new Point(392, 10);
			checkBoxManual.Name = "checkBoxManual";
			checkBoxManual.Size = new Size(140, 18);
			checkBoxManual.TabIndex = 6;
			checkBoxManual.Text = "Ручное управление";
			checkBoxManual.UseVisualStyleBackColor = true;
			checkBoxManual.Click += checkBoxManual_Click;
			// 
			// labelStatus
			// 
			labelStatus.AutoEllipsis = true;
			labelStatus.Location = new Point(14, 102);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new Size(584, 18);
			labelStatus.TabIndex = 7;
			labelStatus.Text = "Нет данных от устройства";
			// 
			// MAC
			// 
			MAC.Location = new Point(110, 68);
			MAC.MaxLength = 17;
			MAC.Name = "MAC";
			MAC.Size = new Size(262, 22);
			MAC.TabIndex = 5;
			MAC.TextAlign = HorizontalAlignment.Right;
			MAC.TextChanged += MAC_TextChanged;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(14, 70);
			label3.Name = "label3";
			label3.Size = new Size(34, 14);
			label3.TabIndex = 4;
			label3.Text = "MAC:";
			// 
			// Password
			// 
			Password.Location = new Point(110, 38);
			Password.MaxLength = 32;
			Password.Name = "Password";
			Password.Size = new Size(262, 22);
			Password.TabIndex = 3;
			Password.TextAlign = HorizontalAlignment.Right;
			Password.TextChanged += Password_TextChanged;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(14, 40);
			label2.Name = "label2";
			label2.Size = new Size(52, 14);
			label2.TabIndex = 2;
			label2.Text = "Пароль:";
			// 
			// SSID
			// 
			SSID.Location = new Point(110, 8);
			SSID.MaxLength = 32;
			SSID.Name = "SSID";
			SSID.Size = new Size(262, 22);
			SSID.TabIndex = 1;
			SSID.TextAlign = HorizontalAlignment.Right;
			SSID.TextChanged += SSID_TextChanged;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 10);
			label1.Name = "label1";
			label1.Size = new Size(36, 14);
			label1.TabIndex = 0;
			label1.Text = "SSID:";
			// 
			// panelButtons
			// 
			panelButtons.Controls.Add(buttonReload);
			panelButtons.Controls.Add(buttonConfigure);
			panelButtons.Controls.Add(buttonDisconnect);
			panelButtons.Controls.Add(buttonConnect);
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Location = new Point(6, 386);
			panelButtons.Name = "panelButtons";
			panelButtons.Size = new Size(612, 46);
			panelButtons.TabIndex = 2;
			// 
			// buttonReload
			// 
			buttonReload.Location = new Point(0, 10);
			buttonReload.Name = "buttonReload";
			buttonReload.Size = new Size(130, 26);
			buttonReload.TabIndex = 0;
			buttonReload.Text = "Обновить список";
			buttonReload.UseVisualStyleBackColor = true;
			buttonReload.Click += buttonReload_Click;
			// 
			// buttonConfigure
			// 
			buttonConfigure.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonConfigure.Location = new Point(316, 10);
			buttonConfigure.Name = "buttonConfigure";
			buttonConfigure.Size = new Size(96, 26);
			buttonConfigure.TabIndex = 1;
			buttonConfigure.Text = "Настроить";
			buttonConfigure.UseVisualStyleBackColor = true;
			buttonConfigure.Click += buttonConfigure_Click;
			// 
			// buttonDisconnect
			// 
			buttonDisconnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonDisconnect.Location = new Point(416, 10);
			buttonDisconnect.Name = "buttonDisconnect";
			buttonDisconnect.Size = new Size(96, 26);
			buttonDisconnect.TabIndex = 2;
			buttonDisconnect.Text = "Отключить";
			buttonDisconnect.UseVisualStyleBackColor = true;
			buttonDisconnect.Click += buttonDisconnect_Click;
			// 
			// buttonConnect
			// 
			buttonConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonConnect.Location = new Point(516, 10);
			buttonConnect.Name = "buttonConnect";
			buttonConnect.Size = new Size(96, 26);
			buttonConnect.TabIndex = 3;
			buttonConnect.Text = "Подключить";
			buttonConnect.UseVisualStyleBackColor = true;
			buttonConnect.Click += buttonConnect_Click;
			// 
			// Wifi
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(624, 432);
			Controls.Add(panelList);
			Controls.Add(panelSettings);
			Controls.Add(panelButtons);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Wifi";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Настройка Wi-Fi";
			FormClosing += Wifi_FormClosing;
			panelList.ResumeLayout(false);
			panelSettings.ResumeLayout(false);
			panelSettings.PerformLayout();
			panelButtons.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private Panel panelList;
		private ListView listAccessPoints;
		private ColumnHeader columnHeaderSsid;
		private ColumnHeader columnHeaderMac;
		private ColumnHeader columnHeaderRssi;
		private ColumnHeader columnHeaderChannel;
		private ColumnHeader columnHeaderEncryption;
		private ColumnHeader columnHeaderStatus;
		private Panel panelSettings;
		private CheckBox checkBoxManual;
		private Label labelStatus;
		public TextBox MAC;
		private Label label3;
		public TextBox Password;
		private Label label2;
		public TextBox SSID;
		private Label label1;
		private Panel panelButtons;
		private Button buttonReload;
		private Button buttonConfigure;
		private Button buttonDisconnect;
		private Button buttonConnect;
	}
}
