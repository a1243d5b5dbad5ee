using System;
using System.IO;
using System.Linq;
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
        private readonly Thread thread;
        private readonly string oldDir = Directory.GetCurrentDirectory();

        public AppHost(Action<string> prepare = null)
        {
            Dir = Path.Combine(Path.GetTempPath(), "cfgtool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            prepare?.Invoke(Dir);
            Directory.SetCurrentDirectory(Dir);
            var ready = new ManualResetEventSlim();
            Exception error = null;
            thread = new Thread(() =>
            {
                try
                {
                    Form = new Form1();
                    Form.Shown += (s, e) => ready.Set();
                    Application.Run(Form);
                }
                catch (Exception ex) { error = ex; ready.Set(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(ready.Wait(30000), "Form1 did not show");
            if (error != null) throw error;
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
            try { Ui(() => Form.Close()); } catch (Exception) { }
            thread.Join(10000);
            Directory.SetCurrentDirectory(oldDir);
        }
    }
}
