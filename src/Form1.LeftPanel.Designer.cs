using System.Windows.Forms;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        private void InitializeComponentPart5()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));

            // 
            // DeviceRNG
            // 
            this.DeviceRNG.Name = "DeviceRNG";
            this.DeviceRNG.Size = new System.Drawing.Size(386, 20);
            this.DeviceRNG.TabIndex = 11;
            this.DeviceRNG.Text = "-";
            this.DeviceRNG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(14, 73);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 14);
            this.label15.TabIndex = 10;
            this.label15.Text = "rng:";

            // 
            // DeviceStage
            // 
            this.DeviceStage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceStage.BackColor = System.Drawing.Color.Transparent;
            this.DeviceStage.Location = new System.Drawing.Point(48, 46);
            this.DeviceStage.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceStage.Name = "DeviceStage";
            this.DeviceStage.Size = new System.Drawing.Size(378, 20);
            this.DeviceStage.TabIndex = 9;
            this.DeviceStage.Text = "-";
            this.DeviceStage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Location = new System.Drawing.Point(14, 48);
            this.label52.Margin = new System.Windows.Forms.Padding(0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(41, 14);
            this.label52.TabIndex = 8;
            this.label52.Text = "stage:";

            // 
            // DeviceUpdCounter
            // 
            this.DeviceUpdCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceUpdCounter.BackColor = System.Drawing.Color.Transparent;
            this.DeviceUpdCounter.Location = new System.Drawing.Point(43, 21);
            this.DeviceUpdCounter.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceUpdCounter.Name = "DeviceUpdCounter";
            this.DeviceUpdCounter.Size = new System.Drawing.Size(383, 20);
            this.DeviceUpdCounter.TabIndex = 7;
            this.DeviceUpdCounter.Text = "-";
            this.DeviceUpdCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(14, 23);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "upd:";

            // 
            // gb_Tuya_Info
            // 
            this.gb_Tuya_Info.Controls.Add(this.TuyaStatus);
            this.gb_Tuya_Info.Controls.Add(this.label65);
            this.gb_Tuya_Info.Controls.Add(this.TuyaPID);
            this.gb_Tuya_Info.Controls.Add(this.label69);
            this.gb_Tuya_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_Tuya_Info.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gb_Tuya_Info.Location = new System.Drawing.Point(1, 399);
            this.gb_Tuya_Info.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_Tuya_Info.Name = "gb_Tuya_Info";
            this.gb_Tuya_Info.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_Tuya_Info.Size = new System.Drawing.Size(440, 73);
            this.gb_Tuya_Info.TabIndex = 18;
            this.gb_Tuya_Info.TabStop = false;
            this.gb_Tuya_Info.Text = "Tuya";
            this.gb_Tuya_Info.Visible = false;
            // 
            // TuyaStatus
            // 
            this.TuyaStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TuyaStatus.BackColor = System.Drawing.Color.Transparent;
            this.TuyaStatus.Location = new System.Drawing.Point(58, 46);
            this.TuyaStatus.Margin = new System.Windows.Forms.Padding(0);
            this.TuyaStatus.Name = "TuyaStatus";
            this.TuyaStatus.Size = new System.Drawing.Size(368, 20);
            this.TuyaStatus.TabIndex = 13;
            this.TuyaStatus.Text = "-";
            this.TuyaStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label65.Location = new System.Drawing.Point(14, 48);
            this.label65.Margin = new System.Windows.Forms.Padding(0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(48, 14);
            this.label65.TabIndex = 12;
            this.label65.Text = "Статус:";

            // 
            // TuyaPID
            // 
            this.TuyaPID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TuyaPID.BackColor = System.Drawing.Color.Transparent;
            this.TuyaPID.Location = new System.Drawing.Point(46, 21);
            this.TuyaPID.Margin = new System.Windows.Forms.Padding(0);
            this.TuyaPID.Name = "TuyaPID";
            this.TuyaPID.Size = new System.Drawing.Size(380, 20);
            this.TuyaPID.TabIndex = 5;
            this.TuyaPID.Text = "-";
            this.TuyaPID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.BackColor = System.Drawing.Color.Transparent;
            this.label69.Location = new System.Drawing.Point(14, 23);
            this.label69.Margin = new System.Windows.Forms.Padding(0);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(30, 14);
            this.label69.TabIndex = 2;
            this.label69.Text = "PID:";

            // 
            // gb_Device_Info
            // 
            this.gb_Device_Info.Controls.Add(this.DeviceCap);
            this.gb_Device_Info.Controls.Add(this.label25);
            this.gb_Device_Info.Controls.Add(this.pbFirmwareAttention);
            this.gb_Device_Info.Controls.Add(this.label51);
            this.gb_Device_Info.Controls.Add(this.label50);
            this.gb_Device_Info.Controls.Add(this.label49);
            this.gb_Device_Info.Controls.Add(this.label45);
            this.gb_Device_Info.Controls.Add(this.label18);
            this.gb_Device_Info.Controls.Add(this.label20);
            this.gb_Device_Info.Controls.Add(this.label22);
            this.gb_Device_Info.Controls.Add(this.label19);
            this.gb_Device_Info.Controls.Add(this.label24);
            this.gb_Device_Info.Controls.Add(this.label21);
            this.gb_Device_Info.Controls.Add(this.label38);
            this.gb_Device_Info.Controls.Add(this.label23);
            this.gb_Device_Info.Controls.Add(this.label43);
            this.gb_Device_Info.Controls.Add(this.label35);
            this.gb_Device_Info.Controls.Add(this.DeviceQueue);
            this.gb_Device_Info.Controls.Add(this.DeviceStatus);
            this.gb_Device_Info.Controls.Add(this.DeviceConnectTime);
            this.gb_Device_Info.Controls.Add(this.DeviceRegTime);
            this.gb_Device_Info.Controls.Add(this.DeviceActiveTime);
            this.gb_Device_Info.Controls.Add(this.DevicePeriod);
            this.gb_Device_Info.Controls.Add(this.DeviceSleepTime);
            this.gb_Device_Info.Controls.Add(this.DeviceMessageCounter);
            this.gb_Device_Info.Controls.Add(this.DeviceLevelBattery);
            this.gb_Device_Info.Controls.Add(this.DeviceTemperature);
            this.gb_Device_Info.Controls.Add(this.DeviceVoltage);
            this.gb_Device_Info.Controls.Add(this.DeviceTime);
            this.gb_Device_Info.Controls.Add(this.DeviceRevision);
            this.gb_Device_Info.Controls.Add(this.DeviceSN);
            this.gb_Device_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_Device_Info.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gb_Device_Info.Location = new System.Drawing.Point(1, 1);
            this.gb_Device_Info.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_Device_Info.Name = "gb_Device_Info";
            this.gb_Device_Info.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_Device_Info.Size = new System.Drawing.Size(440, 398);
            this.gb_Device_Info.TabIndex = 2;
            this.gb_Device_Info.TabStop = false;
            this.gb_Device_Info.Text = "Устройство";
            // 
            // DeviceCap
            // 
            this.DeviceCap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceCap.BackColor = System.Drawing.Color.Transparent;
            this.DeviceCap.Location = new System.Drawing.Point(156, 321);
            this.DeviceCap.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceCap.Name = "DeviceCap";
            this.DeviceCap.Size = new System.Drawing.Size(270, 20);
            this.DeviceCap.TabIndex = 37;
            this.DeviceCap.Text = "-";
            this.DeviceCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(14, 323);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(134, 14);
            this.label25.TabIndex = 36;
            this.label25.Text = "Общее время работы:";

            // 
            // pbFirmwareAttention
            // 
            this.pbFirmwareAttention.BackColor = System.Drawing.Color.Transparent;
            this.pbFirmwareAttention.Image = ((System.Drawing.Image)(resources.GetObject("pbFirmwareAttention.Image")));
            this.pbFirmwareAttention.Location = new System.Drawing.Point(87, 44);
            this.pbFirmwareAttention.Name = "pbFirmwareAttention";
            this.pbFirmwareAttention.Size = new System.Drawing.Size(20, 20);
            this.pbFirmwareAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFirmwareAttention.TabIndex = 35;
            this.pbFirmwareAttention.TabStop = false;
            this.pbFirmwareAttention.Visible = false;

            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label51.Location = new System.Drawing.Point(14, 23);
            this.label51.Margin = new System.Windows.Forms.Padding(0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(108, 14);
            this.label51.TabIndex = 0;
            this.label51.Text = "Серийный номер:";

            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Location = new System.Drawing.Point(14, 48);
            this.label50.Margin = new System.Windows.Forms.Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(73, 14);
            this.label50.TabIndex = 1;
            this.label50.Text = "Версия ПО:";

            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Location = new System.Drawing.Point(14, 73);
            this.label49.Margin = new System.Windows.Forms.Padding(0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(47, 14);
            this.label49.TabIndex = 2;
            this.label49.Text = "Время:";

            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Location = new System.Drawing.Point(14, 98);
            this.label45.Margin = new System.Windows.Forms.Padding(0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(134, 14);
            this.label45.TabIndex = 12;
            this.label45.Text = "Напряжение батареи:";

            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(14, 123);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 14);
            this.label18.TabIndex = 14;
            this.label18.Text = "Температура:";

            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(14, 148);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 14);
            this.label20.TabIndex = 16;
            this.label20.Text = "Уровень заряда батареи:";

            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(14, 173);
            this.label22.Margin = new System.Windows.Forms.Padding(0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 14);
            this.label22.TabIndex = 18;
            this.label22.Text = "Выходов на связь:";

            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(14, 198);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(149, 14);
            this.label19.TabIndex = 22;
            this.label19.Text = "Период выхода на связь:";

            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(14, 223);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(98, 14);
            this.label24.TabIndex = 20;
            this.label24.Text = "Спящий режим:";

            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(14, 248);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 14);
            this.label21.TabIndex = 24;
            this.label21.Text = "Активный режим:";

            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Location = new System.Drawing.Point(14, 373);
            this.label38.Margin = new System.Windows.Forms.Padding(0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(48, 14);
            this.label38.TabIndex = 31;
            this.label38.Text = "Статус:";

            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(14, 273);
            this.label23.Margin = new System.Windows.Forms.Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(163, 14);
            this.label23.TabIndex = 26;
            this.label23.Text = "Время регистрации в сети:";

            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Location = new System.Drawing.Point(14, 348);
            this.label43.Margin = new System.Windows.Forms.Padding(0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(120, 14);
            this.label43.TabIndex = 33;
            this.label43.Text = "Записей в очереди:";

            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Location = new System.Drawing.Point(14, 298);
            this.label35.Margin = new System.Windows.Forms.Padding(0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(124, 14);
            this.label35.TabIndex = 29;
            this.label35.Text = "Время сеанса связи:";

            // 
            // DeviceQueue
            // 
            this.DeviceQueue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceQueue.BackColor = System.Drawing.Color.Transparent;
            this.DeviceQueue.Location = new System.Drawing.Point(134, 346);
            this.DeviceQueue.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceQueue.Name = "DeviceQueue";
            this.DeviceQueue.Size = new System.Drawing.Size(292, 20);
            this.DeviceQueue.TabIndex = 34;
            this.DeviceQueue.Text = "-";
            this.DeviceQueue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceStatus
            // 
            this.DeviceStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceStatus.BackColor = System.Drawing.Color.Transparent;
            this.DeviceStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DeviceStatus.Location = new System.Drawing.Point(57, 371);
            this.DeviceStatus.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceStatus.Name = "DeviceStatus";
            this.DeviceStatus.Size = new System.Drawing.Size(369, 20);
            this.DeviceStatus.TabIndex = 32;
            this.DeviceStatus.Text = "-";
            this.DeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceConnectTime
            // 
            this.DeviceConnectTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceConnectTime.BackColor = System.Drawing.Color.Transparent;
            this.DeviceConnectTime.Location = new System.Drawing.Point(131, 296);
            this.DeviceConnectTime.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceConnectTime.Name = "DeviceConnectTime";
            this.DeviceConnectTime.Size = new System.Drawing.Size(295, 20);
            this.DeviceConnectTime.TabIndex = 30;
            this.DeviceConnectTime.Text = "-";
            this.DeviceConnectTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceRegTime
            // 
            this.DeviceRegTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceRegTime.BackColor = System.Drawing.Color.Transparent;
            this.DeviceRegTime.Location = new System.Drawing.Point(173, 271);
            this.DeviceRegTime.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceRegTime.Name = "DeviceRegTime";
            this.DeviceRegTime.Size = new System.Drawing.Size(253, 20);
            this.DeviceRegTime.TabIndex = 27;
            this.DeviceRegTime.Text = "-";
            this.DeviceRegTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceActiveTime
            // 
            this.DeviceActiveTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceActiveTime.BackColor = System.Drawing.Color.Transparent;
            this.DeviceActiveTime.Location = new System.Drawing.Point(120, 246);
            this.DeviceActiveTime.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceActiveTime.Name = "DeviceActiveTime";
            this.DeviceActiveTime.Size = new System.Drawing.Size(306, 20);
            this.DeviceActiveTime.TabIndex = 25;
            this.DeviceActiveTime.Text = "-";
            this.DeviceActiveTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DevicePeriod
            // 
            this.DevicePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DevicePeriod.BackColor = System.Drawing.Color.Transparent;
            this.DevicePeriod.Location = new System.Drawing.Point(156, 196);
            this.DevicePeriod.Margin = new System.Windows.Forms.Padding(0);
            this.DevicePeriod.Name = "DevicePeriod";
            this.DevicePeriod.Size = new System.Drawing.Size(270, 20);
            this.DevicePeriod.TabIndex = 23;
            this.DevicePeriod.Text = "-";
            this.DevicePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceSleepTime
            // 
            this.DeviceSleepTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceSleepTime.BackColor = System.Drawing.Color.Transparent;
            this.DeviceSleepTime.Location = new System.Drawing.Point(105, 221);
            this.DeviceSleepTime.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceSleepTime.Name = "DeviceSleepTime";
            this.DeviceSleepTime.Size = new System.Drawing.Size(321, 20);
            this.DeviceSleepTime.TabIndex = 21;
            this.DeviceSleepTime.Text = "-";
            this.DeviceSleepTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceMessageCounter
            // 
            this.DeviceMessageCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceMessageCounter.BackColor = System.Drawing.Color.Transparent;
            this.DeviceMessageCounter.Location = new System.Drawing.Point(117, 171);
            this.DeviceMessageCounter.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceMessageCounter.Name = "DeviceMessageCounter";
            this.DeviceMessageCounter.Size = new System.Drawing.Size(309, 20);
            this.DeviceMessageCounter.TabIndex = 20;
            this.DeviceMessageCounter.Text = "-";
            this.DeviceMessageCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceLevelBattery
            // 
            this.DeviceLevelBattery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceLevelBattery.BackColor = System.Drawing.Color.Transparent;
            this.DeviceLevelBattery.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DeviceLevelBattery.Location = new System.Drawing.Point(157, 146);
            this.DeviceLevelBattery.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceLevelBattery.Name = "DeviceLevelBattery";
            this.DeviceLevelBattery.Size = new System.Drawing.Size(269, 20);
            this.DeviceLevelBattery.TabIndex = 20;
            this.DeviceLevelBattery.Text = "-";
            this.DeviceLevelBattery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceTemperature
            // 
            this.DeviceTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceTemperature.BackColor = System.Drawing.Color.Transparent;
            this.DeviceTemperature.Location = new System.Drawing.Point(93, 121);
            this.DeviceTemperature.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceTemperature.Name = "DeviceTemperature";
            this.DeviceTemperature.Size = new System.Drawing.Size(333, 20);
            this.DeviceTemperature.TabIndex = 20;
            this.DeviceTemperature.Text = "-";
            this.DeviceTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceVoltage
            // 
            this.DeviceVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceVoltage.BackColor = System.Drawing.Color.Transparent;
            this.DeviceVoltage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DeviceVoltage.Location = new System.Drawing.Point(141, 96);
            this.DeviceVoltage.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceVoltage.Name = "DeviceVoltage";
            this.DeviceVoltage.Size = new System.Drawing.Size(285, 20);
            this.DeviceVoltage.TabIndex = 20;
            this.DeviceVoltage.Text = "-";
            this.DeviceVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceTime
            // 
            this.DeviceTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceTime.BackColor = System.Drawing.Color.Transparent;
            this.DeviceTime.Location = new System.Drawing.Point(61, 71);
            this.DeviceTime.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceTime.Name = "DeviceTime";
            this.DeviceTime.Size = new System.Drawing.Size(365, 20);
            this.DeviceTime.TabIndex = 5;
            this.DeviceTime.Text = "-";
            this.DeviceTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // DeviceRevision
            // 
            this.DeviceRevision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceRevision.BackColor = System.Drawing.Color.Transparent;
            this.DeviceRevision.Cursor = Cursors.Hand;
            this.DeviceRevision.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
            this.DeviceRevision.Location = new System.Drawing.Point(105, 46);
            this.DeviceRevision.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceRevision.Name = "DeviceRevision";
            this.DeviceRevision.Size = new System.Drawing.Size(321, 20);
            this.DeviceRevision.TabIndex = 4;
            this.DeviceRevision.Text = "-";
            this.DeviceRevision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DeviceRevision.Click += new System.EventHandler(this.DeviceRevision_Click);

            // 
            // DeviceSN
            // 
            this.DeviceSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceSN.BackColor = System.Drawing.Color.Transparent;
            this.DeviceSN.ContextMenuStrip = this.contextMenuStrip1;
            this.DeviceSN.Cursor = Cursors.Hand;
            this.DeviceSN.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DeviceSN.Location = new System.Drawing.Point(114, 21);
            this.DeviceSN.Margin = new System.Windows.Forms.Padding(0);
            this.DeviceSN.Name = "DeviceSN";
            this.DeviceSN.Size = new System.Drawing.Size(312, 22);
            this.DeviceSN.TabIndex = 3;
            this.DeviceSN.Text = "-";
            this.DeviceSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DeviceSN.Click += new System.EventHandler(this.DeviceSN_Click);

            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageConsole);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl2.ItemSize = new System.Drawing.Size(56, 25);
            this.tabControl2.Location = new System.Drawing.Point(7, 667);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Drawing.Point(20, 3);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1349, 46);
            this.tabControl2.TabIndex = 207;

            // 
            // tabPageConsole
            // 
            this.tabPageConsole.BackColor = System.Drawing.Color.White;
            this.tabPageConsole.Controls.Add(this.panel4);
            this.tabPageConsole.Location = new System.Drawing.Point(4, 29);
            this.tabPageConsole.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tabPageConsole.Name = "tabPageConsole";
            this.tabPageConsole.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.tabPageConsole.Size = new System.Drawing.Size(1341, 13);
            this.tabPageConsole.TabIndex = 0;
            this.tabPageConsole.Text = "Консоль";
            this.tabPageConsole.Click += new System.EventHandler(this.tabPageConsole_Click);

            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(8, 6);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(1);
            this.panel4.Size = new System.Drawing.Size(1325, 1);
            this.panel4.TabIndex = 204;

            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.textBox1.Location = new System.Drawing.Point(1, 1);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(1323, 0);
            this.textBox1.TabIndex = 2;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);

            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabelDeviceConnect,
            this.toolStripSerialPortTx,
            this.toolStripSerialPortRx,
            this.toolStripStatusLabelDebug,
            this.toolStripStatusLabel_split});
            this.statusStrip1.Location = new System.Drawing.Point(0, 744);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 14, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1363, 26);
            this.statusStrip1.TabIndex = 173;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(11, 21);
            this.toolStripStatusLabel1.Text = "-";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(12, 21);
            this.toolStripStatusLabel4.Text = "|";
            // 
            // toolStripStatusLabelDeviceConnect
            // 
            this.toolStripStatusLabelDeviceConnect.Name = "toolStripStatusLabelDeviceConnect";
            this.toolStripStatusLabelDeviceConnect.Size = new System.Drawing.Size(11, 21);
            this.toolStripStatusLabelDeviceConnect.Text = "-";
            // 
            // toolStripSerialPortTx
            // 
            this.toolStripSerialPortTx.Name = "toolStripSerialPortTx";
            this.toolStripSerialPortTx.Size = new System.Drawing.Size(11, 21);
            this.toolStripSerialPortTx.Text = "-";
            // 
            // toolStripSerialPortRx
            // 
            this.toolStripSerialPortRx.Name = "toolStripSerialPortRx";
            this.toolStripSerialPortRx.Size = new System.Drawing.Size(11, 21);
            this.toolStripSerialPortRx.Text = "-";
            // 
            // toolStripStatusLabelDebug
            // 
            this.toolStripStatusLabelDebug.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelDebug.Name = "toolStripStatusLabelDebug";
            this.toolStripStatusLabelDebug.Size = new System.Drawing.Size(11, 21);
            this.toolStripStatusLabelDebug.Text = "-";
            // 
            // toolStripStatusLabel_split
            // 
            this.toolStripStatusLabel_split.AutoSize = false;
            this.toolStripStatusLabel_split.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel_split.Name = "toolStripStatusLabel_split";
            this.toolStripStatusLabel_split.Size = new System.Drawing.Size(10, 21);
            this.toolStripStatusLabel_split.Text = " ";

            // 
            // menuStrip1
            //
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.устройствоToolStripMenuItem,
            this.настройкиToolStripMenuItem,
            this.командыToolStripMenuItem,
            this.справкаToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1363, 24);
            this.menuStrip1.TabIndex = 175;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.открытьToolStripMenuItem,
            this.открытьЛогToolStripMenuItem,
            this.сохранитьToolStripMenuItem,
            this.toolStripMenuItem1,
            this.выходToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(49, 24);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // открытьToolStripMenuItem
            // 
            this.открытьToolStripMenuItem.Name = "открытьToolStripMenuItem";
            this.открытьToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.открытьToolStripMenuItem.Text = "Открыть файл прошивки";
            this.открытьToolStripMenuItem.Click += new System.EventHandler(this.открытьToolStripMenuItem_Click_1);
            // 
            // открытьЛогToolStripMenuItem
            // 
            this.открытьЛогToolStripMenuItem.Name = "открытьЛогToolStripMenuItem";
            this.открытьЛогToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.открытьЛогToolStripMenuItem.Text = "Открыть лог файлы";
            this.открытьЛогToolStripMenuItem.Click += new System.EventHandler(this.открытьЛогToolStripMenuItem_Click);
            // 
            // сохранитьToolStripMenuItem
            // 
            this.сохранитьToolStripMenuItem.Name = "сохранитьToolStripMenuItem";
            this.сохранитьToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.сохранитьToolStripMenuItem.Text = "Сохранить";
            this.сохранитьToolStripMenuItem.Visible = false;
            this.сохранитьToolStripMenuItem.Click += new System.EventHandler(this.сохранитьToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(212, 6);
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            this.выходToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // устройствоToolStripMenuItem
            // 
            this.устройствоToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.подключитьToolStripMenuItem,
            this.отключитьToolStripMenuItem,
            this.toolStripMenuItem3,
            this.авторизацияToolStripMenuItem,
            this.перезагрузкаToolStripMenuItem,
            this.toolStripMenuItem11,
            this.программированиеToolStripMenuItem});
            this.устройствоToolStripMenuItem.Name = "устройствоToolStripMenuItem";
            this.устройствоToolStripMenuItem.Size = new System.Drawing.Size(84, 24);
            this.устройствоToolStripMenuItem.Text = "Устройство";
            // 
            // подключитьToolStripMenuItem
            // 
            this.подключитьToolStripMenuItem.Name = "подключитьToolStripMenuItem";
            this.подключитьToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.подключитьToolStripMenuItem.Text = "Подключить";
            this.подключитьToolStripMenuItem.Click += new System.EventHandler(this.connect_Click);
            // 
            // отключитьToolStripMenuItem
            // 
            this.отключитьToolStripMenuItem.Name = "отключитьToolStripMenuItem";
            this.отключитьToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.отключитьToolStripMenuItem.Text = "Отключить";
            this.отключитьToolStripMenuItem.Click += new System.EventHandler(this.disconnect_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(181, 6);
            // 
            // авторизацияToolStripMenuItem
            // 
            this.авторизацияToolStripMenuItem.Name = "авторизацияToolStripMenuItem";
            this.авторизацияToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.авторизацияToolStripMenuItem.Text = "Авторизация";
            this.авторизацияToolStripMenuItem.Click += new System.EventHandler(this.авторизацияToolStripMenuItem_Click);
            // 
            // перезагрузкаToolStripMenuItem
            // 
            this.перезагрузкаToolStripMenuItem.Name = "перезагрузкаToolStripMenuItem";
            this.перезагрузкаToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.перезагрузкаToolStripMenuItem.Text = "Перезагрузка";
            this.перезагрузкаToolStripMenuItem.Click += new System.EventHandler(this.перезагрузитьToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(181, 6);
            // 
            // программированиеToolStripMenuItem
            // 
            this.программированиеToolStripMenuItem.Name = "программированиеToolStripMenuItem";
            this.программированиеToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.программированиеToolStripMenuItem.Text = "Программирование";
            this.программированиеToolStripMenuItem.Click += new System.EventHandler(this.обновитьПрограммноеОбеспечениеToolStripMenuItem_Click);
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portToolStripMenuItem,
            this.baudRateToolStripMenuItem,
            this.toolStripMenuItem4,
            this.параметрыToolStripMenuItem});
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(79, 24);
            this.настройкиToolStripMenuItem.Text = "Настройки";
            this.настройкиToolStripMenuItem.MouseEnter += new System.EventHandler(this.настройкиToolStripMenuItem_MouseEnter);
            // 
            // portToolStripMenuItem
            // 
            this.portToolStripMenuItem.Name = "portToolStripMenuItem";
            this.portToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.portToolStripMenuItem.Text = "Порт";
            // 
            // baudRateToolStripMenuItem
            // 
            this.baudRateToolStripMenuItem.Name = "baudRateToolStripMenuItem";
            this.baudRateToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.baudRateToolStripMenuItem.Text = "Скорость";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(134, 6);
            // 
            // параметрыToolStripMenuItem
            // 
            this.параметрыToolStripMenuItem.Name = "параметрыToolStripMenuItem";
            this.параметрыToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.параметрыToolStripMenuItem.Text = "Параметры";
            this.параметрыToolStripMenuItem.Click += new System.EventHandler(this.параметрыToolStripMenuItem_Click);
            // 
            // командыToolStripMenuItem
            // 
            this.командыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.синхронизацияВремениToolStripMenuItem,
            this.внеочереднойСеансСвязиToolStripMenuItem,
            this.очиститьОчередьToolStripMenuItem,
            this.сбросДоЗаводскихНастроекToolStripMenuItem1,
            this.CommandMenuToolStripSeparator2,
            this.модемToolStripMenuItem,
            this.CommandMenuToolStripSeparator1,
            this.elmerexToolStripMenuItem,
            this.standardNBIoTToolStripMenuItem,
            this.waterCounterToolStripMenuItem,
            this.rBGUToolStripMenuItem,
            this.навигационнаяПломбаToolStripMenuItem,
            this.wiFiToolStripMenuItem,
            this.параметрыДатчиковToolStripMenuItem,
            this.термогигрометрыКвантToolStripMenuItem});
            this.командыToolStripMenuItem.Name = "командыToolStripMenuItem";
            this.командыToolStripMenuItem.Size = new System.Drawing.Size(69, 24);
            this.командыToolStripMenuItem.Text = "Команды";
            // 
            // синхронизацияВремениToolStripMenuItem
            // 
            this.синхронизацияВремениToolStripMenuItem.Name = "синхронизацияВремениToolStripMenuItem";
            this.синхронизацияВремениToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.синхронизацияВремениToolStripMenuItem.Text = "Синхронизация времени";
            this.синхронизацияВремениToolStripMenuItem.Click += new System.EventHandler(this.SyncTime_Click);
            // 
            // внеочереднойСеансСвязиToolStripMenuItem
            // 
            this.внеочереднойСеансСвязиToolStripMenuItem.Name = "внеочереднойСеансСвязиToolStripMenuItem";
            this.внеочереднойСеансСвязиToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.внеочереднойСеансСвязиToolStripMenuItem.Text = "Внеочередной сеанс связи";
            this.внеочереднойСеансСвязиToolStripMenuItem.Click += new System.EventHandler(this.DeviceCall_Click);
            // 
            // очиститьОчередьToolStripMenuItem
            // 
            this.очиститьОчередьToolStripMenuItem.Name = "очиститьОчередьToolStripMenuItem";
            this.очиститьОчередьToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.очиститьОчередьToolStripMenuItem.Text = "Обнулить счётчик заряда батареи";
            this.очиститьОчередьToolStripMenuItem.Click += new System.EventHandler(this.очиститьОчередьToolStripMenuItem_Click);
            // 
            // сбросДоЗаводскихНастроекToolStripMenuItem1
            // 
            this.сбросДоЗаводскихНастроекToolStripMenuItem1.Name = "сбросДоЗаводскихНастроекToolStripMenuItem1";
            this.сбросДоЗаводскихНастроекToolStripMenuItem1.Size = new System.Drawing.Size(341, 22);
            this.сбросДоЗаводскихНастроекToolStripMenuItem1.Text = "Сброс до заводских настроек";
            this.сбросДоЗаводскихНастроекToolStripMenuItem1.Click += new System.EventHandler(this.сбросДоЗаводскихНастроекToolStripMenuItem1_Click);
            // 
            // CommandMenuToolStripSeparator2
            // 
            this.CommandMenuToolStripSeparator2.Name = "CommandMenuToolStripSeparator2";
            this.CommandMenuToolStripSeparator2.Size = new System.Drawing.Size(338, 6);
            // 
            // модемToolStripMenuItem
            // 
            this.модемToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.скоростьToolStripMenuItem,
            this.отключитьМодемToolStripMenuItem,
            this.перезагрузитьToolStripMenuItem1});
            this.модемToolStripMenuItem.Name = "модемToolStripMenuItem";
            this.модемToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.модемToolStripMenuItem.Text = "Модем";
            // 
            // скоростьToolStripMenuItem
            // 
            this.скоростьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem32,
            this.toolStripMenuItem33,
            this.toolStripMenuItem34,
            this.toolStripMenuItem35,
            this.toolStripMenuItem36,
            this.toolStripMenuItem37,
            this.toolStripMenuItem38,
            this.toolStripMenuItem39,
            this.toolStripMenuItem40,
            this.toolStripMenuItem41,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19});
            this.скоростьToolStripMenuItem.Name = "скоростьToolStripMenuItem";
            this.скоростьToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.скоростьToolStripMenuItem.Text = "Скорость";
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem32.Text = "110";
            this.toolStripMenuItem32.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem33.Text = "300";
            this.toolStripMenuItem33.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem34.Text = "1200";
            this.toolStripMenuItem34.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem35.Text = "2400";
            this.toolStripMenuItem35.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem36.Text = "4800";
            this.toolStripMenuItem36.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem37.Text = "9600";
            this.toolStripMenuItem37.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem38.Text = "19200";
            this.toolStripMenuItem38.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // toolStripMenuItem39
            // 
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem39.Text = "38400";
            this.toolStripMenuItem39.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
        }
    }
}
