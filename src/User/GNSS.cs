/*
 * Holds the latest readings from a satellite positioning receiver in public fields and turns them
 * into display strings and colors. It also collects received positions into a GMap.NET route on
 * the gMapMarkers overlay. Callers assign the fields after each answer, read the properties for
 * display, and call AddMarker to extend the track; Clear empties the track and overlays. Two
 * getters have side effects: reading status sets clStatus and reading ecoMode sets clEcoMode, so
 * those colors are current only after their text has been read. Setting velocity also updates a
 * running minimum and maximum that ResetVelocity restarts.
 */
using System;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.ObjectModel;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Drawing;
using System.Globalization;

namespace ConfigurationTool.User
{
    public class GNSS
    {
        public ulong ecoModeTime;
        public UInt32 unixTime;

        public string utc;
        public byte runStatus;
        public byte fixStatus;
        public byte satGPS;
        public byte satGNSS;
        public byte satGLONASS;
        public byte snrGPS;
        public byte snrGLONASS;
        /// <summary>
        /// sat and snr hold five entries, but status and satellites read only indices 0 to 3,
        /// labelled GP, GL, GA and BD.
        /// </summary>
        public byte[] sat = new byte[5];
        public byte[] snr = new byte[5];
        public double hdop;
        public byte state;
        public byte gnssId;
        public double latitude;
        public double longitude;

        /// <summary>
        /// These sentinels make the first velocity assignment replace both limits; ResetVelocity
        /// restores them.
        /// </summary>
        private double _velocityMin = System.Double.MaxValue;
        private double _velocityMax = System.Double.MinValue;

        private double _velocity;
        public int msl;
        public ushort speed;
        public string infoVersion = String.Empty;
        public string infoDate = String.Empty;
        public string infoTime = String.Empty;
        public float[] mg = new float[3];

        // Установка цвета выбираемая из цвета: Type: System.Drawing.Color
        public System.Drawing.Color clStatus;
        public System.Drawing.Color clEcoMode;

        // Координаты map
        public GMap.NET.WindowsForms.GMapOverlay gMapMarkers = new GMapOverlay("name");
        public GMap.NET.WindowsForms.GMapRoute gMapRoute = new GMapRoute("name");
        public GMap.NET.WindowsForms.GMapOverlay gMapOverlay = new GMapOverlay("name");

        /// <summary>
        /// Every position passed through AddMarker is appended here and to gMapRoute.Points; Clear
        /// empties both.
        /// </summary>
        private List<GMap.NET.PointLatLng> points = new List<GMap.NET.PointLatLng>(); // коллекция точек
        private List<GMap.NET.PointLatLng> gpollist = new List<GMap.NET.PointLatLng>(); // коллекция точек

        /// <summary>
        /// Empties the point lists, the route points and both overlays, so the next AddMarker
        /// begins a new track.
        /// </summary>
        public void Clear()
        {
            points.Clear();
            gpollist.Clear();
            gMapMarkers.Clear();
            gMapRoute.Clear();
            gMapOverlay.Clear();
        }

        public string utc_time // преобразование unixTime
        {
            get
            {
                // FromUnixTimeSeconds reads unixTime as seconds since the Unix epoch with a zero
                // offset, so the text is in UTC; 0 gives the epoch itself.
                var dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(unixTime);
                return unixTime >= 0 ? dateTimeOffset.ToString("dd.MM.yyyy HH:mm:ss") : "-";
            }
        }

        public string status //Вывод информации о спутниках статус
        {
            get
            {
                var status = string.Empty;
                // Each nonzero SNR slot among the first four adds its label, separated by spaces.
                // For example, snr 35, 0, 28, 0 gives GP GA, and with a nonzero fixStatus and
                // satGNSS 9 the result is GP GA: 9.
                for (int i = 0; i < 4; i++)
                {
                    if (snr[i] > 0)
                    {
                        status += status == string.Empty ? string.Empty : " ";
                        switch (i)
                        {
                            default:
                                break;

                            case 0:
                                status += "GP";
                                break;

                            case 1:
                                status += "GL";
                                break;

                            case 2:
                                status += "GA";
                                break;

                            case 3:
                                status += "BD";
                                break;
                        }
                    }
                }

                // clStatus is set here as a side effect: red when fixStatus is zero, green
                // otherwise.
                clStatus = fixStatus == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Green;

                if (fixStatus != 0)
                {
                    return $"{status}: {satGNSS}";
                }
                // With fixStatus zero, the constellation list built above is discarded and only
                // the searching text is returned.
                return "Поиск спутников";
            }
        }

        public string coordinates // Вывод текущих координат
        {
            get
            {
                // Both parts use the signed degrees-minutes-seconds form from
                // GNSSAngle.ToString().
                return latitudeAngle + " / " + longitudeAngle;
            }
        }

        public System.Drawing.Color clCoordinates
        {
            get
            {
                // Green only when fixStatus is nonzero and the position is not exactly 0,0; every
                // other case is silver.
                if (fixStatus != 0)
                {
                    if (latitude != 0 || longitude != 0)
                    {
                        return System.Drawing.Color.Green;
                    }
                }

                return System.Drawing.Color.Silver;
            }
        }

        public string ecoMode // вывод информации об эко режиме
        {
            get
            {
                // Bit 2 of state selects on or off. When it is off, ecoModeTime is shown first as
                // hours, minutes and seconds: 3725 gives <01:02:05>. TimeSpan.Hours drops whole
                // days, so 90061 also shows <01:01:01>.
                var ts = System.TimeSpan.FromSeconds(ecoModeTime);
                string res = string.Empty;
                if ((state & 4) == 0)
                {
                    res = $"<{ts.Hours:00}:{ts.Minutes:00}:{ts.Seconds:00}>";
                    clEcoMode = System.Drawing.Color.Red;
                }
                else
                {
                    clEcoMode = System.Drawing.Color.Green;
                }
                return res + ((state & 4) == 4 ? "Включен" : "Отключен");
            }
        }

        public string satellites
        {
            get
            {
                return $"GP: {sat[0]} {snr[0]}dB " +
                    $"GL: {sat[1]} {snr[1]}dB " +
                    $"GA: {sat[2]} {snr[2]}dB " +
                    $"BD: {sat[3]} {snr[3]}dB";
            }
        }

        public class GNSSAngle
        {
            public bool IsNegative { get; set; }
            public int Degrees { get; set; }
            public int Minutes { get; set; }
            public int Seconds { get; set; }
            public int Milliseconds { get; set; }
            public static GNSSAngle FromDouble(double angleInDegrees)
            {
                // These loops wrap the input into the range -180 to 180 by whole turns; for
                // example 200 becomes -160 and 370 becomes 10.
                while (angleInDegrees < -180)
                {
                    angleInDegrees += 360;
                }

                while (angleInDegrees > 180)
                {
                    angleInDegrees -= 360;
                }

                GNSSAngle angle = new GNSSAngle();
                // The sign is stored separately and the parts come from the absolute value, so
                // every numeric field is non-negative.
                angle.IsNegative = angleInDegrees < 0;

                angleInDegrees = System.Math.Abs(angleInDegrees);

                angle.Degrees = (int)System.Math.Floor(angleInDegrees);

                var remainder = (angleInDegrees - angle.Degrees);
                // Splitting a single whole-second count into minutes and seconds keeps the two
                // consistent; for example 10.25 gives 900 seconds, so 15 minutes and 0 seconds.
                var wholeSeconds = (int)System.Math.Floor(3600 * remainder);
                angle.Seconds = wholeSeconds % 60;
                angle.Minutes = (int)System.Math.Floor(wholeSeconds / 60.0);

                // What remains is the fraction of a second, truncated to whole milliseconds; only
                // ToString(format) prints it.
                remainder = remainder * 3600 - wholeSeconds;
                angle.Milliseconds = (int)(remainder * 1000);

                return angle;
            }
            public override string ToString()
            {
                // The sign goes in front of the text, so -0.5 shows as -0° 30' 00".
                return string.Format("{0}{1}° {2:00}' {3:00}\"", this.IsNegative ? "-" : "", this.Degrees, this.Minutes, this.Seconds);
            }
            /// <summary>
            /// NS and WE print the absolute value with a hemisphere letter instead of a sign and
            /// add milliseconds after the seconds mark, as in 10° 15' 00".000 N. Any other format
            /// throws NotImplementedException.
            /// </summary>
            public string ToString(string format)
            {
                switch (format)
                {
                    case "NS":
                        return string.Format("{0}° {1:00}' {2:00}\".{3:000} {4}",
                            Degrees, Minutes, Seconds, Milliseconds, this.IsNegative ? 'S' : 'N');
                    case "WE":
                        return string.Format("{0}° {1:00}' {2:00}\".{3:000} {4}",
                            Degrees, Minutes, Seconds, Milliseconds, this.IsNegative ? 'W' : 'E');
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        public string latitudeAngle
        {
            get
            {
                return GNSSAngle.FromDouble(latitude).ToString();
            }
        }

        public string longitudeAngle
        {
            get
            {
                return GNSSAngle.FromDouble(longitude).ToString();
            }
        }

        public double accuracy
        {
            get
            {
                // Scales HDOP by a fixed 2.5; hdop 1.2 gives about 3.
                return hdop * 2.5;
            }
        }

        public string MSL
        {
            get
            {
                // Only hdop uses the invariant culture, so it always prints a dot and three
                // decimals; 1.2 becomes 1.200.
                return $"{msl} м / {speed} км/ч / {hdop.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture)}";
            }
        }

        public System.Drawing.Color clMSL
        {
            get
            {
                if (fixStatus != 0)
                {
                    if (latitude != 0 || longitude != 0)
                    {
                        return System.Drawing.Color.Green;
                    }
                }

                return System.Drawing.Color.Silver;
            }
        }

        // Скорость для WinnerA
        public void ResetVelocity()
        {
            // Restarts min/max tracking; the next velocity assignment sets both limits.
            _velocityMin = System.Double.MaxValue;
            _velocityMax = System.Double.MinValue;
        }
        public double velocity
        {
            get
            {
                return _velocity;
            }
            set
            {
                // Every assignment updates the running minimum and maximum since the last
                // ResetVelocity.
                _velocity = value;
                if (_velocity < _velocityMin)
                {
                    _velocityMin = _velocity;
                }

                if (_velocity > _velocityMax)
                {
                    _velocityMax = _velocity;
                }
            }
        }
        public string Velocity //WinnrA Velocity
        {
            get
            {
                string V = _velocity.ToString("0.000", CultureInfo.InvariantCulture);
                // The maximum is displayed reduced by 1.0, so a peak of 1.250 prints as 0.250. The
                // mg components use the current culture, unlike V.
                string VMax = (_velocityMax - 1.0).ToString("0.000", CultureInfo.InvariantCulture);
                return $"X <{mg[0]}> Y <{mg[1]}> Z <{mg[2]}> V {V} [{VMax}]";
            }
        }

        public string Speed // Скорость для WinnerA
        {
            get
            {
                return  _velocity.ToString("0.000", CultureInfo.InvariantCulture);
            }
        }

        // Установка GMapGoogle
        private static GMarkerGoogle GetMarker(PointLatLng point,
            GMarkerGoogleType gMarkerGoogleType = GMarkerGoogleType.red_dot)
        {
            // Copies the coordinates into a new point and attaches a rounded tooltip with latitude
            // and longitude. The tooltip appears only while the mouse is over the marker; the
            // default icon is the red dot.
            GMarkerGoogle gMarkerGoogle = new GMarkerGoogle(new PointLatLng(point.Lat, point.Lng), gMarkerGoogleType);
            gMarkerGoogle.ToolTip = new GMapRoundedToolTip(gMarkerGoogle);
            gMarkerGoogle.ToolTipText = $"{point.Lat} {point.Lng}";
            gMarkerGoogle.ToolTipMode = MarkerTooltipMode.OnMouseOver;
            return gMarkerGoogle;
        }

        // Расчет точки на заданном расстоянии и азимуте от начальной точки
        public static double DegreesToRadians(double degrees)
        {
            return degrees * (Math.PI / 180);
        }
        public static double RadiansToDegrees(double radians)
        {
            return radians * (180 / Math.PI);
        }
        /// <summary>
        /// Spherical destination-point formula using a mean Earth radius of 6371.01 km. Angular
        /// distance is the distance divided by the radius, the bearing is in radians, and the
        /// result is in degrees. From 0,0 with bearing 0 and 111.2 km it gives a latitude of about
        /// 1. Longitude is not wrapped, so it can leave the range -180 to 180.
        /// </summary>
        public static PointLatLng FindPointAtDistanceFrom(PointLatLng startPoint, double initialBearingRadians, double distanceKilometres)
        {
            var radiusEarthKilometres = 6371.01;
            var distRatio = distanceKilometres / radiusEarthKilometres;
            var distRatioSine = Math.Sin(distRatio);
            var distRatioCosine = Math.Cos(distRatio);

            var startLatRad = DegreesToRadians(startPoint.Lat);
            var startLonRad = DegreesToRadians(startPoint.Lng);

            var startLatCos = Math.Cos(startLatRad);
            var startLatSin = Math.Sin(startLatRad);

            var endLatRads = Math.Asin((startLatSin * distRatioCosine) + (startLatCos * distRatioSine * Math.Cos(initialBearingRadians)));

            var endLonRads = startLonRad
                + Math.Atan2(
                    Math.Sin(initialBearingRadians) * distRatioSine * startLatCos,
                    distRatioCosine - startLatSin * Math.Sin(endLatRads));

            return new PointLatLng(RadiansToDegrees(endLatRads), RadiansToDegrees(endLonRads));
        }

        public void AddMarker() //Добавление после каждого ответа точки
        {
            // Takes the current latitude and longitude fields, so assign them before calling.
            PointLatLng point = new PointLatLng(latitude, longitude);
            points.Add(point); //Добавление каждой полученной точки в виде (point) в List<GMap.NET.PointLatLng>
            gMapRoute.Points.Add(point); // Добавляем в route
            // A new green 2-pixel pen is assigned on every call.
            gMapRoute.Stroke = new Pen(System.Drawing.Color.Green, 2);
            // The same gMapRoute object is added once as the overlay's first route, and later
            // calls put it back in slot 0, so the overlay shows the growing track.
            if (gMapMarkers.Routes.Count == 0)
            {
                gMapMarkers.Routes.Add(gMapRoute);
            }
            else
            {
                gMapMarkers.Routes[0] = gMapRoute;
            }

            // Markers are cleared first, so only one marker, at the newest point, stays on the map
            // while the route keeps the whole track.
            gMapMarkers.Markers.Clear();
            gMapMarkers.Markers.Add(GetMarker(point));
        }

        /// <summary>
        /// Holds one track sample: its time, latitude, longitude and msl.
        /// </summary>
        public class Route
        {
            public DateTime utc;
            public double latitude;
            public double longitude;
            public int msl;
        }
    }
}
