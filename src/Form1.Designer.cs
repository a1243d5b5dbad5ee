using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Text.Json;
using System.Net.Mail;
namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        #region Functional
        private void InitializeComponentPart3()
        {
            this.label103.Size = new System.Drawing.Size(24, 14);
            this.label103.TabIndex = 22;
            this.label103.Text = "RF:";
            this.IssueRF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueRF.BackColor = System.Drawing.Color.Transparent;
            this.IssueRF.Location = new Point(67, 171);
            this.IssueRF.Margin = new System.Windows.Forms.Padding(0);
            this.IssueRF.Name = "IssueRF";
            this.IssueRF.Size = new System.Drawing.Size(342, 20);
            this.IssueRF.TabIndex = 23;
            this.IssueRF.Text = "-";
            this.IssueRF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.BackColor = System.Drawing.Color.Transparent;
            this.label101.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label101.Location = new System.Drawing.Point(14, 148);
            this.label101.Margin = new System.Windows.Forms.Padding(0);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(33, 14);
            this.label101.TabIndex = 20;
            this.label101.Text = "GPS:";
            // 
            // IssueGPS
            // 
            this.IssueGPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueGPS.BackColor = System.Drawing.Color.Transparent;
            this.IssueGPS.Location = new Point(64, 146);
            this.IssueGPS.Margin = new System.Windows.Forms.Padding(0);
            this.IssueGPS.Name = "IssueGPS";
            this.IssueGPS.Size = new System.Drawing.Size(345, 20);
            this.IssueGPS.TabIndex = 21;
            this.IssueGPS.Text = "-";
            this.IssueGPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.BackColor = System.Drawing.Color.Transparent;
            this.label99.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label99.Location = new System.Drawing.Point(14, 123);
            this.label99.Margin = new System.Windows.Forms.Padding(0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(35, 14);
            this.label99.TabIndex = 18;
            this.label99.Text = "GSM:";
            // 
            // IssueGSM
            // 
            this.IssueGSM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueGSM.BackColor = System.Drawing.Color.Transparent;
            this.IssueGSM.Location = new Point(79, 121);
            this.IssueGSM.Margin = new System.Windows.Forms.Padding(0);
            this.IssueGSM.Name = "IssueGSM";
            this.IssueGSM.Size = new System.Drawing.Size(330, 20);
            this.IssueGSM.TabIndex = 19;
            this.IssueGSM.Text = "-";
            this.IssueGSM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.BackColor = System.Drawing.Color.Transparent;
            this.label91.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label91.Location = new System.Drawing.Point(14, 98);
            this.label91.Margin = new System.Windows.Forms.Padding(0);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(32, 14);
            this.label91.TabIndex = 16;
            this.label91.Text = "NFC:";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.BackColor = System.Drawing.Color.Transparent;
            this.label92.Location = new System.Drawing.Point(14, 73);
            this.label92.Margin = new System.Windows.Forms.Padding(0);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(94, 14);
            this.label92.TabIndex = 14;
            this.label92.Text = "Акселерометр:";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.BackColor = System.Drawing.Color.Transparent;
            this.label93.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label93.Location = new System.Drawing.Point(14, 48);
            this.label93.Margin = new System.Windows.Forms.Padding(0);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(52, 14);
            this.label93.TabIndex = 7;
            this.label93.Text = "Память:";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.BackColor = System.Drawing.Color.Transparent;
            this.label94.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label94.Location = new System.Drawing.Point(14, 23);
            this.label94.Margin = new System.Windows.Forms.Padding(0);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(56, 14);
            this.label94.TabIndex = 0;
            this.label94.Text = "Зарядка:";
            // 
            // IssueNFC
            // 
            this.IssueNFC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueNFC.BackColor = System.Drawing.Color.Transparent;
            this.IssueNFC.Location = new Point(76, 96);
            this.IssueNFC.Margin = new System.Windows.Forms.Padding(0);
            this.IssueNFC.Name = "IssueNFC";
            this.IssueNFC.Size = new System.Drawing.Size(333, 20);
            this.IssueNFC.TabIndex = 17;
            this.IssueNFC.Text = "-";
            this.IssueNFC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IssueAcc
            // 
            this.IssueAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueAcc.BackColor = System.Drawing.Color.Transparent;
            this.IssueAcc.Location = new Point(100, 71);
            this.IssueAcc.Margin = new System.Windows.Forms.Padding(0);
            this.IssueAcc.Name = "IssueAcc";
            this.IssueAcc.Size = new System.Drawing.Size(309, 20);
            this.IssueAcc.TabIndex = 15;
            this.IssueAcc.Text = "-";
            this.IssueAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IssueFlash
            // 
            this.IssueFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueFlash.BackColor = System.Drawing.Color.Transparent;
            this.IssueFlash.Location = new Point(141, 46);
            this.IssueFlash.Margin = new System.Windows.Forms.Padding(0);
            this.IssueFlash.Name = "IssueFlash";
            this.IssueFlash.Size = new System.Drawing.Size(268, 20);
            this.IssueFlash.TabIndex = 8;
            this.IssueFlash.Text = "-";
            this.IssueFlash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IssueCharge
            // 
            this.IssueCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueCharge.BackColor = System.Drawing.Color.Transparent;
            this.IssueCharge.Location = new Point(69, 21);
            this.IssueCharge.Margin = new System.Windows.Forms.Padding(0);
            this.IssueCharge.Name = "IssueCharge";
            this.IssueCharge.Size = new System.Drawing.Size(340, 20);
            this.IssueCharge.TabIndex = 6;
            this.IssueCharge.Text = "-";
            this.IssueCharge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_NavigationSeal_Info
            // 
            this.gb_NavigationSeal_Info.Controls.Add(this.label122);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealAlarmLock);
            this.gb_NavigationSeal_Info.Controls.Add(this.label118);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealAlarmCase);
            this.gb_NavigationSeal_Info.Controls.Add(this.label79);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealAlarmRope);
            this.gb_NavigationSeal_Info.Controls.Add(this.label82);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealBaseSerialNumber);
            this.gb_NavigationSeal_Info.Controls.Add(this.label80);
            this.gb_NavigationSeal_Info.Controls.Add(this.label81);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealRSSI);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealConnect);
            this.gb_NavigationSeal_Info.Controls.Add(this.label78);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealMode);
            this.gb_NavigationSeal_Info.Controls.Add(this.label76);
            this.gb_NavigationSeal_Info.Controls.Add(this.label74);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealNFC);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealCharge);
            this.gb_NavigationSeal_Info.Controls.Add(this.label77);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealAcc);
            this.gb_NavigationSeal_Info.Controls.Add(this.label71);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealCover);
            this.gb_NavigationSeal_Info.Controls.Add(this.label75);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealRope);
            this.gb_NavigationSeal_Info.Controls.Add(this.label85);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealLock);
            this.gb_NavigationSeal_Info.Controls.Add(this.label87);
            this.gb_NavigationSeal_Info.Controls.Add(this.NavigationSealRadio);
            this.gb_NavigationSeal_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_NavigationSeal_Info.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gb_NavigationSeal_Info.Location = new Point(1, 1092);
            this.gb_NavigationSeal_Info.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_NavigationSeal_Info.Name = "gb_NavigationSeal_Info";
            this.gb_NavigationSeal_Info.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_NavigationSeal_Info.Size = new System.Drawing.Size(423, 373);
            this.gb_NavigationSeal_Info.TabIndex = 20;
            this.gb_NavigationSeal_Info.TabStop = false;
            this.gb_NavigationSeal_Info.Text = "Навигационная пломба";
            this.gb_NavigationSeal_Info.Visible = false;
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.BackColor = System.Drawing.Color.Transparent;
            this.label122.Location = new System.Drawing.Point(14, 348);
            this.label122.Margin = new System.Windows.Forms.Padding(0);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(150, 14);
            this.label122.TabIndex = 43;
            this.label122.Text = "Тревога открытия замка:";
            // 
            // NavigationSealAlarmLock
            // 
            this.NavigationSealAlarmLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealAlarmLock.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealAlarmLock.Location = new Point(172, 346);
            this.NavigationSealAlarmLock.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealAlarmLock.Name = "NavigationSealAlarmLock";
            this.NavigationSealAlarmLock.Size = new System.Drawing.Size(237, 20);
            this.NavigationSealAlarmLock.TabIndex = 42;
            this.NavigationSealAlarmLock.Text = "-";
            this.NavigationSealAlarmLock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.BackColor = System.Drawing.Color.Transparent;
            this.label118.Location = new System.Drawing.Point(14, 323);
            this.label118.Margin = new System.Windows.Forms.Padding(0);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(163, 14);
            this.label118.TabIndex = 41;
            this.label118.Text = "Тревога вскрытия корпуса:";
            // 
            // NavigationSealAlarmCase
            // 
            this.NavigationSealAlarmCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealAlarmCase.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealAlarmCase.Location = new Point(177, 321);
            this.NavigationSealAlarmCase.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealAlarmCase.Name = "NavigationSealAlarmCase";
            this.NavigationSealAlarmCase.Size = new System.Drawing.Size(232, 20);
            this.NavigationSealAlarmCase.TabIndex = 40;
            this.NavigationSealAlarmCase.Text = "-";
            this.NavigationSealAlarmCase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Location = new System.Drawing.Point(14, 298);
            this.label79.Margin = new System.Windows.Forms.Padding(0);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(137, 14);
            this.label79.TabIndex = 39;
            this.label79.Text = "Тревога снятия троса:";
            // 
            // NavigationSealAlarmRope
            // 
            this.NavigationSealAlarmRope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealAlarmRope.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealAlarmRope.Location = new Point(151, 296);
            this.NavigationSealAlarmRope.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealAlarmRope.Name = "NavigationSealAlarmRope";
            this.NavigationSealAlarmRope.Size = new System.Drawing.Size(258, 20);
            this.NavigationSealAlarmRope.TabIndex = 38;
            this.NavigationSealAlarmRope.Text = "-";
            this.NavigationSealAlarmRope.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.BackColor = System.Drawing.Color.Transparent;
            this.label82.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label82.Location = new System.Drawing.Point(14, 23);
            this.label82.Margin = new System.Windows.Forms.Padding(0);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(88, 14);
            this.label82.TabIndex = 36;
            this.label82.Text = "Базовый блок:";
            // 
            // NavigationSealBaseSerialNumber
            // 
            this.NavigationSealBaseSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealBaseSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealBaseSerialNumber.Location = new Point(109, 21);
            this.NavigationSealBaseSerialNumber.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealBaseSerialNumber.Name = "NavigationSealBaseSerialNumber";
            this.NavigationSealBaseSerialNumber.Size = new System.Drawing.Size(300, 20);
            this.NavigationSealBaseSerialNumber.TabIndex = 37;
            this.NavigationSealBaseSerialNumber.Text = "-";
            this.NavigationSealBaseSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.Location = new System.Drawing.Point(14, 73);
            this.label80.Margin = new System.Windows.Forms.Padding(0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(36, 14);
            this.label80.TabIndex = 33;
            this.label80.Text = "RSSI:";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.Location = new System.Drawing.Point(14, 48);
            this.label81.Margin = new System.Windows.Forms.Padding(0);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(191, 14);
            this.label81.TabIndex = 32;
            this.label81.Text = "Сопряжение с базовым блоком:";
            // 
            // NavigationSealRSSI
            // 
            this.NavigationSealRSSI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealRSSI.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealRSSI.Location = new Point(64, 71);
            this.NavigationSealRSSI.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealRSSI.Name = "NavigationSealRSSI";
            this.NavigationSealRSSI.Size = new System.Drawing.Size(345, 20);
            this.NavigationSealRSSI.TabIndex = 35;
            this.NavigationSealRSSI.Text = "-";
            this.NavigationSealRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NavigationSealConnect
            // 
            this.NavigationSealConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealConnect.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealConnect.Location = new Point(205, 46);
            this.NavigationSealConnect.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealConnect.Name = "NavigationSealConnect";
            this.NavigationSealConnect.Size = new System.Drawing.Size(204, 20);
            this.NavigationSealConnect.TabIndex = 34;
            this.NavigationSealConnect.Text = "-";
            this.NavigationSealConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label78.Location = new System.Drawing.Point(14, 98);
            this.label78.Margin = new System.Windows.Forms.Padding(0);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(95, 14);
            this.label78.TabIndex = 30;
            this.label78.Text = "Режим работы:";
            // 
            // NavigationSealMode
            // 
            this.NavigationSealMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealMode.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealMode.Location = new Point(109, 96);
            this.NavigationSealMode.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealMode.Name = "NavigationSealMode";
            this.NavigationSealMode.Size = new System.Drawing.Size(300, 20);
            this.NavigationSealMode.TabIndex = 31;
            this.NavigationSealMode.Text = "-";
            this.NavigationSealMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Location = new System.Drawing.Point(14, 273);
            this.label76.Margin = new System.Windows.Forms.Padding(0);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(33, 14);
            this.label76.TabIndex = 28;
            this.label76.Text = "АКБ:";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.Location = new System.Drawing.Point(14, 148);
            this.label74.Margin = new System.Windows.Forms.Padding(0);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(32, 14);
            this.label74.TabIndex = 26;
            this.label74.Text = "NFC:";
            // 
            // NavigationSealNFC
            // 
            this.NavigationSealNFC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealNFC.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealNFC.Location = new Point(46, 146);
            this.NavigationSealNFC.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealNFC.Name = "NavigationSealNFC";
            this.NavigationSealNFC.Size = new System.Drawing.Size(363, 20);
            this.NavigationSealNFC.TabIndex = 27;
            this.NavigationSealNFC.Text = "-";
            this.NavigationSealNFC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NavigationSealCharge
            // 
            this.NavigationSealCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealCharge.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealCharge.Location = new Point(55, 271);
            this.NavigationSealCharge.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealCharge.Name = "NavigationSealCharge";
            this.NavigationSealCharge.Size = new System.Drawing.Size(354, 20);
            this.NavigationSealCharge.TabIndex = 25;
            this.NavigationSealCharge.Text = "-";
            this.NavigationSealCharge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.Location = new System.Drawing.Point(14, 248);
            this.label77.Margin = new System.Windows.Forms.Padding(0);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(210, 14);
            this.label77.TabIndex = 22;
            this.label77.Text = "Акселерометр / Чувствительность:";
            // 
            // NavigationSealAcc
            // 
            this.NavigationSealAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealAcc.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealAcc.Location = new Point(224, 246);
            this.NavigationSealAcc.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealAcc.Name = "NavigationSealAcc";
            this.NavigationSealAcc.Size = new System.Drawing.Size(185, 20);
            this.NavigationSealAcc.TabIndex = 23;
            this.NavigationSealAcc.Text = "-";
            this.NavigationSealAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.BackColor = System.Drawing.Color.Transparent;
            this.label71.Location = new System.Drawing.Point(14, 223);
            this.label71.Margin = new System.Windows.Forms.Padding(0);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(51, 14);
            this.label71.TabIndex = 20;
            this.label71.Text = "Корпус:";
            // 
            // NavigationSealCover
            // 
            this.NavigationSealCover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealCover.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealCover.Location = new Point(67, 221);
            this.NavigationSealCover.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealCover.Name = "NavigationSealCover";
            this.NavigationSealCover.Size = new System.Drawing.Size(342, 20);
            this.NavigationSealCover.TabIndex = 21;
            this.NavigationSealCover.Text = "-";
            this.NavigationSealCover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label75.Location = new System.Drawing.Point(14, 198);
            this.label75.Margin = new System.Windows.Forms.Padding(0);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(155, 14);
            this.label75.TabIndex = 18;
            this.label75.Text = "Трос / Чувствительность:";
            // 
            // NavigationSealRope
            // 
            this.NavigationSealRope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealRope.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealRope.Location = new Point(55, 196);
            this.NavigationSealRope.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealRope.Name = "NavigationSealRope";
            this.NavigationSealRope.Size = new System.Drawing.Size(354, 20);
            this.NavigationSealRope.TabIndex = 19;
            this.NavigationSealRope.Text = "-";
            this.NavigationSealRope.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.BackColor = System.Drawing.Color.Transparent;
            this.label85.Location = new System.Drawing.Point(14, 173);
            this.label85.Margin = new System.Windows.Forms.Padding(0);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(44, 14);
            this.label85.TabIndex = 16;
            this.label85.Text = "Замок:";
            // 
            // NavigationSealLock
            // 
            this.NavigationSealLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealLock.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealLock.Location = new Point(67, 171);
            this.NavigationSealLock.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealLock.Name = "NavigationSealLock";
            this.NavigationSealLock.Size = new System.Drawing.Size(342, 20);
            this.NavigationSealLock.TabIndex = 17;
            this.NavigationSealLock.Text = "-";
            this.NavigationSealLock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.BackColor = System.Drawing.Color.Transparent;
            this.label87.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label87.Location = new System.Drawing.Point(14, 123);
            this.label87.Margin = new System.Windows.Forms.Padding(0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(45, 14);
            this.label87.TabIndex = 9;
            this.label87.Text = "Радио:";
            // 
            // NavigationSealRadio
            // 
            this.NavigationSealRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NavigationSealRadio.BackColor = System.Drawing.Color.Transparent;
            this.NavigationSealRadio.Location = new Point(59, 121);
            this.NavigationSealRadio.Margin = new System.Windows.Forms.Padding(0);
            this.NavigationSealRadio.Name = "NavigationSealRadio";
            this.NavigationSealRadio.Size = new System.Drawing.Size(350, 20);
            this.NavigationSealRadio.TabIndex = 10;
            this.NavigationSealRadio.Text = "-";
            this.NavigationSealRadio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_Elmerex_Info
            // 
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexWSRTotal);
            this.gb_Elmerex_Info.Controls.Add(this.label68);
            this.gb_Elmerex_Info.Controls.Add(this.label72);
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexLeakage);
            this.gb_Elmerex_Info.Controls.Add(this.label70);
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexLeakageWSP);
            this.gb_Elmerex_Info.Controls.Add(this.label67);
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexLeakageWSR);
            this.gb_Elmerex_Info.Controls.Add(this.label64);
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexCaseStatus);
            this.gb_Elmerex_Info.Controls.Add(this.label31);
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexLowBattery);
            this.gb_Elmerex_Info.Controls.Add(this.label29);
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexRestricted);
            this.gb_Elmerex_Info.Controls.Add(this.label28);
            this.gb_Elmerex_Info.Controls.Add(this.ElmerexValve);
            this.gb_Elmerex_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_Elmerex_Info.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gb_Elmerex_Info.Location = new Point(1, 869);
            this.gb_Elmerex_Info.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_Elmerex_Info.Name = "gb_Elmerex_Info";
            this.gb_Elmerex_Info.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_Elmerex_Info.Size = new System.Drawing.Size(423, 223);
            this.gb_Elmerex_Info.TabIndex = 19;
            this.gb_Elmerex_Info.TabStop = false;
            this.gb_Elmerex_Info.Text = "Elmerex";
            this.gb_Elmerex_Info.Visible = false;
            // 
            // ElmerexWSRTotal
            // 
            this.ElmerexWSRTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexWSRTotal.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexWSRTotal.Location = new Point(158, 196);
            this.ElmerexWSRTotal.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexWSRTotal.Name = "ElmerexWSRTotal";
            this.ElmerexWSRTotal.Size = new System.Drawing.Size(251, 20);
            this.ElmerexWSRTotal.TabIndex = 208;
            this.ElmerexWSRTotal.Text = "-";
            this.ElmerexWSRTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Location = new System.Drawing.Point(14, 198);
            this.label68.Margin = new System.Windows.Forms.Padding(0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(121, 14);
            this.label68.TabIndex = 207;
            this.label68.Text = "Радиодатчики WSR:";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.BackColor = System.Drawing.Color.Transparent;
            this.label72.Location = new System.Drawing.Point(14, 173);
            this.label72.Margin = new System.Windows.Forms.Padding(0);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(97, 14);
            this.label72.TabIndex = 26;
            this.label72.Text = "Протечка воды:";
            // 
            // ElmerexLeakage
            // 
            this.ElmerexLeakage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexLeakage.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexLeakage.Location = new Point(86, 171);
            this.ElmerexLeakage.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexLeakage.Name = "ElmerexLeakage";
            this.ElmerexLeakage.Size = new System.Drawing.Size(323, 20);
            this.ElmerexLeakage.TabIndex = 27;
            this.ElmerexLeakage.Text = "-";
            this.ElmerexLeakage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BackColor = System.Drawing.Color.Transparent;
            this.label70.Location = new System.Drawing.Point(14, 148);
            this.label70.Margin = new System.Windows.Forms.Padding(0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(141, 14);
            this.label70.TabIndex = 24;
            this.label70.Text = "Вода на сенсорах WSP:";
            // 
            // ElmerexLeakageWSP
            // 
            this.ElmerexLeakageWSP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexLeakageWSP.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexLeakageWSP.Location = new Point(158, 146);
            this.ElmerexLeakageWSP.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexLeakageWSP.Name = "ElmerexLeakageWSP";
            this.ElmerexLeakageWSP.Size = new System.Drawing.Size(251, 20);
            this.ElmerexLeakageWSP.TabIndex = 25;
            this.ElmerexLeakageWSP.Text = "-";
            this.ElmerexLeakageWSP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Location = new System.Drawing.Point(14, 123);
            this.label67.Margin = new System.Windows.Forms.Padding(0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(141, 14);
            this.label67.TabIndex = 22;
            this.label67.Text = "Вода на сенсорах WSR:";
            // 
            // ElmerexLeakageWSR
            // 
            this.ElmerexLeakageWSR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexLeakageWSR.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexLeakageWSR.Location = new Point(158, 121);
            this.ElmerexLeakageWSR.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexLeakageWSR.Name = "ElmerexLeakageWSR";
            this.ElmerexLeakageWSR.Size = new System.Drawing.Size(251, 20);
            this.ElmerexLeakageWSR.TabIndex = 23;
            this.ElmerexLeakageWSR.Text = "-";
            this.ElmerexLeakageWSR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Location = new System.Drawing.Point(14, 98);
            this.label64.Margin = new System.Windows.Forms.Padding(0);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(186, 14);
            this.label64.TabIndex = 20;
            this.label64.Text = "Крышка закрыта (установлена):";
            // 
            // ElmerexCaseStatus
            // 
            this.ElmerexCaseStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexCaseStatus.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexCaseStatus.Location = new Point(200, 96);
            this.ElmerexCaseStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexCaseStatus.Name = "ElmerexCaseStatus";
            this.ElmerexCaseStatus.Size = new System.Drawing.Size(209, 20);
            this.ElmerexCaseStatus.TabIndex = 21;
            this.ElmerexCaseStatus.Text = "-";
            this.ElmerexCaseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Location = new System.Drawing.Point(14, 73);
            this.label31.Margin = new System.Windows.Forms.Padding(0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(227, 14);
            this.label31.TabIndex = 18;
            this.label31.Text = "Низкий уровень напряжения батареи:";
            // 
            // ElmerexLowBattery
            // 
            this.ElmerexLowBattery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexLowBattery.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexLowBattery.Location = new Point(238, 71);
            this.ElmerexLowBattery.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexLowBattery.Name = "ElmerexLowBattery";
            this.ElmerexLowBattery.Size = new System.Drawing.Size(171, 20);
            this.ElmerexLowBattery.TabIndex = 19;
            this.ElmerexLowBattery.Text = "-";
            this.ElmerexLowBattery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(14, 48);
            this.label29.Margin = new System.Windows.Forms.Padding(0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(206, 14);
            this.label29.TabIndex = 16;
            this.label29.Text = "Запрещено управление от кнопок:";
            // 
            // ElmerexRestricted
            // 
            this.ElmerexRestricted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexRestricted.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexRestricted.Location = new Point(220, 46);
            this.ElmerexRestricted.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexRestricted.Name = "ElmerexRestricted";
            this.ElmerexRestricted.Size = new System.Drawing.Size(189, 20);
            this.ElmerexRestricted.TabIndex = 17;
            this.ElmerexRestricted.Text = "-";
            this.ElmerexRestricted.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label28.Location = new System.Drawing.Point(14, 23);
            this.label28.Margin = new System.Windows.Forms.Padding(0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(38, 14);
            this.label28.TabIndex = 9;
            this.label28.Text = "Кран:";
            // 
            // ElmerexValve
            // 
            this.ElmerexValve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexValve.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexValve.Location = new Point(55, 21);
            this.ElmerexValve.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexValve.Name = "ElmerexValve";
            this.ElmerexValve.Size = new System.Drawing.Size(354, 20);
            this.ElmerexValve.TabIndex = 10;
            this.ElmerexValve.Text = "-";
            this.ElmerexValve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_ElmerexStandard_Info
            // 
            this.gb_ElmerexStandard_Info.Controls.Add(this.ElmerexStandardWSR);
            this.gb_ElmerexStandard_Info.Controls.Add(this.label42);
            this.gb_ElmerexStandard_Info.Controls.Add(this.label61);
            this.gb_ElmerexStandard_Info.Controls.Add(this.ElmerexStandardZone2);
            this.gb_ElmerexStandard_Info.Controls.Add(this.label40);
            this.gb_ElmerexStandard_Info.Controls.Add(this.ElmerexStandardZone1);
            this.gb_ElmerexStandard_Info.Controls.Add(this.label26);
            this.gb_ElmerexStandard_Info.Controls.Add(this.ElmerexStandardLowBattery);
            this.gb_ElmerexStandard_Info.Controls.Add(this.label41);
            this.gb_ElmerexStandard_Info.Controls.Add(this.ElmerexStandardLeakage);
            this.gb_ElmerexStandard_Info.Controls.Add(this.label44);
            this.gb_ElmerexStandard_Info.Controls.Add(this.ElmerexStandardValve);
            this.gb_ElmerexStandard_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_ElmerexStandard_Info.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gb_ElmerexStandard_Info.Location = new Point(1, 696);
            this.gb_ElmerexStandard_Info.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.gb_ElmerexStandard_Info.Name = "gb_ElmerexStandard_Info";
            this.gb_ElmerexStandard_Info.Padding = new System.Windows.Forms.Padding(14, 5, 14, 14);
            this.gb_ElmerexStandard_Info.Size = new System.Drawing.Size(423, 173);
            this.gb_ElmerexStandard_Info.TabIndex = 18;
            this.gb_ElmerexStandard_Info.TabStop = false;
            this.gb_ElmerexStandard_Info.Text = "Elmerex Standard";
            this.gb_ElmerexStandard_Info.Visible = false;
            // 
            // ElmerexStandardWSR
            // 
            this.ElmerexStandardWSR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexStandardWSR.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexStandardWSR.Location = new Point(158, 146);
            this.ElmerexStandardWSR.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexStandardWSR.Name = "ElmerexStandardWSR";
            this.ElmerexStandardWSR.Size = new System.Drawing.Size(251, 20);
            this.ElmerexStandardWSR.TabIndex = 206;
            this.ElmerexStandardWSR.Text = "-";
            this.ElmerexStandardWSR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Location = new System.Drawing.Point(14, 148);
            this.label42.Margin = new System.Windows.Forms.Padding(0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(121, 14);
            this.label42.TabIndex = 24;
            this.label42.Text = "Радиодатчики WSR:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.Location = new System.Drawing.Point(14, 123);
            this.label61.Margin = new System.Windows.Forms.Padding(0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(48, 14);
            this.label61.TabIndex = 22;
            this.label61.Text = "Зона 2:";
            // 
            // ElmerexStandardZone2
            // 
            this.ElmerexStandardZone2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexStandardZone2.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexStandardZone2.Location = new Point(86, 121);
            this.ElmerexStandardZone2.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexStandardZone2.Name = "ElmerexStandardZone2";
            this.ElmerexStandardZone2.Size = new System.Drawing.Size(323, 20);
            this.ElmerexStandardZone2.TabIndex = 23;
            this.ElmerexStandardZone2.Text = "-";
            this.ElmerexStandardZone2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Location = new System.Drawing.Point(14, 98);
            this.label40.Margin = new System.Windows.Forms.Padding(0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(48, 14);
            this.label40.TabIndex = 20;
            this.label40.Text = "Зона 1:";
            // 
            // ElmerexStandardZone1
            // 
            this.ElmerexStandardZone1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexStandardZone1.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexStandardZone1.Location = new Point(86, 96);
            this.ElmerexStandardZone1.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexStandardZone1.Name = "ElmerexStandardZone1";
            this.ElmerexStandardZone1.Size = new System.Drawing.Size(323, 20);
            this.ElmerexStandardZone1.TabIndex = 21;
            this.ElmerexStandardZone1.Text = "-";
            this.ElmerexStandardZone1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(14, 73);
            this.label26.Margin = new System.Windows.Forms.Padding(0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(137, 14);
            this.label26.TabIndex = 18;
            this.label26.Text = "Низкий заряд батареи:";
            // 
            // ElmerexStandardLowBattery
            // 
            this.ElmerexStandardLowBattery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ElmerexStandardLowBattery.BackColor = System.Drawing.Color.Transparent;
            this.ElmerexStandardLowBattery.Location = new Point(172, 71);
            this.ElmerexStandardLowBattery.Margin = new System.Windows.Forms.Padding(0);
            this.ElmerexStandardLowBattery.Name = "ElmerexStandardLowBattery";
            this.ElmerexStandardLowBattery.Size = new System.Drawing.Size(237, 20);
            this.ElmerexStandardLowBattery.TabIndex = 19;
            this.ElmerexStandardLowBattery.Text = "-";
            this.ElmerexStandardLowBattery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Location = new System.Drawing.Point(14, 48);
            this.label41.Margin = new System.Windows.Forms.Padding(0);
            this.label41.Name = "label41";
        }
        #endregion
    }
}
