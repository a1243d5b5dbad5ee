/*
 * Menu, tab and background-worker handlers for the main form. A device command is built by writing
 * a byte frame into param.device_cmd, or a value such as param.modem_baudrate, and then assigning
 * a request code to sp_control.txCmd; AddToLog records the request and usually the resulting hex
 * frame. Counter commands share WaterCounterSendCommand, which wraps a payload in a five-byte
 * header, while the other groups write short fixed frames directly. Several items instead preload
 * a secondary form from watercounter or leakageSensor state and show it. Two BackgroundWorker
 * pairs run a login and an update download off the UI thread, and the download's completion
 * handler starts the installer and ends this process.
 */
using System.Diagnostics;
using System.Text;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using ConfigurationTool.User;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.MapProviders;
using static ConfigurationTool.User.Update;

namespace ConfigurationTool
{
    public partial class Form1 : Form
    {
        #region Выпадающий список: Лейкаж
        /// <summary>
        /// Frames in this group are always three bytes: the same two lead bytes followed by one
        /// code byte, and only that code byte differs among the six handlers. Like every command
        /// handler in this file, it fills the buffer first and sets sp_control.txCmd last.
        /// </summary>
        private void открытьКранToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Открыть кран");
            param.device_cmd = new byte[3];
            param.device_cmd[0] = 0xFF;
            param.device_cmd[1] = 0xC0;
            param.device_cmd[2] = 0x20;
            // Renders the frame as uppercase two-digit hex with no separators, so the bytes FF C0
            // 20 are logged as "FFC020".
            AddToLog(device.stage, "Command", "- >>", $"Elmerex: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void закрытьКранToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Закрыть кран");
            param.device_cmd = new byte[3];
            param.device_cmd[0] = 0xFF;
            param.device_cmd[1] = 0xC0;
            // The frame is the same as the one built by the previous handler; only the third byte
            // changes.
            param.device_cmd[2] = 0x2C;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void разрешитьОткрываниеКранаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Разрешить открывание крана");
            param.device_cmd = new byte[3];
            param.device_cmd[0] = 0xFF;
            param.device_cmd[1] = 0xC0;
            param.device_cmd[2] = 0x5E;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void запретитьОткрываниеКранаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Запретить открывание крана");
            param.device_cmd = new byte[3];
            param.device_cmd[0] = 0xFF;
            param.device_cmd[1] = 0xC0;
            param.device_cmd[2] = 0x5D;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void инфоОВыходеНаСвязьWSRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Данные о выходе на связь радиодатчиков");
            param.device_cmd = new byte[3];
            param.device_cmd[0] = 0xFF;
            param.device_cmd[1] = 0xC0;
            param.device_cmd[2] = 0x12;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void инфоОRSSIWSRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Данные о уровне сигнала радиодатчиков");
            param.device_cmd = new byte[3];
            param.device_cmd[0] = 0xFF;
            param.device_cmd[1] = 0xC0;
            param.device_cmd[2] = 0x13;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        /// <summary>
        /// Forwards the sender and key event unchanged to WriteSerialNumber, which does all the
        /// work for this text box.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            WriteSerialNumber(sender, e);
        }
        #endregion Выпадающий список: Лейкаж

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Splits the monitor tab's width, less 14 pixels, equally among the three panels using
            // integer division; for example, a width of 914 gives each panel 300 pixels, and any
            // remainder is dropped.
            panel_middle.Width = panel_left.Width = panel_right.Width = ((tabPageMonitor.Width - 14) / 3);
        }

        // Выпадающий список: Модем
        private void modemSetBaudRate(uint baudrate)
        {
            // Stores the rate in param.modem_baudrate before setting txCmd to 0xA6, so the value
            // is in place when the request code appears; the rate is not checked here.
            AddToLog(device.stage, "Command", "- >>", $"Установить скорость обмена данными с модемом {baudrate}");
            param.modem_baudrate = baudrate;
            sp_control.txCmd = 0xA6;
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            // Items 11 through 20 each pass one fixed standard rate, rising from 110 to 115200
            // baud.
            modemSetBaudRate(110);
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(300);
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(1200);
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(2400);
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(4800);
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(9600);
        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(19200);
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(38400);
        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(57600);
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            modemSetBaudRate(115200);
        }

        // Выпадающий список: Счётчик
        private void WaterCounterSendCommand(byte _cmd, byte[] par, int size)
        {
            // The frame is five header bytes plus the payload: 0xFF, 0x03, the command, then the
            // size as two bytes. A 24-byte payload therefore gives a 29-byte frame.
            ushort packageLength = (ushort)(size + 5);
            param.device_cmd = new byte[packageLength];
            param.device_cmd[0] = 0xff;
            param.device_cmd[1] = 0x03;
            param.device_cmd[2] = _cmd;
            // Size is stored low byte first; for example, 300 (0x012C) is written as 0x2C and then
            // 0x01. Sizes above 0xFFFF lose their upper bits in the header while the buffer still
            // grows to the full size.
            param.device_cmd[3] = (byte)(size & 0x00ff);
            param.device_cmd[4] = (byte)((size & 0xff00) >> 8);

            // The payload is copied only when the array exists, holds at least size bytes and size
            // is positive. Otherwise the bytes after the header stay zero, so calling with (cmd,
            // null, 0) yields a bare five-byte header.
            if (par != null && par.Length >= size && size > 0)
            {
                Array.Copy(par, 0, param.device_cmd, 5, size);
            }

            // Replaces the whole param.device_cmd array on each call, so callers log the frame
            // only after this method returns.
            sp_control.txCmd = 0xD0;
        }

        private void WaterCounterSendCommand(byte _cmd, byte[] par)
        {
            // Uses the whole array as the payload, so par must not be null; reading Length on null
            // throws.
            WaterCounterSendCommand(_cmd, par, par.Length);
        }

        private void сбросКоэффициентовToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is owned by fAutorization rather than this form, and only a Yes answer
            // sends anything; the same pattern guards every counter command below.
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Сбросить коэффициенты счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Сброс коэффициентов счётчика");

                // The reset values are written as three 8-byte doubles in the machine's
                // little-endian order, giving a 24-byte payload and a 29-byte frame with command
                // 0x03.
                double[] kk = { 1, 0, 0 };

                byte[] sendby = new byte[128];
                param.device_cmd = new byte[128];

                uint len = 0;

                foreach (double k in kk)
                {
                    int size = Marshal.SizeOf(k);

                    // len tracks the write offset, so the doubles land at offsets 0, 8 and 16 of
                    // sendby.
                    Array.Copy(BitConverter.GetBytes(k), 0, sendby, len, size);
                    len += (uint)size;
                }

                WaterCounterSendCommand(0x03, sendby, (int)len);

                // Reads param.device_cmd after WaterCounterSendCommand has replaced it, so the log
                // shows the actual 29-byte frame and not the 128-byte array created above.
                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void сбросПоказанийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Сбросить показания счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Сброс показаний счётчика");

                double vol = 0;

                byte[] sendby = new byte[128];
                int size = Marshal.SizeOf(vol);
                // A double zero is eight zero bytes, so the frame is FF 03 02 08 00 followed by
                // eight 00 bytes.
                sendby = BitConverter.GetBytes(vol);

                WaterCounterSendCommand(0x02, sendby, size);

                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void сбросТревогToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Сбросить тревоги счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Сброс тревог счётчика");

                byte flags = 0x07;
                int[] kk = { 0, 0, 0 };

                byte[] sendby = new byte[128];

                // Marshal.SizeOf of a byte is 1, so only the first byte of the two-byte short is
                // copied, which is 0x07 on a little-endian machine.
                int len = Marshal.SizeOf(flags);
                Array.Copy(BitConverter.GetBytes((short)flags), 0, sendby, 0, len);

                // Each of the three ints adds four zero bytes, bringing len from 1 to 13; the
                // frame becomes FF 03 05 0D 00 07 followed by twelve 00 bytes, 18 bytes in all.
                foreach (int k in kk)
                {
                    int size = Marshal.SizeOf(k);

                    Array.Copy(BitConverter.GetBytes(k), 0, sendby, len, size);
                    len += size;
                }

                WaterCounterSendCommand(0x05, sendby, len);

                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void полнаяОчисткаПамятиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Очистить память счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Очистка памяти счётчика");
                // No payload, so the frame is exactly the five bytes FF 03 10 00 00.
                WaterCounterSendCommand(0x10, null, 0);
                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void записьКоэффициентовToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads the three current coefficients from watercounter into the coefficient form's
            // text boxes before showing it, so the user edits the current values.
            fWaterCounterCoefficients.k1.Text = $"{watercounter.coefficient[0]}";
            fWaterCounterCoefficients.k2.Text = $"{watercounter.coefficient[1]}";
            fWaterCounterCoefficients.k3.Text = $"{watercounter.coefficient[2]}";

            // Shows the form as owned by this one only when it is hidden; if it is already open,
            // Focus just brings it forward with the refreshed values.
            if (fWaterCounterCoefficients.Visible == false)
            {
                fWaterCounterCoefficients.Show(this);
            }

            fWaterCounterCoefficients.Focus();
        }

        private void записьПараметровСчётчикаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Combo box indices are assigned unchecked, so a stored value outside the list's range
            // makes SelectedIndex throw ArgumentOutOfRangeException.
            fWaterCounterParameters.notifyLeakage.SelectedIndex = watercounter.notifyLeakage;

            // NumericUpDown.Value throws when given a value outside its Minimum and Maximum, so
            // each numeric field is copied only within the range tested here. An out-of-range
            // stored value leaves the control showing its previous value.
            if (watercounter.leakageTime >= 1 && watercounter.leakageTime <= 60)
            {
                fWaterCounterParameters.leakageTime.Value = watercounter.leakageTime;
            }

            if (watercounter.velocityMin >= 15 && watercounter.velocityMin <= 25)
            {
                fWaterCounterParameters.velocityMin.Value = watercounter.velocityMin;
            }

            fWaterCounterParameters.notifyPipeBreak.SelectedIndex = watercounter.notifyPipeBreak;

            if (watercounter.pipeBreakTime >= 1 && watercounter.pipeBreakTime <= 60)
            {
                fWaterCounterParameters.pipeBreakTime.Value = watercounter.pipeBreakTime;
            }

            if (watercounter.velocityMax >= 1500 && watercounter.velocityMax <= 3000)
            {
                fWaterCounterParameters.velocityMax.Value = watercounter.velocityMax;
            }

            fWaterCounterParameters.isOpenCase.SelectedIndex = watercounter.isOpenCase;
            fWaterCounterParameters.isMagnet.SelectedIndex = watercounter.isMagnet;
            fWaterCounterParameters.isReverse.SelectedIndex = watercounter.isReverse;
            fWaterCounterParameters.isLeakage.SelectedIndex = watercounter.isLeakage;
            fWaterCounterParameters.isPipeBreak.SelectedIndex = watercounter.isPipeBreak;

            if (fWaterCounterParameters.Visible == false)
            {
                fWaterCounterParameters.Show(this);
            }

            fWaterCounterParameters.Focus();
        }

        private void записьСерийногоНомераToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Записать серийный номер счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Запись серийного номера счётчика");
                // The serial written is the fixed value in this literal, not one entered by the
                // user.
                long serial = 207900000920;

                byte[] sendby = new byte[128];
                // Eight bytes as an unsigned long, little-endian, so the frame is 13 bytes with
                // command 0x01.
                int size = Marshal.SizeOf((ulong)serial);
                sendby = BitConverter.GetBytes((ulong)serial);

                WaterCounterSendCommand(0x01, sendby, size);

                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void переводВМетрологическийРежимToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Перевести счётчик в метрологический режим?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Перевод счётчика в метрологический режим");
                WaterCounterSendCommand(0x11, null, 0);
                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void включитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Включить технологический режим счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Включение технологического режима счётчика");
                byte key = 0x01;
                // GetBytes of the short gives {01, 00}, but size is 1, so the payload is the
                // single byte 01 and the frame is FF 03 12 01 00 01.
                WaterCounterSendCommand(0x12, BitConverter.GetBytes((short)key), 0x01);
                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void отключитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Отключить технологический режим счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Отключение технологического режима счётчика");

                byte key = 0x00;
                // Same six-byte frame as the enable command, with 00 as its last byte.
                WaterCounterSendCommand(0x12, BitConverter.GetBytes((short)key), 0x01);

                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void синхронизацияВремениToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Синхронизировать время счётчика?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Command", "- >>", $"Синхронизация времени счётчика");
                // Посылает текущее время колонки в счётчик
                uint tm = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

                byte[] sendby = new byte[128];
                int size = Marshal.SizeOf(tm);
                // Seconds since the Unix epoch in UTC, cast to a four-byte uint, so the frame is
                // nine bytes with command 0x04.
                sendby = BitConverter.GetBytes(tm);

                WaterCounterSendCommand(0x04, sendby, size);
                AddToLog(device.stage, "Command", "- >>", $"WaterCounter: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            }
        }

        private void перезагрузитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other commands in this file, this one sends no frame; it only sets the
            // request code, and only after confirmation.
            DialogResult dialogResult = MessageBox.Show(fAutorization, "Выполнить перезагрузку устройства", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                AddToLog(device.stage, "Команда", "- >>", "Перезагрузка");
                sp_control.txCmd = 0xC0; // System.Reset
            }
        }

        private void rBGUToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void записьДатыВыпускаСчётчикаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selecr rbgu year and month release
            int rbguYear = (leakageSensor.leakage_abs & 0x00ff);
            // The low byte of leakage_abs becomes the year index and the high byte the month; for
            // example, 0x0517 gives year index 23 (0x17) and month 5.
            int rbguMonth = ((leakageSensor.leakage_abs & 0xff00) >> 8);

            // A year above 100 or a month outside 1..12 is skipped, leaving that combo box's
            // previous selection in place.
            if (rbguYear >= 0 && rbguYear <= 100)
            {
                fRbgu.year.SelectedIndex = rbguYear;
            }

            if (rbguMonth >= 1 && rbguMonth <= 12)
            {
                // Months are stored as 1..12 but the list is zero-based, so month 5 selects index
                // 4.
                fRbgu.month.SelectedIndex = rbguMonth - 1;
            }

            if (fRbgu.Visible == false)
            {
                fRbgu.Show(this);
            }

            fRbgu.Focus();
        }

        private void baudRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem25_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem26_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem27_Click(object sender, EventArgs e)
        {
        }

        private void запросОбщихДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Запросить общие данные блока управления");
            // These frames are four bytes: 0xFF, then the same code byte twice, with the fourth
            // byte left at its default zero.
            param.device_cmd = new byte[4];
            param.device_cmd[0] = 0xff;
            param.device_cmd[1] = 0x10;
            param.device_cmd[2] = 0x10;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex STANDARD NB-IoT: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void запросДанныхСостоянияРадиодатчиковToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Запросить данных состояния радиодатчиков блока управления");
            param.device_cmd = new byte[4];
            param.device_cmd[0] = 0xff;
            // Only the repeated code byte changes between handlers in this group, for example 0x11
            // here against 0x10 above.
            param.device_cmd[1] = 0x11;
            param.device_cmd[2] = 0x11;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex STANDARD NB-IoT: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void запросУровняСигналаДатчиковToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Запросить уровней сигнала радиодатчиков блока управления");
            param.device_cmd = new byte[4];
            param.device_cmd[0] = 0xff;
            param.device_cmd[1] = 0x14;
            param.device_cmd[2] = 0x14;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex STANDARD NB-IoT: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void открытьКранToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Открыть кран блока управления");
            param.device_cmd = new byte[4];
            param.device_cmd[0] = 0xff;
            param.device_cmd[1] = 0x21;
            param.device_cmd[2] = 0x21;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex STANDARD NB-IoT: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void закрытьКранToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Закрыть кран блока управления");
            param.device_cmd = new byte[4];
            param.device_cmd[0] = 0xff;
            param.device_cmd[1] = 0x22;
            param.device_cmd[2] = 0x22;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex STANDARD NB-IoT: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void сбросДоЗаводскихНастроекToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToLog(device.stage, "Command", "- >>", $"Сброс блока управления до заводских настроек");
            param.device_cmd = new byte[4];
            param.device_cmd[0] = 0xff;
            param.device_cmd[1] = 0xA1;
            param.device_cmd[2] = 0xA1;
            AddToLog(device.stage, "Command", "- >>", $"Elmerex STANDARD NB-IoT: {String.Concat(Array.ConvertAll(param.device_cmd, x => x.ToString("X2")))}");
            sp_control.txCmd = 0xD0;
        }

        private void записьОбъёмаСчётчикаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pre-fills the volume box with the current consumption value before the consumption
            // form is shown or focused.
            fWaterCounterConsumption.volume.Text = $"{watercounter.consumption}";

            if (fWaterCounterConsumption.Visible == false)
            {
                fWaterCounterConsumption.Show(this);
            }

            fWaterCounterConsumption.Focus();
        }

        private void onProgressChanged(object sender, HttpDownloadProgress progress)
        {
            // Maximum is set before Value, so a percentage up to 100 always fits the bar's range;
            // a value outside 0..100 would make the assignment throw.
            fProgressBar.progressBar1.Maximum = 100;
            fProgressBar.progressBar1.Value = progress.Percentage;

            // Elapsed time is read from the shared timer, which the completion handlers stop, so
            // the text shows the time since that timer was last started.
            fProgressBar.labelText.Text = $"Файл: {progress.FileName}\r\n" +
                $"Загружено: {progress.BytesReceived} байт\r\n" +
                $"Время: {timer.Elapsed.ToString(@"hh\:mm\:ss")}";
        }

        private void backgroundAuthorization_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Start the asynchronous operation.
            try
            {
                cancelTokenSource = new CancellationTokenSource();

                Task.Run(async () =>
                {
                    // Wait blocks this worker thread until the login finishes, and any failure
                    // surfaces as an AggregateException wrapping the real exception.
                    await update.HttpPostLogin(updHostName, appToken);
                }).Wait();

                // Cancellation is checked only after the login has returned, so a cancel request
                // cannot cut the login short; it only marks the result as cancelled.
                if (backgroundAuthorization.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // Invoke runs the block on the UI thread, because the log and the form's fields
                // are updated from this background thread.
                textBox1.Invoke(new MethodInvoker(() => {
                    applicationAccess = false;
                    AddToLog(device.stage, "Debug", "Authorization", $"{ex.Message}");
                    // Because of the AggregateException wrapper, InnerException is the login's own
                    // exception, and its InnerException carries the underlying cause that is
                    // logged here.
                    if (ex.InnerException.InnerException != null)
                        AddToLog(device.stage, "Debug", "Authorization exception", $"{ex.InnerException.InnerException.Message}");
                }));
                // Rethrowing hands the exception to the worker, so RunWorkerCompleted receives it
                // in e.Error and denies access.
                throw;
            }
        }

        private void backgroundAuthorization_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void backgroundAuthorization_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends in any way, so the timer and progress form
            // are always reset before the result is examined.
            timer.Stop();
            fProgressBar.Visible = false;
            Focus();

            // Access is granted only when DoWork ran to the end without an exception and without a
            // cancellation request; both of the other outcomes clear applicationAccess.
            if (e.Cancelled)
            {
                AddToLog(device.stage, "Debug", "Authorization", $"No access");

                this.applicationAccess = false;
            }
            else if (e.Error != null)
            {
                AddToLog(device.stage, "Debug", "Authorization", $"No access");

                this.applicationAccess = false;
            }
            else
            {
                AddToLog(device.stage, "Debug", "Authorization", $"Full access");
                this.applicationAccess = true;
            }
        }

        private void backgroundDownload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            cancelTokenSource = new CancellationTokenSource();

            // Versions are split on dots and compared part by part as strings, so both must have
            // at least three parts or indexing throws, and "01" and "1" count as different.
            string[] localVersion = this.softwareVersion.Split(new[] { "." }, StringSplitOptions.None);
            string[] remoteVersion = updAppJsonInfo.version.Split(new[] { "." }, StringSplitOptions.None);

            List<AppJson.fileInfo> setupFiles;
            if (remoteVersion[0] != localVersion[0] ||
                remoteVersion[1] != localVersion[1] ||
                remoteVersion[2] != localVersion[2]) // Full version
            {
                setupFiles = updAppJsonInfo.fullsetup; // Full
            }
            else
            {
                setupFiles = updAppJsonInfo.setup; // Upgrade
            }

            foreach (var fileName in setupFiles)
            {
                // Only files whose names contain the tag matching the OS bitness, win-x64 or
                // win-x86, are considered.
                if (fileName.name.Contains(Environment.Is64BitOperatingSystem ? "win-x64" : "win-x86"))
                {
                    // A file is fetched only when the remote version has exactly four parts and
                    // the name resolves inside the update folder.
                    if (remoteVersion.Length == 4 && IsInUpdateFolder(fileName.name))
                    {
                        Task.Run(async () =>
                        {
                            // The URL is a plain concatenation, so updHostName must end with a
                            // slash. Wait makes files download one at a time, and the token from
                            // the source created above is passed to the download.
                            await update.HttpGetFile(updHostName + "pub/app/" + fileName.name, appToken, updPathName + @"/" + fileName.name, progress, cancelTokenSource.Token);
                        }).Wait();
                    }

                    // Cancellation is checked after each matching file, so a cancel request takes
                    // effect between downloads and the worker reports itself as cancelled.
                    if (backgroundDownload.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void backgroundDownload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private bool IsInUpdateFolder(string fileName)
        {
            // Both paths go through GetFullPath, which resolves segments such as "..", and the
            // base keeps its trailing separator. For example, a name like "..\x.exe" resolves
            // outside the folder and returns false, and a folder named upd does not match a path
            // under upd2.
            string basePath = Path.GetFullPath(updPathName + @"/");
            string filePath = Path.GetFullPath(updPathName + @"/" + fileName);
            return filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void backgroundDownload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The timer is stopped before the success message, so the logged elapsed time covers
            // the whole download.
            timer.Stop();
            fProgressBar.Visible = false;
            Focus();

            // A cancelled or failed download logs its outcome and returns, so installation is
            // attempted only after a clean download.
            if (e.Cancelled)
            {
                AddToLog(device.stage, "Info", "Скачивание обновлений", "Отмена");
                return;
            }
            else if (e.Error != null)
            {
                AddToLog(device.stage, "Info", "Скачивание обновлений", "Ошибка");
                return;
            }
            else
            {
                AddToLog(device.stage, "Info", "Скачивание обновлений", "Завершено. Время: " + timer.Elapsed.ToString(@"hh\:mm\:ss"));
            }


            // Start process install fresh 
            if (fProgressBar.Visible == false)
            {
                AddToLog(device.stage, "Info", "Установка обновлений", "Старт");

                try
                {
                    using (Process process = new Process())
                    {
                        // Repeats the full-or-upgrade choice made in DoWork, so the installer is
                        // picked from the same list that was downloaded.
                        string[] localVersion = this.softwareVersion.Split(new[] { "." }, StringSplitOptions.None);
                        string[] remoteVersion = updAppJsonInfo.version.Split(new[] { "." }, StringSplitOptions.None);

                        List<AppJson.fileInfo> setupFiles;
                        if (remoteVersion[0] != localVersion[0] ||
                            remoteVersion[1] != localVersion[1] ||
                            remoteVersion[2] != localVersion[2])
                        {
                            setupFiles = updAppJsonInfo.fullsetup; // Full
                        }
                        else
                        {
                            setupFiles = updAppJsonInfo.setup; // Upgrade
                        }

                        foreach (var fileName in setupFiles)
                        {
                            if (fileName.name.Contains(Environment.Is64BitOperatingSystem ? "win-x64" : "win-x86"))
                            {
                                if (remoteVersion.Length == 4 && IsInUpdateFolder(fileName.name))
                                {
                                    // Uses the same folder and name the download wrote to, and
                                    // passes /SILENT as the installer's argument.
                                    process.StartInfo.FileName = updPathName + @"/" + fileName.name;
                                    process.StartInfo.Arguments = @"/SILENT";
                                    process.Start();
                                    // Killing this process ends the application at once, so only
                                    // the first matching installer is started; the loop does not
                                    // continue and the using block's disposal is not reached.
                                    Process.GetCurrentProcess().Kill();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure to start the installer, such as a missing file, is logged, and the
                    // application keeps running without updating.
                    AddExceptionToLog("Установка обновлений", ex.Message);
                }
            }
        }
    }
}
