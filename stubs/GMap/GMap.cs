// Stand-in for the GMap.NET WinForms map control (not served by any registry here).
// A map renderer is not rebuilt: the control draws no tiles; it keeps its position, zoom
// and overlays, and markers and routes keep their points. Only the members the program calls.
using System.Collections.Generic;
using GMap.NET.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) { Lat = lat; Lng = lng; }
        public double Lat { get; set; }
        public double Lng { get; set; }
        public override string ToString() => $"{{Lat={Lat}, Lng={Lng}}}";
    }

    public delegate void MapZoomChanged();
}

namespace GMap.NET.ObjectModel
{
    public class ObservableCollectionThreadSafe<T> : System.Collections.ObjectModel.ObservableCollection<T> { }
}

namespace GMap.NET.MapProviders
{
    // The program imports this namespace but calls nothing from it; no tiles are fetched here.
    public abstract class GMapProvider { }
}

namespace GMap.NET.WindowsForms
{
    public enum MarkerTooltipMode { OnMouseOver, Never, Always }

    public class GMapToolTip
    {
        public GMapToolTip(GMapMarker marker) { Marker = marker; }
        public GMapMarker Marker { get; }
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng position) { Position = position; }
        public PointLatLng Position { get; set; }
        public GMapToolTip ToolTip { get; set; }
        public string ToolTipText { get; set; }
        public MarkerTooltipMode ToolTipMode { get; set; }
    }

    public class GMapRoute
    {
        public GMapRoute(string name) { Name = name; }
        public string Name { get; }
        public List<PointLatLng> Points { get; } = new List<PointLatLng>();
        public Pen Stroke { get; set; }
        public void Clear() => Points.Clear();
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id) { Id = id; }
        public string Id { get; }
        public ObservableCollectionThreadSafe<GMapMarker> Markers { get; } = new ObservableCollectionThreadSafe<GMapMarker>();
        public ObservableCollectionThreadSafe<GMapRoute> Routes { get; } = new ObservableCollectionThreadSafe<GMapRoute>();
        public void Clear() { Markers.Clear(); Routes.Clear(); }
    }

    public class GMapControl : UserControl
    {
        private double zoom;
        public PointLatLng Position { get; set; }
        public ObservableCollectionThreadSafe<GMapOverlay> Overlays { get; } = new ObservableCollectionThreadSafe<GMapOverlay>();
        public event MapZoomChanged OnMapZoomChanged;
        public double Zoom
        {
            get => zoom;
            // This stub stores any value as given. The library's control clamps Zoom to its
            // MinZoom..MaxZoom range. Both raise OnMapZoomChanged only when the stored zoom
            // changes.
            set { if (zoom != value) { zoom = value; OnMapZoomChanged?.Invoke(); } }
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType { none, red_dot, green_dot, blue_dot }

    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng position, GMarkerGoogleType type) : base(position) { Type = type; }
        public GMarkerGoogleType Type { get; }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    public class GMapRoundedToolTip : GMapToolTip
    {
        public GMapRoundedToolTip(GMapMarker marker) : base(marker) { }
    }
}
