using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void Form1StartsWithItsPartsJoinedAndClosingEndsTheSerialLoop()
        {
            Form form;
            using (var app = new AppHost())
            {
                form = app.Form;
                Assert.Equal(new[] { "Файл", "Устройство", "Настройки", "Команды", "Справка" },
                    app.Ui(() => app.Form.Controls.Find("menuStrip1", true).OfType<MenuStrip>().Single()
                        .Items.OfType<ToolStripMenuItem>().Where(i => i.Visible).Select(i => i.Text).ToArray()));
                Assert.Equal("Устройство", app.Text("gb_Device_Info"));
                // timer1 runs: the status bar says the port is closed
                Assert.True(AppHost.WaitFor(() => app.Ui(() => app.Form.Controls.Find("statusStrip1", true).OfType<StatusStrip>().Single()
                    .Items["toolStripStatusLabel1"].Text) == "Порт закрыт"));
                // the About window is created and its menu handler is joined
                app.Click("Справка", "О программе");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => Application.OpenForms.OfType<FormAbout>().Any(f => f.Visible))));
            }
            Assert.True(form.IsDisposed);
        }
    }
}
