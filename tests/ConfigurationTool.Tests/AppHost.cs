using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfigurationTool.Tests
{
    /// <summary>
    /// Runs the program's real Form1 the way Main does, on its own STA thread with a message loop,
    /// in a fresh working folder (config.ini and logs are written to the current directory).
    /// </summary>
    public sealed class AppHost : IDisposable
    {
        public readonly string Dir;
        public Form1 Form;
        private readonly ManualResetEventSlim ended;

        /// <summary>
        /// One UI thread for every Form1 of the test run, as in the program, which has one: Mono's
        /// WinForms marshals BackgroundWorker and Progress callbacks to the first UI thread it saw.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = StartUiThread();

        private static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
        {
            // each Form1 of the run leaves background waits behind; the stand-ins' output readers
            // must not queue behind them
            ThreadPool.SetMinThreads(100, 100);
            var work = new System.Collections.Concurrent.BlockingCollection<Action>();
            var thread = new Thread(() => { foreach (var run in work.GetConsumingEnumerable()) run(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }
        private readonly string oldDir = Directory.GetCurrentDirectory();

        public AppHost(Action<string> prepare = null)
        {
            Dir = Path.Combine(Path.GetTempPath(), "cfgtool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            prepare?.Invoke(Dir);
            Directory.SetCurrentDirectory(Dir);
            var ready = new ManualResetEventSlim();
            Exception error = null;
            ended = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                try
                {
                    Form = new Form1();
                    Form.Shown += (s, e) => ready.Set();
                    Application.Run(Form);
                }
                catch (Exception ex) { error = ex; ready.Set(); }
                ended.Set();
            });
            Assert.True(ready.Wait(30000), "Form1 did not show");
            if (error != null) throw error;
        }

        /// <summary>
        /// Runs code that makes windows outside a Form1 on the shared UI thread, so that Mono binds
        /// its WinForms callbacks to that thread and not to a test thread.
        /// </summary>
        public static void OnUiThread(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            uiWork.Add(() => { try { action(); } catch (Exception ex) { error = ex; } done.Set(); });
            done.Wait();
            if (error != null) throw new Exception(error.Message, error);
        }

        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);
        public void Ui(Action a) => Form.Invoke(a);

        public ToolStripMenuItem Menu(params string[] path) => Ui(() =>
        {
            var strip = Form.Controls.Find("menuStrip1", true).OfType<MenuStrip>().Single();
            ToolStripItemCollection items = strip.Items;
            ToolStripMenuItem item = null;
            foreach (var text in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            return item;
        });

        public void Click(params string[] path)
        {
            var item = Menu(path);
            Ui(() => item.PerformClick());
        }

        /// <summary>
        /// Clicks a menu item without waiting, for items that open a modal dialog.
        /// </summary>
        public void ClickLater(params string[] path)
        {
            var item = Menu(path);
            Form.BeginInvoke((Action)(() => item.PerformClick()));
        }

        private Form WaitForForm(string typeName)
        {
            Form found = null;
            Assert.True(WaitFor(() => (found = Ui(() => Application.OpenForms.Cast<Form>()
                .FirstOrDefault(f => f.GetType().Name == typeName && f.Visible))) != null), typeName + " did not open");
            return found;
        }

        /// <summary>
        /// Answers the message box the program shows; returns its caption.
        /// </summary>
        public string AnswerMessageBox(DialogResult answer)
        {
            var box = WaitForForm("MessageBoxForm");
            return Ui(() => { var caption = box.Text; box.DialogResult = answer; return caption; });
        }

        /// <summary>
        /// Types a path into the open or save file dialog the program shows and presses its button.
        /// </summary>
        public void AnswerFileDialog(string path)
        {
            var dialog = WaitForForm("DialogForm");
            Ui(() =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*")).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>
        /// Types text on the keyboard into the main window's tabs (real X key events, xdotool),
        /// then Enter.
        /// </summary>
        public void Type(string text)
        {
            var window = Ui(() => { Form.Activate(); Find("tabControl1").Focus(); return Form.Handle.ToInt64(); });
            var xdotool = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                $"windowfocus --sync {window} key --delay 20 {string.Join(" ", text.ToCharArray())} Return")
                { UseShellExecute = false });
            Assert.True(xdotool.WaitForExit(20000));
        }

        /// <summary>
        /// Moves the mouse over a main-menu item (real X pointer motion, xdotool).
        /// </summary>
        public void Hover(string text)
        {
            var point = Ui(() =>
            {
                var strip = (MenuStrip)Find("menuStrip1");
                var item = strip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                return strip.PointToScreen(new System.Drawing.Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2));
            });
            Assert.True(System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                $"mousemove {point.X - 30} {point.Y} mousemove {point.X} {point.Y}") { UseShellExecute = false }).WaitForExit(20000));
        }

        /// <summary>Clicks a control with the mouse (real X events, xdotool).</summary>
        public void MouseClick(Control control, int button = 1)
        {
            var point = Ui(() => control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2)));
            Assert.True(System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                $"mousemove {point.X} {point.Y} click {button}") { UseShellExecute = false }).WaitForExit(20000));
        }

        public T Window<T>() where T : Form
        {
            T found = null;
            // the program's windows are owned by this Form1; an earlier test's may still be open
            Assert.True(WaitFor(() => (found = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Owner == Form))) != null), typeof(T).Name + " did not open");
            return found;
        }

        /// <summary>Clicks the button with this text in a window, without waiting.</summary>
        public void Press(Form window, string text) => Ui(() => window.BeginInvoke((Action)(() =>
            All(window).OfType<Button>().First(b => b.Text == text).PerformClick())));

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        public string LogFile() => Directory.GetFiles(Path.Combine(Dir, "logs"), "monitoring*.log", SearchOption.AllDirectories).Single();

        public Control Find(string name) => Ui(() => Form.Controls.Find(name, true).Single());

        public string Text(string name) => Ui(() => Find(name).Text);

        public static bool WaitFor(Func<bool> condition, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(50);
            }
            return condition();
        }

        public void Dispose()
        {
            // the update check started with the window ends on the shared UI thread and removes
            // ./update: closed before that, it would end in the next test's folder
            var check = (System.ComponentModel.BackgroundWorker)typeof(Form1).GetField("backgroundCheckUpdate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            WaitFor(() => Form.IsDisposed || !Ui(() => check.IsBusy));
            try { Ui(() => Form.Close()); } catch (Exception) { }
            ended.Wait(10000);
            Directory.SetCurrentDirectory(oldDir);
        }
    }
}
