// Test helper for UpdateTests (not part of the program): runs the program's Form1 in this process,
// because the program's update download ends with Process.GetCurrentProcess().Kill().
//   mono UpdateDriver.exe menu|toast UPDHOSTNAME APPTOKEN
// It writes UPDHOSTNAME and APPTOKEN into its own .exe.config (Mono ignores APP_CONFIG_FILE),
// starts Form1 in the current directory, waits for the start-up check's toast, then either
// clicks «Справка → Проверка обновлений» and answers Yes (menu) or clicks the toast's link
// (toast). Exit code 2: the program was still running after a minute.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ConfigurationTool.UpdateDriver
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var config = XDocument.Load(file);
            foreach (var (key, value) in new[] { ("updHostName", args[1]), ("appToken", args[2]) })
                config.Descendants("add").Single(a => (string)a.Attribute("key") == key).SetAttributeValue("value", value);
            config.Save(file);

            var form = new Form1();
            form.Shown += (s, e) => new Thread(() => Drive(form, args[0])) { IsBackground = true }.Start();
            Application.Run(form);
            return 1;
        }

        private static Form Visible(Form1 form, string typeName)
        {
            for (var end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(50))
            {
                var found = (Form)form.Invoke((Func<Form>)(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible)));
                if (found != null)
                    return found;
            }
            throw new TimeoutException(typeName + " did not open");
        }

        private static void Drive(Form1 form, string mode)
        {
            var tip = (MessageTip)Visible(form, "MessageTip");
            if (mode == "toast")
            {
                var point = (System.Drawing.Point)form.Invoke((Func<System.Drawing.Point>)(() => tip.link.PointToScreen(new System.Drawing.Point(10, tip.link.Height / 2))));
                Process.Start(new ProcessStartInfo("xdotool", $"mousemove {point.X} {point.Y} click 1") { UseShellExecute = false }).WaitForExit();
            }
            else
            {
                form.Invoke((Action)(() =>
                {
                    var help = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Справка");
                    var check = help.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Проверка обновлений");
                    form.BeginInvoke((Action)(() => check.PerformClick()));
                }));
                var box = Visible(form, "MessageBoxForm");
                form.Invoke((Action)(() => box.DialogResult = DialogResult.Yes));
            }
            Thread.Sleep(60000);
            Environment.Exit(2);
        }
    }
}
