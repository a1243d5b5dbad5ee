using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lays out the status panels; group boxes start hidden, and value labels start as "-".
        /// </summary>
        private void InitializeComponentPart2()
        {
            WaterCounterLeakage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterLeakage.BackColor = Color.Transparent;
            WaterCounterLeakage.Location = new Point(79, 221);
            WaterCounterLeakage.Margin = new Padding(0);
            WaterCounterLeakage.Name = "WaterCounterLeakage";
            WaterCounterLeakage.Size = new Size(330, 20);
            WaterCounterLeakage.TabIndex = 33;
            WaterCounterLeakage.Text = "-";
            WaterCounterLeakage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // WaterCounterStatus
            // 
            WaterCounterStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterStatus.BackColor = Color.Transparent;
            WaterCounterStatus.Location = new Point(64, 271);
            WaterCounterStatus.Margin = new Padding(0);
            WaterCounterStatus.Name = "WaterCounterStatus";
            WaterCounterStatus.Size = new Size(345, 20);
            WaterCounterStatus.TabIndex = 31;
            WaterCounterStatus.Text = "-";
            WaterCounterStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.BackColor = Color.Transparent;
            label63.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label63.Location = new Point(14, 273);
            label63.Margin = new Padding(0);
            label63.Name = "label63";
            label63.Size = new Size(48, 14);
            label63.TabIndex = 30;
            label63.Text = "Статус:";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = Color.Transparent;
            label36.Location = new Point(14, 198);
            label36.Margin = new Padding(0);
            label36.Name = "label36";
            label36.Size = new Size(127, 14);
            label36.TabIndex = 28;
            label36.Text = "Тревога противоток:";
            // 
            // WaterCounterAlarmReverse
            // 
            WaterCounterAlarmReverse.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterAlarmReverse.BackColor = Color.Transparent;
            WaterCounterAlarmReverse.Location = new Point(141, 196);
            WaterCounterAlarmReverse.Margin = new Padding(0);
            WaterCounterAlarmReverse.Name = "WaterCounterAlarmReverse";
            WaterCounterAlarmReverse.Size = new Size(268, 20);
            WaterCounterAlarmReverse.TabIndex = 29;
            WaterCounterAlarmReverse.Text = "-";
            WaterCounterAlarmReverse.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.BackColor = Color.Transparent;
            label53.Location = new Point(14, 173);
            label53.Margin = new Padding(0);
            label53.Name = "label53";
            label53.Size = new Size(100, 14);
            label53.TabIndex = 26;
            label53.Text = "Тревога магнит:";
            // 
            // WaterCounterAlarmMagnit
            // 
            WaterCounterAlarmMagnit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterAlarmMagnit.BackColor = Color.Transparent;
            WaterCounterAlarmMagnit.Location = new Point(119, 171);
            WaterCounterAlarmMagnit.Margin = new Padding(0);
            WaterCounterAlarmMagnit.Name = "WaterCounterAlarmMagnit";
            WaterCounterAlarmMagnit.Size = new Size(290, 20);
            WaterCounterAlarmMagnit.TabIndex = 27;
            WaterCounterAlarmMagnit.Text = "-";
            WaterCounterAlarmMagnit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.BackColor = Color.Transparent;
            label60.Location = new Point(14, 148);
            label60.Margin = new Padding(0);
            label60.Name = "label60";
            label60.Size = new Size(163, 14);
            label60.TabIndex = 24;
            label60.Text = "Тревога вскрытие корпуса:";
            // 
            // WaterCounterAlarmCase
            // 
            WaterCounterAlarmCase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterAlarmCase.BackColor = Color.Transparent;
            WaterCounterAlarmCase.Location = new Point(177, 146);
            WaterCounterAlarmCase.Margin = new Padding(0);
            WaterCounterAlarmCase.Name = "WaterCounterAlarmCase";
            WaterCounterAlarmCase.Size = new Size(232, 20);
            WaterCounterAlarmCase.TabIndex = 25;
            WaterCounterAlarmCase.Text = "-";
            WaterCounterAlarmCase.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.BackColor = Color.Transparent;
            label59.Location = new Point(14, 123);
            label59.Margin = new Padding(0);
            label59.Name = "label59";
            label59.Size = new Size(109, 14);
            label59.TabIndex = 22;
            label59.Text = "Коэффициент k3:";
            // 
            // WaterCounterk3
            // 
            WaterCounterk3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterk3.BackColor = Color.Transparent;
            WaterCounterk3.Location = new Point(123, 121);
            WaterCounterk3.Margin = new Padding(0);
            WaterCounterk3.Name = "WaterCounterk3";
            WaterCounterk3.Size = new Size(286, 20);
            WaterCounterk3.TabIndex = 23;
            WaterCounterk3.Text = "-";
            WaterCounterk3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.BackColor = Color.Transparent;
            label56.Location = new Point(14, 98);
            label56.Margin = new Padding(0);
            label56.Name = "label56";
            label56.Size = new Size(109, 14);
            label56.TabIndex = 20;
            label56.Text = "Коэффициент k2:";
            // 
            // WaterCounterk2
            // 
            WaterCounterk2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterk2.BackColor = Color.Transparent;
            WaterCounterk2.Location = new Point(123, 96);
            WaterCounterk2.Margin = new Padding(0);
            WaterCounterk2.Name = "WaterCounterk2";
            WaterCounterk2.Size = new Size(286, 20);
            WaterCounterk2.TabIndex = 21;
            WaterCounterk2.Text = "-";
            WaterCounterk2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.BackColor = Color.Transparent;
            label33.Location = new Point(14, 73);
            label33.Margin = new Padding(0);
            label33.Name = "label33";
            label33.Size = new Size(109, 14);
            label33.TabIndex = 18;
            label33.Text = "Коэффициент k1:";
            // 
            // WaterCounterk1
            // 
            WaterCounterk1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterk1.BackColor = Color.Transparent;
            WaterCounterk1.Location = new Point(123, 71);
            WaterCounterk1.Margin = new Padding(0);
            WaterCounterk1.Name = "WaterCounterk1";
            WaterCounterk1.Size = new Size(286, 20);
            WaterCounterk1.TabIndex = 19;
            WaterCounterk1.Text = "-";
            WaterCounterk1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.BackColor = Color.Transparent;
            label39.Location = new Point(14, 48);
            label39.Margin = new Padding(0);
            label39.Name = "label39";
            label39.Size = new Size(50, 14);
            label39.TabIndex = 16;
            label39.Text = "Расход:";
            // 
            // WaterCounterVelocity
            // 
            WaterCounterVelocity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterVelocity.BackColor = Color.Transparent;
            WaterCounterVelocity.Location = new Point(64, 46);
            WaterCounterVelocity.Margin = new Padding(0);
            WaterCounterVelocity.Name = "WaterCounterVelocity";
            WaterCounterVelocity.Size = new Size(345, 20);
            WaterCounterVelocity.TabIndex = 17;
            WaterCounterVelocity.Text = "-";
            WaterCounterVelocity.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.BackColor = Color.Transparent;
            label48.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label48.Location = new Point(14, 23);
            label48.Margin = new Padding(0);
            label48.Name = "label48";
            label48.Size = new Size(45, 14);
            label48.TabIndex = 9;
            label48.Text = "Объём";
            // 
            // WaterCounterConsumption
            // 
            WaterCounterConsumption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WaterCounterConsumption.BackColor = Color.Transparent;
            WaterCounterConsumption.Location = new Point(61, 21);
            WaterCounterConsumption.Margin = new Padding(0);
            WaterCounterConsumption.Name = "WaterCounterConsumption";
            WaterCounterConsumption.Size = new Size(348, 20);
            WaterCounterConsumption.TabIndex = 10;
            WaterCounterConsumption.Text = "-";
            WaterCounterConsumption.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_GNSS_Info
            // 
            gb_GNSS_Info.Controls.Add(label83);
            gb_GNSS_Info.Controls.Add(GNSS_Version);
            gb_GNSS_Info.Controls.Add(label96);
            gb_GNSS_Info.Controls.Add(GNSS_EcoMode);
            gb_GNSS_Info.Controls.Add(label98);
            gb_GNSS_Info.Controls.Add(GNSS_Speed);
            gb_GNSS_Info.Controls.Add(label102);
            gb_GNSS_Info.Controls.Add(label104);
            gb_GNSS_Info.Controls.Add(label105);
            gb_GNSS_Info.Controls.Add(label106);
            gb_GNSS_Info.Controls.Add(label107);
            gb_GNSS_Info.Controls.Add(GNSS_Msl);
            gb_GNSS_Info.Controls.Add(GNSS_Coord);
            gb_GNSS_Info.Controls.Add(GNSS_Sat);
            gb_GNSS_Info.Controls.Add(GNSS_time);
            gb_GNSS_Info.Controls.Add(GNSS_Status);
            gb_GNSS_Info.Dock = DockStyle.Top;
            gb_GNSS_Info.Location = new Point(1, 247);
            gb_GNSS_Info.Margin = new Padding(0, 5, 0, 5);
            gb_GNSS_Info.Name = "gb_GNSS_Info";
            gb_GNSS_Info.Padding = new Padding(0, 5, 0, 5);
            gb_GNSS_Info.Size = new Size(423, 223);
            gb_GNSS_Info.TabIndex = 6;
            gb_GNSS_Info.TabStop = false;
            gb_GNSS_Info.Text = "Навигация";
            gb_GNSS_Info.Visible = false;
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.BackColor = Color.Transparent;
            label83.Location = new Point(14, 23);
            label83.Margin = new Padding(0);
            label83.Name = "label83";
            label83.Size = new Size(123, 14);
            label83.TabIndex = 37;
            label83.Text = "Ревизия приёмника:";
            // 
            // GNSS_Version
            // 
            GNSS_Version.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_Version.BackColor = Color.Transparent;
            GNSS_Version.Location = new Point(67, 21);
            GNSS_Version.Margin = new Padding(0);
            GNSS_Version.Name = "GNSS_Version";
            GNSS_Version.Size = new Size(342, 20);
            GNSS_Version.TabIndex = 38;
            GNSS_Version.Text = "-";
            GNSS_Version.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label96
            // 
            label96.AutoSize = true;
            label96.BackColor = Color.Transparent;
            label96.Location = new Point(14, 198);
            label96.Margin = new Padding(0);
            label96.Name = "label96";
            label96.Size = new Size(74, 14);
            label96.TabIndex = 35;
            label96.Text = "Eco режим:";
            // 
            // GNSS_EcoMode
            // 
            GNSS_EcoMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_EcoMode.BackColor = Color.Transparent;
            GNSS_EcoMode.Location = new Point(108, 196);
            GNSS_EcoMode.Margin = new Padding(0);
            GNSS_EcoMode.Name = "GNSS_EcoMode";
            GNSS_EcoMode.Size = new Size(301, 20);
            GNSS_EcoMode.TabIndex = 36;
            GNSS_EcoMode.Text = "-";
            GNSS_EcoMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label98
            // 
            label98.AutoSize = true;
            label98.BackColor = Color.Transparent;
            label98.Location = new Point(14, 173);
            label98.Margin = new Padding(0);
            label98.Name = "label98";
            label98.Size = new Size(94, 14);
            label98.TabIndex = 33;
            label98.Text = "Акселерометр:";
            // 
            // GNSS_Speed
            // 
            GNSS_Speed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_Speed.BackColor = Color.Transparent;
            GNSS_Speed.Location = new Point(109, 171);
            GNSS_Speed.Margin = new Padding(0);
            GNSS_Speed.Name = "GNSS_Speed";
            GNSS_Speed.Size = new Size(300, 20);
            GNSS_Speed.TabIndex = 34;
            GNSS_Speed.Text = "-";
            GNSS_Speed.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label102
            // 
            label102.AutoSize = true;
            label102.BackColor = Color.Transparent;
            label102.Location = new Point(14, 148);
            label102.Margin = new Padding(0);
            label102.Name = "label102";
            label102.Size = new Size(170, 14);
            label102.TabIndex = 31;
            label102.Text = "Высота, скорость, точность:";
            // 
            // label104
            // 
            label104.AutoSize = true;
            label104.BackColor = Color.Transparent;
            label104.Location = new Point(14, 123);
            label104.Margin = new Padding(0);
            label104.Name = "label104";
            label104.Size = new Size(80, 14);
            label104.TabIndex = 26;
            label104.Text = "Координаты:";
            // 
            // label105
            // 
            label105.AutoSize = true;
            label105.BackColor = Color.Transparent;
            label105.Location = new Point(14, 98);
            label105.Margin = new Padding(0);
            label105.Name = "label105";
            label105.Size = new Size(64, 14);
            label105.TabIndex = 25;
            label105.Text = "Спутники:";
            // 
            // label106
            // 
            label106.AutoSize = true;
            label106.BackColor = Color.Transparent;
            label106.Location = new Point(14, 73);
            label106.Margin = new Padding(0);
            label106.Name = "label106";
            label106.Size = new Size(113, 14);
            label106.TabIndex = 24;
            label106.Text = "UTC дата и время:";
            // 
            // label107
            // 
            label107.AutoSize = true;
            label107.BackColor = Color.Transparent;
            label107.Location = new Point(14, 48);
            label107.Margin = new Padding(0);
            label107.Name = "label107";
            label107.Size = new Size(48, 14);
            label107.TabIndex = 23;
            label107.Text = "Статус:";
            // 
            // GNSS_Msl
            // 
            GNSS_Msl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_Msl.BackColor = Color.Transparent;
            GNSS_Msl.Location = new Point(184, 146);
            GNSS_Msl.Margin = new Padding(0);
            GNSS_Msl.Name = "GNSS_Msl";
            GNSS_Msl.Size = new Size(225, 20);
            GNSS_Msl.TabIndex = 32;
            GNSS_Msl.Text = "-";
            GNSS_Msl.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GNSS_Coord
            // 
            GNSS_Coord.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_Coord.BackColor = Color.Transparent;
            GNSS_Coord.Location = new Point(94, 121);
            GNSS_Coord.Margin = new Padding(0);
            GNSS_Coord.Name = "GNSS_Coord";
            GNSS_Coord.Size = new Size(315, 20);
            GNSS_Coord.TabIndex = 30;
            GNSS_Coord.Text = "-";
            GNSS_Coord.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GNSS_Sat
            // 
            GNSS_Sat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_Sat.BackColor = Color.Transparent;
            GNSS_Sat.Location = new Point(79, 96);
            GNSS_Sat.Margin = new Padding(0);
            GNSS_Sat.Name = "GNSS_Sat";
            GNSS_Sat.Size = new Size(330, 20);
            GNSS_Sat.TabIndex = 29;
            GNSS_Sat.Text = "-";
            GNSS_Sat.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GNSS_time
            // 
            GNSS_time.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_time.BackColor = Color.Transparent;
            GNSS_time.Location = new Point(130, 71);
            GNSS_time.Margin = new Padding(0);
            GNSS_time.Name = "GNSS_time";
            GNSS_time.Size = new Size(279, 20);
            GNSS_time.TabIndex = 28;
            GNSS_time.Text = "-";
            GNSS_time.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GNSS_Status
            // 
            GNSS_Status.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GNSS_Status.BackColor = Color.Transparent;
            GNSS_Status.Location = new Point(67, 46);
            GNSS_Status.Margin = new Padding(0);
            GNSS_Status.Name = "GNSS_Status";
            GNSS_Status.Size = new Size(342, 20);
            GNSS_Status.TabIndex = 27;
            GNSS_Status.Text = "-";
            GNSS_Status.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_SIM_Info
            // 
            gb_SIM_Info.Controls.Add(SIMState);
            gb_SIM_Info.Controls.Add(label37);
            gb_SIM_Info.Controls.Add(SIMIMSI);
            gb_SIM_Info.Controls.Add(label17);
            gb_SIM_Info.Controls.Add(SIMICCID);
            gb_SIM_Info.Controls.Add(label6);
            gb_SIM_Info.Dock = DockStyle.Top;
            gb_SIM_Info.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_SIM_Info.Location = new Point(1, 149);
            gb_SIM_Info.Margin = new Padding(0, 5, 0, 5);
            gb_SIM_Info.Name = "gb_SIM_Info";
            gb_SIM_Info.Padding = new Padding(0, 5, 0, 5);
            gb_SIM_Info.Size = new Size(423, 98);
            gb_SIM_Info.TabIndex = 5;
            gb_SIM_Info.TabStop = false;
            gb_SIM_Info.Text = "SIM";
            gb_SIM_Info.Visible = false;
            // 
            // SIMState
            // 
            SIMState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SIMState.BackColor = Color.Transparent;
            SIMState.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            SIMState.Location = new Point(61, 71);
            SIMState.Margin = new Padding(0);
            SIMState.Name = "SIMState";
            SIMState.Size = new Size(348, 20);
            SIMState.TabIndex = 15;
            SIMState.Text = "-";
            SIMState.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.BackColor = Color.Transparent;
            label37.Location = new Point(14, 73);
            label37.Margin = new Padding(0);
            label37.Name = "label37";
            label37.Size = new Size(48, 14);
            label37.TabIndex = 14;
            label37.Text = "Статус:";
            // 
            // SIMIMSI
            // 
            SIMIMSI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SIMIMSI.BackColor = Color.Transparent;
            SIMIMSI.Location = new Point(55, 46);
            SIMIMSI.Margin = new Padding(0);
            SIMIMSI.Name = "SIMIMSI";
            SIMIMSI.Size = new Size(354, 20);
            SIMIMSI.TabIndex = 8;
            SIMIMSI.Text = "-";
            SIMIMSI.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = Color.Transparent;
            label17.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label17.Location = new Point(14, 48);
            label17.Margin = new Padding(0);
            label17.Name = "label17";
            label17.Size = new Size(35, 14);
            label17.TabIndex = 7;
            label17.Text = "IMSI:";
            // 
            // SIMICCID
            // 
            SIMICCID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SIMICCID.BackColor = Color.Transparent;
            SIMICCID.ContextMenuStrip = contextMenuStrip1;
            SIMICCID.Location = new Point(79, 21);
            SIMICCID.Margin = new Padding(0);
            SIMICCID.Name = "SIMICCID";
            SIMICCID.Size = new Size(330, 20);
            SIMICCID.TabIndex = 6;
            SIMICCID.Text = "-";
            SIMICCID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { копироватьToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(232, 26);
            // 
            // копироватьToolStripMenuItem
            // 
            копироватьToolStripMenuItem.Name = "копироватьToolStripMenuItem";
            копироватьToolStripMenuItem.Size = new Size(231, 22);
            копироватьToolStripMenuItem.Text = "Копировать в буфер обмена";
            копироватьToolStripMenuItem.Click += копироватьToolStripMenuItem_Click;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label6.Location = new Point(14, 23);
            label6.Margin = new Padding(0);
            label6.Name = "label6";
            label6.Size = new Size(41, 14);
            label6.TabIndex = 0;
            label6.Text = "ICCID:";
            // 
            // gb_Modem_Info
            // 
            gb_Modem_Info.Controls.Add(modemNoAnswer);
            gb_Modem_Info.Controls.Add(label58);
            gb_Modem_Info.Controls.Add(ModemStatus);
            gb_Modem_Info.Controls.Add(label16);
            gb_Modem_Info.Controls.Add(ModemIMEI);
            gb_Modem_Info.Controls.Add(ModemVersion);
            gb_Modem_Info.Controls.Add(ModemModel);
            gb_Modem_Info.Controls.Add(label3);
            gb_Modem_Info.Controls.Add(label2);
            gb_Modem_Info.Controls.Add(label1);
            gb_Modem_Info.Dock = DockStyle.Top;
            gb_Modem_Info.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_Modem_Info.Location = new Point(1, 1);
            gb_Modem_Info.Margin = new Padding(0, 5, 0, 5);
            gb_Modem_Info.Name = "gb_Modem_Info";
            gb_Modem_Info.Padding = new Padding(0, 5, 0, 5);
            gb_Modem_Info.Size = new Size(423, 148);
            gb_Modem_Info.TabIndex = 3;
            gb_Modem_Info.TabStop = false;
            gb_Modem_Info.Text = "Модем";
            gb_Modem_Info.Visible = false;
            // 
            // modemNoAnswer
            // 
            modemNoAnswer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            modemNoAnswer.BackColor = Color.Transparent;
            modemNoAnswer.Location = new Point(148, 96);
            modemNoAnswer.Margin = new Padding(0);
            modemNoAnswer.Name = "modemNoAnswer";
            modemNoAnswer.Size = new Size(261, 20);
            modemNoAnswer.TabIndex = 17;
            modemNoAnswer.Text = "-";
            modemNoAnswer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.BackColor = Color.Transparent;
            label58.Location = new Point(14, 98);
            label58.Margin = new Padding(0);
            label58.Name = "label58";
            label58.Size = new Size(134, 14);
            label58.TabIndex = 16;
            label58.Text = "Общее время работы:";
            // 
            // ModemStatus
            // 
            ModemStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ModemStatus.BackColor = Color.Transparent;
            ModemStatus.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ModemStatus.Location = new Point(58, 121);
            ModemStatus.Margin = new Padding(0);
            ModemStatus.Name = "ModemStatus";
            ModemStatus.Size = new Size(351, 20);
            ModemStatus.TabIndex = 13;
            ModemStatus.Text = "-";
            ModemStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.Transparent;
            label16.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label16.Location = new Point(14, 123);
            label16.Margin = new Padding(0);
            label16.Name = "label16";
            label16.Size = new Size(48, 14);
            label16.TabIndex = 12;
            label16.Text = "Статус:";
            // 
            // ModemIMEI
            // 
            ModemIMEI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ModemIMEI.BackColor = Color.Transparent;
            ModemIMEI.ContextMenuStrip = contextMenuStrip1;
            ModemIMEI.Location = new Point(141, 71);
            ModemIMEI.Margin = new Padding(0);
            ModemIMEI.Name = "ModemIMEI";
            ModemIMEI.Size = new Size(268, 20);
            ModemIMEI.TabIndex = 5;
            ModemIMEI.Text = "-";
            ModemIMEI.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ModemVersion
            // 
            ModemVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ModemVersion.BackColor = Color.Transparent;
            ModemVersion.Location = new Point(92, 46);
            ModemVersion.Margin = new Padding(0);
            ModemVersion.Name = "ModemVersion";
            ModemVersion.Size = new Size(317, 20);
            ModemVersion.TabIndex = 4;
            ModemVersion.Text = "-";
            ModemVersion.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ModemModel
            // 
            ModemModel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ModemModel.BackColor = Color.Transparent;
            ModemModel.Location = new Point(61, 21);
            ModemModel.Margin = new Padding(0);
            ModemModel.Name = "ModemModel";
            ModemModel.Size = new Size(348, 20);
            ModemModel.TabIndex = 3;
            ModemModel.Text = "-";
            ModemModel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Location = new Point(14, 73);
            label3.Margin = new Padding(0);
            label3.Name = "label3";
            label3.Size = new Size(35, 14);
            label3.TabIndex = 2;
            label3.Text = "IMEI:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(14, 48);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(78, 14);
            label2.TabIndex = 1;
            label2.Text = "Ревизия ПО:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(14, 23);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(54, 14);
            label1.TabIndex = 0;
            label1.Text = "Модель:";
            // 
            // panel_middle
            // 
            panel_middle.AutoScroll = true;
            panel_middle.AutoScrollMinSize = new Size(0, 400);
            panel_middle.BackColor = Color.White;
            panel_middle.Controls.Add(gb_NavigationMainBoard);
            panel_middle.Controls.Add(gb_Issues);
            panel_middle.Controls.Add(gb_NavigationSeal_Info);
            panel_middle.Controls.Add(gb_Elmerex_Info);
            panel_middle.Controls.Add(gb_ElmerexStandard_Info);
            panel_middle.Controls.Add(gb_Emergency_Info);
            panel_middle.Controls.Add(gb_Server_Info);
            panel_middle.Controls.Add(gb_Lora_Info);
            panel_middle.Controls.Add(gb_WiFi_Info);
            panel_middle.Controls.Add(gb_Network_Info);
            panel_middle.Dock = DockStyle.Left;
            panel_middle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            panel_middle.Location = new Point(449, 5);
            panel_middle.Margin = new Padding(0, 5, 0, 5);
            panel_middle.Name = "panel_middle";
            panel_middle.Padding = new Padding(1);
            panel_middle.Size = new Size(442, 624);
            panel_middle.TabIndex = 6;
            // 
            // gb_NavigationMainBoard
            // 
            gb_NavigationMainBoard.Controls.Add(label124);
            gb_NavigationMainBoard.Controls.Add(statusSealOffline);
            gb_NavigationMainBoard.Controls.Add(label127);
            gb_NavigationMainBoard.Controls.Add(label128);
            gb_NavigationMainBoard.Controls.Add(label129);
            gb_NavigationMainBoard.Controls.Add(label130);
            gb_NavigationMainBoard.Controls.Add(statusCover);
            gb_NavigationMainBoard.Controls.Add(statusLowBattery);
            gb_NavigationMainBoard.Controls.Add(statusAgps);
            gb_NavigationMainBoard.Controls.Add(statusListenMode);
            gb_NavigationMainBoard.Dock = DockStyle.Top;
            gb_NavigationMainBoard.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_NavigationMainBoard.Location = new Point(1, 1663);
            gb_NavigationMainBoard.Margin = new Padding(0, 5, 0, 5);
            gb_NavigationMainBoard.Name = "gb_NavigationMainBoard";
            gb_NavigationMainBoard.Padding = new Padding(0, 5, 0, 5);
            gb_NavigationMainBoard.Size = new Size(423, 148);
            gb_NavigationMainBoard.TabIndex = 24;
            gb_NavigationMainBoard.TabStop = false;
            gb_NavigationMainBoard.Text = "Статус";
            gb_NavigationMainBoard.Visible = false;
            // 
            // label124
            // 
            label124.AutoSize = true;
            label124.BackColor = Color.Transparent;
            label124.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label124.Location = new Point(11, 125);
            label124.Margin = new Padding(0);
            label124.Name = "label124";
            label124.Size = new Size(138, 14);
            label124.TabIndex = 18;
            label124.Text = "Нет связи с пломбами:";
            // 
            // statusSealOffline
            // 
            statusSealOffline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            statusSealOffline.BackColor = Color.Transparent;
            statusSealOffline.Location = new Point(158, 123);
            statusSealOffline.Margin = new Padding(0);
            statusSealOffline.Name = "statusSealOffline";
            statusSealOffline.Size = new Size(251, 20);
            statusSealOffline.TabIndex = 19;
            statusSealOffline.Text = "-";
            statusSealOffline.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label127
            // 
            label127.AutoSize = true;
            label127.BackColor = Color.Transparent;
            label127.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label127.Location = new Point(11, 100);
            label127.Margin = new Padding(0);
            label127.Name = "label127";
            label127.Size = new Size(96, 14);
            label127.TabIndex = 16;
            label127.Text = "Открыт корпус:";
            // 
            // label128
            // 
            label128.AutoSize = true;
            label128.BackColor = Color.Transparent;
            label128.Location = new Point(11, 75);
            label128.Margin = new Padding(0);
            label128.Name = "label128";
            label128.Size = new Size(137, 14);
            label128.TabIndex = 14;
            label128.Text = "Низкий заряд батареи:";
            // 
            // label129
            // 
            label129.AutoSize = true;
            label129.BackColor = Color.Transparent;
            label129.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label129.Location = new Point(11, 50);
            label129.Margin = new Padding(0);
            label129.Name = "label129";
            label129.Size = new Size(41, 14);
            label129.TabIndex = 7;
            label129.Text = "AGPS:";
            // 
            // label130
            // 
            label130.AutoSize = true;
            label130.BackColor = Color.Transparent;
            label130.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label130.Location = new Point(11, 25);
            label130.Margin = new Padding(0);
            label130.Name = "label130";
            label130.Size = new Size(95, 14);
            label130.TabIndex = 0;
            label130.Text = "Режим работы:";
            // 
            // statusCover
            // 
            statusCover.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            statusCover.BackColor = Color.Transparent;
            statusCover.Location = new Point(120, 98);
            statusCover.Margin = new Padding(0);
            statusCover.Name = "statusCover";
            statusCover.Size = new Size(289, 20);
            statusCover.TabIndex = 17;
            statusCover.Text = "-";
            statusCover.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusLowBattery
            // 
            statusLowBattery.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            statusLowBattery.BackColor = Color.Transparent;
            statusLowBattery.Location = new Point(158, 73);
            statusLowBattery.Margin = new Padding(0);
            statusLowBattery.Name = "statusLowBattery";
            statusLowBattery.Size = new Size(251, 20);
            statusLowBattery.TabIndex = 15;
            statusLowBattery.Text = "-";
            statusLowBattery.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusAgps
            // 
            statusAgps.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            statusAgps.BackColor = Color.Transparent;
            statusAgps.Location = new Point(61, 48);
            statusAgps.Margin = new Padding(0);
            statusAgps.Name = "statusAgps";
            statusAgps.Size = new Size(348, 20);
            statusAgps.TabIndex = 8;
            statusAgps.Text = "-";
            statusAgps.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusListenMode
            // 
            statusListenMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            statusListenMode.BackColor = Color.Transparent;
            statusListenMode.Location = new Point(120, 23);
            statusListenMode.Margin = new Padding(0);
            statusListenMode.Name = "statusListenMode";
            statusListenMode.Size = new Size(289, 20);
            statusListenMode.TabIndex = 6;
            statusListenMode.Text = "-";
            statusListenMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_Issues
            // 
            gb_Issues.Controls.Add(label103);
            gb_Issues.Controls.Add(IssueRF);
            gb_Issues.Controls.Add(label101);
            gb_Issues.Controls.Add(IssueGPS);
            gb_Issues.Controls.Add(label99);
            gb_Issues.Controls.Add(IssueGSM);
            gb_Issues.Controls.Add(label91);
            gb_Issues.Controls.Add(label92);
            gb_Issues.Controls.Add(label93);
            gb_Issues.Controls.Add(label94);
            gb_Issues.Controls.Add(IssueNFC);
            gb_Issues.Controls.Add(IssueAcc);
            gb_Issues.Controls.Add(IssueFlash);
            gb_Issues.Controls.Add(IssueCharge);
            gb_Issues.Dock = DockStyle.Top;
            gb_Issues.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gb_Issues.Location = new Point(1, 1465);
            gb_Issues.Margin = new Padding(0, 5, 0, 5);
            gb_Issues.Name = "gb_Issues";
            gb_Issues.Padding = new Padding(0, 5, 0, 5);
            gb_Issues.Size = new Size(423, 198);
            gb_Issues.TabIndex = 22;
            gb_Issues.TabStop = false;
            gb_Issues.Text = "Неисправности";
            gb_Issues.Visible = false;
            // 
            // label103
            // 
            label103.AutoSize = true;
            label103.BackColor = Color.Transparent;
            label103.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            label103.Location = new Point(14, 173);
            label103.Margin = new Padding(0);
            label103.Name = "label103";
        }
    }
}
