/*
 * Drives the running program through AppHost. It writes a GPS track file in which one line has no
 * coordinates, turns on the Debug menu by typing DEBUGON, and loads the file through that menu and
 * its file dialog. It then reads the route points and the centre of the Map form that the program
 * opens.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class MapTests
    {
        [Fact]
        public void DebugLoadGpsTrackDrawsTheTrackPointsAndSkipsLinesWithoutCoordinates()
        {
            using (var app = new AppHost())
            {
                var track = Path.Combine(app.Dir, "track.txt");
                // The middle line has no Шир or Долг field, and the last line has the earliest
                // time, so file order differs from time order.
                File.WriteAllLines(track, new[]
                {
                    "Время: 15.12.2026 10:00:02 | Шир: 55.7520 | Долг: 37.6200 | Высот: 150 | Кол-во спут: 7",
                    "Время: 15.12.2026 10:00:03 | Высот: 151 | Кол-во спут: 0",
                    "Время: 15.12.2026 10:00:01 | Шир: 55.7510 | Долг: 37.6100 | Высот: 149 | Кол-во спут: 7",
                });
                app.Type("DEBUGON");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => app.Menu("Debug").Available)));

                // ClickLater leaves the menu click pending, so the test can answer the file dialog
                // the click opens.
                app.ClickLater("Debug", "Load GPS track");
                app.AnswerFileDialog(track);

                var map = (Map)null;
                // The Map is the visible form owned by the main window. The lambda stores it in
                // map while WaitFor polls.
                Assert.True(AppHost.WaitFor(() => (map = app.Ui(() => Application.OpenForms.OfType<Map>().FirstOrDefault(f => f.Visible && f.Owner == app.Form))) != null));
                var route = app.Ui(() => map.gMapControl1.Overlays[0].Routes[0].Points.ToList());
                // The 10:00:01 point comes first though it is last in the file, and the line
                // without coordinates adds no point.
                Assert.Equal(new[] { 55.751, 55.752 }, route.Select(p => p.Lat));
                Assert.Equal(new[] { 37.61, 37.62 }, route.Select(p => p.Lng));
                // The map is centred on the longitude of the 10:00:02 point.
                Assert.Equal(37.62, app.Ui(() => map.gMapControl1.Position.Lng));
            }
        }
    }
}
