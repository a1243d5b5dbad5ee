#nullable disable

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            label41.Size = new Size(97, 14);
            label41.TabIndex = 16;
            label41.Text = "Протечка воды:";
            // 
            // ElmerexStandardLeakage
            // 
            ElmerexStandardLeakage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ElmerexStandardLeakage.BackColor = Color.Transparent;
            ElmerexStandardLeakage.Location = new Point(131, 46);
            ElmerexStandardLeakage.Margin = new Padding(0);
            ElmerexStandardLeakage.Name = "ElmerexStandardLeakage";
            ElmerexStandardLeakage.Size = new Size(278, 20);
            ElmerexStandardLeakage.TabIndex = 17;
            ElmerexStandardLeakage.Text = "-";
            ElmerexStandardLeakage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.BackColor = Color.Transparent;
            label44.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label44.Location = new Point(14, 23);
            label44.Margin = new Padding(0);
            label44.Name = "label44";
            label44.Size = new Size(34, 14);
            label44.TabIndex = 9;
            label44.Text = "Кран";
            // 
            // ElmerexStandardValve
            // 
            ElmerexStandardValve.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ElmerexStandardValve.BackColor = Color.Transparent;
            ElmerexStandardValve.Location = new Point(74, 21);
            ElmerexStandardValve.Margin = new Padding(0);
            ElmerexStandardValve.Name = "ElmerexStandardValve";
            ElmerexStandardValve.Size = new Size(335, 20);
            ElmerexStandardValve.TabIndex = 10;
            ElmerexStandardValve.Text = "-";
            ElmerexStandardValve.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_Emergency_Info
            // 
            gb_Emergency_Info.Controls.Add(label9);
            gb_Emergency_Info.Controls.Add(label46);
            gb_Emergency_Info.Controls.Add(label55);
            gb_Emergency_Info.Controls.Add(label57);
            gb_Emergency_Info.Controls.Add(SensorLeakageABS);
            gb_Emergency_Info.Controls.Add(SensorCaseOpened);
            gb_Emergency_Info.Controls.Add(SensorLowLevelBat);
            gb_Emergency_Info.Controls.Add(SensorLeakage);
            gb_Emergency_Info.Dock = DockStyle.Top;
            gb_Emergency_Info.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_Emergency_Info.Location = new Point(1, 573);
            gb_Emergency_Info.Margin = new Padding(0, 5, 0, 5);
            gb_Emergency_Info.Name = "gb_Emergency_Info";
            gb_Emergency_Info.Padding = new Padding(0, 5, 0, 5);
            gb_Emergency_Info.Size = new Size(423, 123);
            gb_Emergency_Info.TabIndex = 10;
            gb_Emergency_Info.TabStop = false;
            gb_Emergency_Info.Text = "Аварийные сигналы";
            gb_Emergency_Info.Visible = false;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label9.Location = new Point(14, 98);
            label9.Margin = new Padding(0);
            label9.Name = "label9";
            label9.Size = new Size(72, 14);
            label9.TabIndex = 16;
            label9.Text = "Канал АЦП:";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.BackColor = Color.Transparent;
            label46.Location = new Point(14, 73);
            label46.Margin = new Padding(0);
            label46.Name = "label46";
            label46.Size = new Size(96, 14);
            label46.TabIndex = 14;
            label46.Text = "Открыт корпус:";
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.BackColor = Color.Transparent;
            label55.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label55.Location = new Point(14, 48);
            label55.Margin = new Padding(0);
            label55.Name = "label55";
            label55.Size = new Size(137, 14);
            label55.TabIndex = 7;
            label55.Text = "Низкий заряд батареи:";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.BackColor = Color.Transparent;
            label57.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label57.Location = new Point(14, 23);
            label57.Margin = new Padding(0);
            label57.Name = "label57";
            label57.Size = new Size(65, 14);
            label57.TabIndex = 0;
            label57.Text = "Протечка:";
            // 
            // SensorLeakageABS
            // 
            SensorLeakageABS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SensorLeakageABS.BackColor = Color.Transparent;
            SensorLeakageABS.Location = new Point(79, 96);
            SensorLeakageABS.Margin = new Padding(0);
            SensorLeakageABS.Name = "SensorLeakageABS";
            SensorLeakageABS.Size = new Size(330, 20);
            SensorLeakageABS.TabIndex = 17;
            SensorLeakageABS.Text = "-";
            SensorLeakageABS.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SensorCaseOpened
            // 
            SensorCaseOpened.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SensorCaseOpened.BackColor = Color.Transparent;
            SensorCaseOpened.Location = new Point(103, 71);
            SensorCaseOpened.Margin = new Padding(0);
            SensorCaseOpened.Name = "SensorCaseOpened";
            SensorCaseOpened.Size = new Size(306, 20);
            SensorCaseOpened.TabIndex = 15;
            SensorCaseOpened.Text = "-";
            SensorCaseOpened.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SensorLowLevelBat
            // 
            SensorLowLevelBat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SensorLowLevelBat.BackColor = Color.Transparent;
            SensorLowLevelBat.Location = new Point(144, 46);
            SensorLowLevelBat.Margin = new Padding(0);
            SensorLowLevelBat.Name = "SensorLowLevelBat";
            SensorLowLevelBat.Size = new Size(265, 20);
            SensorLowLevelBat.TabIndex = 8;
            SensorLowLevelBat.Text = "-";
            SensorLowLevelBat.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SensorLeakage
            // 
            SensorLeakage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SensorLeakage.BackColor = Color.Transparent;
            SensorLeakage.Location = new Point(72, 21);
            SensorLeakage.Margin = new Padding(0);
            SensorLeakage.Name = "SensorLeakage";
            SensorLeakage.Size = new Size(337, 20);
            SensorLeakage.TabIndex = 6;
            SensorLeakage.Text = "-";
            SensorLeakage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_Server_Info
            // 
            gb_Server_Info.Controls.Add(pbHostName);
            gb_Server_Info.Controls.Add(label47);
            gb_Server_Info.Controls.Add(ServerSpeed);
            gb_Server_Info.Controls.Add(label5);
            gb_Server_Info.Controls.Add(label27);
            gb_Server_Info.Controls.Add(ServerStatus);
            gb_Server_Info.Controls.Add(ServerAddressPort);
            gb_Server_Info.Dock = DockStyle.Top;
            gb_Server_Info.Location = new Point(1, 500);
            gb_Server_Info.Margin = new Padding(0, 5, 0, 5);
            gb_Server_Info.Name = "gb_Server_Info";
            gb_Server_Info.Padding = new Padding(0, 5, 0, 5);
            gb_Server_Info.Size = new Size(423, 73);
            gb_Server_Info.TabIndex = 17;
            gb_Server_Info.TabStop = false;
            gb_Server_Info.Text = "Сервер";
            gb_Server_Info.Visible = false;
            // 
            // pbHostName
            // 
            pbHostName.Image = (Image)resources.GetObject("pbHostName.Image");
            pbHostName.Location = new Point(79, 20);
            pbHostName.Name = "pbHostName";
            pbHostName.Size = new Size(20, 20);
            pbHostName.SizeMode = PictureBoxSizeMode.Zoom;
            pbHostName.TabIndex = 208;
            pbHostName.TabStop = false;
            pbHostName.Click += pbHostName_Click;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.BackColor = Color.Transparent;
            label47.Location = new Point(14, 73);
            label47.Margin = new Padding(0);
            label47.Name = "label47";
            label47.Size = new Size(63, 14);
            label47.TabIndex = 8;
            label47.Text = "Скорость:";
            // 
            // ServerSpeed
            // 
            ServerSpeed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ServerSpeed.BackColor = Color.Transparent;
            ServerSpeed.Location = new Point(55, 71);
            ServerSpeed.Margin = new Padding(0);
            ServerSpeed.Name = "ServerSpeed";
            ServerSpeed.Size = new Size(354, 20);
            ServerSpeed.TabIndex = 9;
            ServerSpeed.Text = "-";
            ServerSpeed.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Location = new Point(14, 48);
            label5.Margin = new Padding(0);
            label5.Name = "label5";
            label5.Size = new Size(48, 14);
            label5.TabIndex = 1;
            label5.Text = "Статус:";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.BackColor = Color.Transparent;
            label27.Location = new Point(14, 23);
            label27.Margin = new Padding(0);
            label27.Name = "label27";
            label27.Size = new Size(66, 14);
            label27.TabIndex = 0;
            label27.Text = "Hostname:";
            // 
            // ServerStatus
            // 
            ServerStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ServerStatus.BackColor = Color.Transparent;
            ServerStatus.Location = new Point(64, 46);
            ServerStatus.Margin = new Padding(0);
            ServerStatus.Name = "ServerStatus";
            ServerStatus.Size = new Size(345, 20);
            ServerStatus.TabIndex = 7;
            ServerStatus.Text = "-";
            ServerStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ServerAddressPort
            // 
            ServerAddressPort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ServerAddressPort.BackColor = Color.Transparent;
            ServerAddressPort.Location = new Point(102, 21);
            ServerAddressPort.Margin = new Padding(0);
            ServerAddressPort.Name = "ServerAddressPort";
            ServerAddressPort.Size = new Size(307, 20);
            ServerAddressPort.TabIndex = 6;
            ServerAddressPort.Text = "-";
            ServerAddressPort.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_Lora_Info
            // 
            gb_Lora_Info.Controls.Add(eeprom);
            gb_Lora_Info.Controls.Add(label132);
            gb_Lora_Info.Controls.Add(label126);
            gb_Lora_Info.Controls.Add(Speaker);
            gb_Lora_Info.Controls.Add(label138);
            gb_Lora_Info.Controls.Add(sdCard);
            gb_Lora_Info.Controls.Add(label136);
            gb_Lora_Info.Controls.Add(loraStatus);
            gb_Lora_Info.Dock = DockStyle.Top;
            gb_Lora_Info.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_Lora_Info.Location = new Point(1, 372);
            gb_Lora_Info.Margin = new Padding(0, 5, 0, 5);
            gb_Lora_Info.Name = "gb_Lora_Info";
            gb_Lora_Info.Padding = new Padding(14, 5, 14, 14);
            gb_Lora_Info.Size = new Size(423, 128);
            gb_Lora_Info.TabIndex = 27;
            gb_Lora_Info.TabStop = false;
            gb_Lora_Info.Text = "Дополнительно";
            gb_Lora_Info.Visible = false;
            // 
            // eeprom
            // 
            eeprom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            eeprom.BackColor = Color.Transparent;
            eeprom.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            eeprom.Location = new Point(119, 21);
            eeprom.Margin = new Padding(0);
            eeprom.Name = "eeprom";
            eeprom.Size = new Size(290, 20);
            eeprom.TabIndex = 218;
            eeprom.Text = "-";
            eeprom.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label132
            // 
            label132.AutoSize = true;
            label132.BackColor = Color.Transparent;
            label132.Location = new Point(14, 23);
            label132.Margin = new Padding(0);
            label132.Name = "label132";
            label132.Size = new Size(57, 14);
            label132.TabIndex = 217;
            label132.Text = "EEPROM:";
            // 
            // label126
            // 
            label126.AutoSize = true;
            label126.BackColor = Color.Transparent;
            label126.Location = new Point(14, 98);
            label126.Margin = new Padding(0);
            label126.Name = "label126";
            label126.Size = new Size(48, 14);
            label126.TabIndex = 24;
            label126.Text = "Статус:";
            // 
            // Speaker
            // 
            Speaker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Speaker.BackColor = Color.Transparent;
            Speaker.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Speaker.Location = new Point(119, 71);
            Speaker.Margin = new Padding(0);
            Speaker.Name = "Speaker";
            Speaker.Size = new Size(290, 20);
            Speaker.TabIndex = 216;
            Speaker.Text = "-";
            Speaker.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label138
            // 
            label138.AutoSize = true;
            label138.BackColor = Color.Transparent;
            label138.Location = new Point(14, 73);
            label138.Margin = new Padding(0);
            label138.Name = "label138";
            label138.Size = new Size(53, 14);
            label138.TabIndex = 215;
            label138.Text = "Зуммер:";
            // 
            // sdCard
            // 
            sdCard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            sdCard.BackColor = Color.Transparent;
            sdCard.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            sdCard.Location = new Point(119, 46);
            sdCard.Margin = new Padding(0);
            sdCard.Name = "sdCard";
            sdCard.Size = new Size(290, 20);
            sdCard.TabIndex = 214;
            sdCard.Text = "-";
            sdCard.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label136
            // 
            label136.AutoSize = true;
            label136.BackColor = Color.Transparent;
            label136.Location = new Point(14, 48);
            label136.Margin = new Padding(0);
            label136.Name = "label136";
            label136.Size = new Size(61, 14);
            label136.TabIndex = 213;
            label136.Text = "SD карта:";
            // 
            // loraStatus
            // 
            loraStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            loraStatus.BackColor = Color.Transparent;
            loraStatus.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            loraStatus.Location = new Point(55, 96);
            loraStatus.Margin = new Padding(0);
            loraStatus.Name = "loraStatus";
            loraStatus.Size = new Size(354, 20);
            loraStatus.TabIndex = 206;
            loraStatus.Text = "-";
            loraStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_WiFi_Info
            // 
            gb_WiFi_Info.Controls.Add(pbWifi);
            gb_WiFi_Info.Controls.Add(wifiStatus);
            gb_WiFi_Info.Controls.Add(label116);
            gb_WiFi_Info.Controls.Add(label117);
            gb_WiFi_Info.Controls.Add(wifiRSSI);
            gb_WiFi_Info.Controls.Add(label119);
            gb_WiFi_Info.Controls.Add(wifiLocalMacAddress);
            gb_WiFi_Info.Controls.Add(label121);
            gb_WiFi_Info.Controls.Add(wifiLocalIpAddress);
            gb_WiFi_Info.Controls.Add(label123);
            gb_WiFi_Info.Controls.Add(wifiMacAddress);
            gb_WiFi_Info.Controls.Add(label125);
            gb_WiFi_Info.Controls.Add(wifiSSID);
            gb_WiFi_Info.Dock = System.Windows.Forms.DockStyle.Top;
            gb_WiFi_Info.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_WiFi_Info.Location = new Point(1, 199);
            gb_WiFi_Info.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            gb_WiFi_Info.Name = "gb_WiFi_Info";
            gb_WiFi_Info.Padding = new System.Windows.Forms.Padding(14, 5, 14, 14);
            gb_WiFi_Info.Size = new Size(423, 173);
            gb_WiFi_Info.TabIndex = 23;
            gb_WiFi_Info.TabStop = false;
            gb_WiFi_Info.Text = "Wi-Fi";
            gb_WiFi_Info.Visible = false;
            // 
            // pbWifi
            // 
            pbWifi.Image = (Image)resources.GetObject("pbWifi.Image");
            pbWifi.Location = new Point(109, 20);
            pbWifi.Name = "pbWifi";
            pbWifi.Size = new Size(20, 20);
            pbWifi.SizeMode = PictureBoxSizeMode.Zoom;
            pbWifi.TabIndex = 207;
            pbWifi.TabStop = false;
            pbWifi.Click += wiFiToolStripMenuItem_Click;
            // 
            // wifiStatus
            // 
            wifiStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wifiStatus.BackColor = Color.Transparent;
            wifiStatus.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            wifiStatus.Location = new Point(67, 146);
            wifiStatus.Margin = new Padding(0);
            wifiStatus.Name = "wifiStatus";
            wifiStatus.Size = new Size(342, 20);
            wifiStatus.TabIndex = 206;
            wifiStatus.Text = "-";
            wifiStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label116
            // 
            label116.AutoSize = true;
            label116.BackColor = Color.Transparent;
            label116.Location = new Point(14, 148);
            label116.Margin = new Padding(0);
            label116.Name = "label116";
            label116.Size = new Size(48, 14);
            label116.TabIndex = 24;
            label116.Text = "Статус:";
            // 
            // label117
            // 
            label117.AutoSize = true;
            label117.BackColor = Color.Transparent;
            label117.Location = new Point(14, 123);
            label117.Margin = new Padding(0);
            label117.Name = "label117";
            label117.Size = new Size(106, 14);
            label117.TabIndex = 22;
            label117.Text = "Уровень сигнала:";
            // 
            // wifiRSSI
            // 
            wifiRSSI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wifiRSSI.BackColor = Color.Transparent;
            wifiRSSI.Location = new Point(120, 121);
            wifiRSSI.Margin = new Padding(0);
            wifiRSSI.Name = "wifiRSSI";
            wifiRSSI.Size = new Size(289, 20);
            wifiRSSI.TabIndex = 23;
            wifiRSSI.Text = "-";
            wifiRSSI.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label119
            // 
            label119.AutoSize = true;
            label119.BackColor = Color.Transparent;
            label119.Location = new Point(14, 98);
            label119.Margin = new Padding(0);
            label119.Name = "label119";
            label119.Size = new Size(72, 14);
            label119.TabIndex = 20;
            label119.Text = "MAC-адрес:";
            // 
            // wifiLocalMacAddress
            // 
            wifiLocalMacAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wifiLocalMacAddress.BackColor = Color.Transparent;
            wifiLocalMacAddress.ContextMenuStrip = contextMenuStrip1;
            wifiLocalMacAddress.Location = new Point(158, 96);
            wifiLocalMacAddress.Margin = new Padding(0);
            wifiLocalMacAddress.Name = "wifiLocalMacAddress";
            wifiLocalMacAddress.Size = new Size(251, 20);
            wifiLocalMacAddress.TabIndex = 21;
            wifiLocalMacAddress.Text = "-";
            wifiLocalMacAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label121
            // 
            label121.AutoSize = true;
            label121.BackColor = Color.Transparent;
            label121.Location = new Point(14, 73);
            label121.Margin = new Padding(0);
            label121.Name = "label121";
            label121.Size = new Size(125, 14);
            label121.TabIndex = 18;
            label121.Text = "Локальный IP-адрес:";
            // 
            // wifiLocalIpAddress
            // 
            wifiLocalIpAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wifiLocalIpAddress.BackColor = Color.Transparent;
            wifiLocalIpAddress.Location = new Point(139, 71);
            wifiLocalIpAddress.Margin = new Padding(0);
            wifiLocalIpAddress.Name = "wifiLocalIpAddress";
            wifiLocalIpAddress.Size = new Size(270, 20);
            wifiLocalIpAddress.TabIndex = 19;
            wifiLocalIpAddress.Text = "-";
            wifiLocalIpAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label123
            // 
            label123.AutoSize = true;
            label123.BackColor = Color.Transparent;
            label123.Location = new Point(14, 48);
            label123.Margin = new Padding(0);
            label123.Name = "label123";
            label123.Size = new Size(158, 14);
            label123.TabIndex = 16;
            label123.Text = "MAC-адрес точки доступа:";
            // 
            // wifiMacAddress
            // 
            wifiMacAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wifiMacAddress.BackColor = Color.Transparent;
            wifiMacAddress.Location = new Point(110, 46);
            wifiMacAddress.Margin = new Padding(0);
            wifiMacAddress.Name = "wifiMacAddress";
            wifiMacAddress.Size = new Size(299, 20);
            wifiMacAddress.TabIndex = 17;
            wifiMacAddress.Text = "-";
            wifiMacAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label125
            // 
            label125.AutoSize = true;
            label125.BackColor = Color.Transparent;
            label125.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label125.Location = new Point(14, 23);
            label125.Margin = new Padding(0);
            label125.Name = "label125";
            label125.Size = new Size(94, 14);
            label125.TabIndex = 9;
            label125.Text = "Точка доступа:";
            // 
            // wifiSSID
            // 
            wifiSSID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wifiSSID.BackColor = Color.Transparent;
            wifiSSID.Location = new Point(132, 21);
            wifiSSID.Margin = new Padding(0);
            wifiSSID.Name = "wifiSSID";
            wifiSSID.Size = new Size(277, 20);
            wifiSSID.TabIndex = 10;
            wifiSSID.Text = "-";
            wifiSSID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_Network_Info
            // 
            gb_Network_Info.AutoSize = true;
            gb_Network_Info.Controls.Add(panel_Network_Info_part2);
            gb_Network_Info.Controls.Add(panel_Network_Info_part1);
            gb_Network_Info.Dock = DockStyle.Top;
            gb_Network_Info.Location = new Point(1, 1);
            gb_Network_Info.Margin = new Padding(0, 5, 0, 5);
            gb_Network_Info.Name = "gb_Network_Info";
            gb_Network_Info.Padding = new Padding(0, 3, 0, 3);
            gb_Network_Info.Size = new Size(423, 198);
            gb_Network_Info.TabIndex = 8;
            gb_Network_Info.TabStop = false;
            gb_Network_Info.Text = "Сеть";
            gb_Network_Info.Visible = false;
            gb_Network_Info.Enter += gb_Network_Info_Enter;
            // 
            // panel_Network_Info_part2
            // 
            panel_Network_Info_part2.BackColor = Color.Transparent;
            panel_Network_Info_part2.Controls.Add(label120);
            panel_Network_Info_part2.Controls.Add(NetworkMode);
            panel_Network_Info_part2.Controls.Add(pbPSMAttention);
            panel_Network_Info_part2.Controls.Add(pbApn);
            panel_Network_Info_part2.Controls.Add(label7);
            panel_Network_Info_part2.Controls.Add(label4);
            panel_Network_Info_part2.Controls.Add(NetPSM);
            panel_Network_Info_part2.Controls.Add(NetAPN);
            panel_Network_Info_part2.Dock = DockStyle.Top;
            panel_Network_Info_part2.Location = new Point(0, 119);
            panel_Network_Info_part2.Name = "panel_Network_Info_part2";
            panel_Network_Info_part2.Size = new Size(423, 76);
            panel_Network_Info_part2.TabIndex = 212;
            // 
            // label120
            // 
            label120.AutoSize = true;
            label120.BackColor = Color.Transparent;
            label120.Location = new Point(14, 55);
            label120.Margin = new Padding(0);
            label120.Name = "label120";
            label120.Size = new Size(50, 14);
            label120.TabIndex = 217;
            label120.Text = "Режим:";
            // 
            // NetworkMode
            // 
            NetworkMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NetworkMode.BackColor = Color.Transparent;
            NetworkMode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            NetworkMode.Location = new Point(67, 53);
            NetworkMode.Margin = new Padding(0);
            NetworkMode.Name = "NetworkMode";
            NetworkMode.Size = new Size(342, 20);
            NetworkMode.TabIndex = 218;
            NetworkMode.Text = "-";
            NetworkMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pbPSMAttention
            // 
            pbPSMAttention.Image = (Image)resources.GetObject("pbPSMAttention.Image");
            pbPSMAttention.Location = new Point(49, 28);
            pbPSMAttention.Name = "pbPSMAttention";
            pbPSMAttention.Size = new Size(20, 20);
            pbPSMAttention.SizeMode = PictureBoxSizeMode.Zoom;
            pbPSMAttention.TabIndex = 216;
            pbPSMAttention.TabStop = false;
            pbPSMAttention.Visible = false;
            // 
            // pbApn
            // 
            pbApn.Image = (Image)resources.GetObject("pbApn.Image");
            pbApn.Location = new Point(49, 3);
            pbApn.Name = "pbApn";
            pbApn.Size = new Size(20, 20);
            pbApn.SizeMode = PictureBoxSizeMode.Zoom;
            pbApn.TabIndex = 215;
            pbApn.TabStop = false;
            pbApn.Click += pbApn_Click;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Location = new Point(14, 30);
            label7.Margin = new Padding(0);
            label7.Name = "label7";
            label7.Size = new Size(34, 14);
            label7.TabIndex = 213;
            label7.Text = "PSM:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Location = new Point(14, 5);
            label4.Margin = new Padding(0);
            label4.Name = "label4";
            label4.Size = new Size(34, 14);
            label4.TabIndex = 211;
            label4.Text = "APN:";
            // 
            // NetPSM
            // 
            NetPSM.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NetPSM.BackColor = Color.Transparent;
            NetPSM.Location = new Point(86, 28);
            NetPSM.Margin = new Padding(0);
            NetPSM.Name = "NetPSM";
            NetPSM.Size = new Size(323, 20);
            NetPSM.TabIndex = 214;
            NetPSM.Text = "-";
            NetPSM.TextAlign = ContentAlignment.MiddleRight;
            // 
            // NetAPN
            // 
            NetAPN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NetAPN.BackColor = Color.Transparent;
            NetAPN.Location = new Point(76, 3);
            NetAPN.Margin = new Padding(0);
            NetAPN.Name = "NetAPN";
            NetAPN.Size = new Size(333, 20);
            NetAPN.TabIndex = 212;
            NetAPN.Text = "-";
            NetAPN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel_Network_Info_part1
            // 
            panel_Network_Info_part1.BackColor = Color.Transparent;
            panel_Network_Info_part1.Controls.Add(label10);
            panel_Network_Info_part1.Controls.Add(label11);
            panel_Network_Info_part1.Controls.Add(label12);
            panel_Network_Info_part1.Controls.Add(label13);
            panel_Network_Info_part1.Controls.Add(NetSNR);
            panel_Network_Info_part1.Controls.Add(NetRSSI);
            panel_Network_Info_part1.Controls.Add(NetBand);
            panel_Network_Info_part1.Controls.Add(NetStatus);
            panel_Network_Info_part1.Dock = DockStyle.Top;
            panel_Network_Info_part1.Location = new Point(0, 18);
            panel_Network_Info_part1.Name = "panel_Network_Info_part1";
            panel_Network_Info_part1.Size = new Size(423, 101);
            panel_Network_Info_part1.TabIndex = 211;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Location = new Point(14, 80);
            label10.Margin = new Padding(0);
            label10.Name = "label10";
            label10.Size = new Size(33, 14);
            label10.TabIndex = 18;
            label10.Text = "SNR:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.Transparent;
            label11.Location = new Point(14, 55);
            label11.Margin = new Padding(0);
            label11.Name = "label11";
            label11.Size = new Size(36, 14);
            label11.TabIndex = 17;
            label11.Text = "RSSI:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Location = new Point(14, 30);
            label12.Margin = new Padding(0);
            label12.Name = "label12";
            label12.Size = new Size(38, 14);
            label12.TabIndex = 16;
            label12.Text = "Band:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.Transparent;
            label13.Location = new Point(14, 5);
            label13.Margin = new Padding(0);
            label13.Name = "label13";
            label13.Size = new Size(48, 14);
            label13.TabIndex = 15;
            label13.Text = "Статус:";
            // 
            // NetSNR
            // 
            NetSNR.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NetSNR.BackColor = Color.Transparent;
            NetSNR.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            NetSNR.Location = new Point(40, 78);
            NetSNR.Margin = new Padding(0);
            NetSNR.Name = "NetSNR";
            NetSNR.Size = new Size(369, 20);
            NetSNR.TabIndex = 22;
            NetSNR.Text = "-";
            NetSNR.TextAlign = ContentAlignment.MiddleRight;
            // 
            // NetRSSI
            // 
            NetRSSI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NetRSSI.BackColor = Color.Transparent;
            NetRSSI.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            NetRSSI.Location = new Point(46, 53);
            NetRSSI.Margin = new Padding(0);
            NetRSSI.Name = "NetRSSI";
            NetRSSI.Size = new Size(363, 20);
            NetRSSI.TabIndex = 21;
            NetRSSI.Text = "-";
            NetRSSI.TextAlign = ContentAlignment.MiddleRight;
            // 
            // NetBand
            // 
            NetBand.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NetBand.BackColor = Color.Transparent;
            NetBand.Location = new Point(49, 28);
            NetBand.Margin = new Padding(0);
            NetBand.Name = "NetBand";
            NetBand.Size = new Size(360, 20);
            NetBand.TabIndex = 20;
            NetBand.Text = "-";
            NetBand.TextAlign = ContentAlignment.MiddleRight;
            // 
            // NetStatus
            // 
            NetStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NetStatus.BackColor = Color.Transparent;
            NetStatus.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            NetStatus.Location = new Point(55, 3);
            NetStatus.Margin = new Padding(0);
            NetStatus.Name = "NetStatus";
            NetStatus.Size = new Size(354, 20);
            NetStatus.TabIndex = 19;
            NetStatus.Text = "-";
            NetStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel_left
            // 
            panel_left.AutoScroll = true;
            panel_left.AutoScrollMinSize = new Size(0, 400);
            panel_left.BackColor = Color.White;
            panel_left.Controls.Add(gb_Service_Info);
            panel_left.Controls.Add(gb_Tuya_Info);
            panel_left.Controls.Add(gb_Device_Info);
            panel_left.Dock = DockStyle.Left;
            panel_left.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            panel_left.Location = new Point(7, 5);
            panel_left.Margin = new Padding(0, 5, 0, 5);
            panel_left.Name = "panel_left";
            panel_left.Padding = new Padding(1);
            panel_left.Size = new Size(442, 624);
            panel_left.TabIndex = 8;
            // 
            // gb_Service_Info
            // 
            gb_Service_Info.Controls.Add(modemErrorCode);
            gb_Service_Info.Controls.Add(label135);
            gb_Service_Info.Controls.Add(modemSimState);
            gb_Service_Info.Controls.Add(label62);
            gb_Service_Info.Controls.Add(DeviceRNG);
            gb_Service_Info.Controls.Add(label15);
            gb_Service_Info.Controls.Add(DeviceStage);
            gb_Service_Info.Controls.Add(label52);
            gb_Service_Info.Controls.Add(DeviceUpdCounter);
            gb_Service_Info.Controls.Add(label14);
            gb_Service_Info.Dock = System.Windows.Forms.DockStyle.Top;
            gb_Service_Info.Location = new Point(1, 472);
            gb_Service_Info.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            gb_Service_Info.Name = "gb_Service_Info";
            gb_Service_Info.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            gb_Service_Info.Size = new Size(440, 148);
            gb_Service_Info.TabIndex = 11;
            gb_Service_Info.TabStop = false;
            gb_Service_Info.Text = "Служебная информация";
            gb_Service_Info.Visible = false;
            // 
            // modemErrorCode
            // 
            modemErrorCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            modemErrorCode.BackColor = Color.Transparent;
            modemErrorCode.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            modemErrorCode.Location = new Point(105, 121);
            modemErrorCode.Margin = new Padding(0);
            modemErrorCode.Name = "modemErrorCode";
            modemErrorCode.Size = new Size(321, 20);
            modemErrorCode.TabIndex = 19;
            modemErrorCode.Text = "-";
            modemErrorCode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label135
            // 
            label135.AutoSize = true;
            label135.BackColor = Color.Transparent;
            label135.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label135.Location = new Point(14, 123);
            label135.Margin = new Padding(0);
            label135.Name = "label135";
            label135.Size = new Size(83, 14);
            label135.TabIndex = 18;
            label135.Text = "lastErrorCode:";
            // 
            // modemSimState
            // 
            modemSimState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            modemSimState.BackColor = Color.Transparent;
            modemSimState.Location = new Point(105, 96);
            modemSimState.Margin = new Padding(0);
            modemSimState.Name = "modemSimState";
            modemSimState.Size = new Size(321, 20);
            modemSimState.TabIndex = 17;
            modemSimState.Text = "-";
            modemSimState.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.BackColor = Color.Transparent;
            label62.Location = new Point(14, 98);
            label62.Margin = new Padding(0);
            label62.Name = "label62";
            label62.Size = new Size(84, 14);
            label62.TabIndex = 16;
            label62.Text = "modem state:";
            // 
            // DeviceRNG
            // 
            DeviceRNG.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DeviceRNG.BackColor = Color.Transparent;
            DeviceRNG.Location = new Point(40, 71);
            DeviceRNG.Margin = new Padding(0);
        }
    }
}
