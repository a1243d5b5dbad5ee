/*
 * Starts the main window with no device attached and checks its initial state. It looks at the
 * visible top-level menus, the device group box title and the status bar text kept by the timer.
 * It also opens the About box and checks that it shows the name, version and date from the
 * program's settings, which the test sets through UpdateTests.Settings.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void Form1StartsWithItsMenusBoxesAndStatusBar()
        {
            using (var app = new AppHost())
            {
                // Only Available items are compared, so menus hidden until a command enables them,
                // such as Debug, do not count.
                Assert.Equal(new[] { "Файл", "Устройство", "Настройки", "Команды", "Справка" },
                    app.Ui(() => ((MenuStrip)app.Find("menuStrip1")).Items.OfType<ToolStripMenuItem>()
                        .Where(i => i.Available).Select(i => i.Text).ToArray()));
                Assert.Equal("Устройство", app.Text("gb_Device_Info"));
                // timer1 runs and writes the status bar
                Assert.True(AppHost.WaitFor(() => app.Ui(() => ((StatusStrip)app.Find("statusStrip1"))
                    .Items["toolStripStatusLabel1"].Text) == "Порт закрыт"));
            }
        }

        [Fact]
        public void HelpAboutShowsTheProgramNameAndVersion()
        {
            // the settings an installed update brings, not the assembly's name and version
            using (new UpdateTests.Settings(("softwareName", "Конфигуратор-61"), ("softwareVersion", "2.7.1.61"), ("softwareDate", "2026-12-01")))
            using (var app = new AppHost())
            {
                // The About box is found among the open forms rather than returned by the click.
                // It must be visible and owned by the main form, so forms left from other tests
                // are not picked up.
                app.Click("Справка", "О программе");
                FormAbout about = null;
                Assert.True(AppHost.WaitFor(() => (about = app.Ui(() => Application.OpenForms.OfType<FormAbout>().FirstOrDefault(f => f.Visible && f.Owner == app.Form))) != null));
                // The texts of every nested control are joined, so the asserts pass whichever
                // label carries each value.
                var texts = app.Ui(() => string.Join("\n", AllControls(about).Select(c => c.Text)));
                Assert.Contains("Конфигуратор-61", texts);
                Assert.Contains("Версия 2.7.1.61", texts);
                Assert.Contains("2026-12-01", texts);
            }
        }

        /// <summary>
        /// Walks the control tree depth first, listing each child before that child's own
        /// descendants.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
