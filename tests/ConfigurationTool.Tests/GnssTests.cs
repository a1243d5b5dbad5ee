/*
 * Checks how GNSS formats an angle as degrees, minutes, seconds and hemisphere, how it builds the
 * coordinate text and colour from position and fix status, and how AddMarker and Clear manage the
 * single route and the marker.
 */
using System.Drawing;
using System.Linq;
using ConfigurationTool.User;
using GMap.NET;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class GnssTests
    {
        // 0.5078125° is exactly 30' 28.125", so no rounding blurs the text.
        [Theory]
        [InlineData(20.5078125, "NS", "20° 30' 28\".125 N")]
        [InlineData(-20.5078125, "WE", "20° 30' 28\".125 W")]
        [InlineData(200.5078125, "WE", "159° 29' 31\".875 W")] // wrapped into -180..180
        public void AngleIsSplitIntoDegreesMinutesSecondsAndHemisphere(double angle, string format, string expected)
        {
            // 200.5078125 wraps to -159.4921875. 0.4921875 × 60 = 29.53125', and 0.53125 × 60 =
            // 31.875", which gives the W text.
            Assert.Equal(expected, GNSS.GNSSAngle.FromDouble(angle).ToString(format));
        }

        [Fact]
        public void CoordinatesAreSignedAnglesAndGreenOnlyWithAFixAwayFromZero()
        {
            var gnss = new GNSS { latitude = 20.5078125, longitude = -20.5078125, fixStatus = 1 };
            // This text drops fractional seconds (28.125 becomes 28) and keeps the sign on the
            // degrees instead of a hemisphere letter.
            Assert.Equal("20° 30' 28\" / -20° 30' 28\"", gnss.coordinates);
            // -0.1278 gives 0 degrees, yet the "-" is kept. 7.668' becomes 07', and 40.08" becomes
            // 40".
            Assert.Equal("51° 30' 26\" / -0° 07' 40\"", new GNSS { latitude = 51.5074, longitude = -0.1278 }.coordinates);   // the sign of a sub-degree angle
            Assert.Equal(Color.Green, gnss.clCoordinates);
            // A fix at zero latitude and longitude stays silver. Both a fix and a position away
            // from zero are needed for green.
            Assert.Equal(Color.Silver, new GNSS { fixStatus = 1 }.clCoordinates);
        }

        [Fact]
        public void AddMarkerExtendsOneRouteAndMarksOnlyTheNewestPoint()
        {
            var gnss = new GNSS { latitude = 55.75, longitude = 37.62 };
            gnss.AddMarker();
            gnss.latitude = 55.76;
            gnss.AddMarker();
            Assert.Equal(new[] { new PointLatLng(55.75, 37.62), new PointLatLng(55.76, 37.62) }, gnss.gMapRoute.Points);
            // Both points are on one route object, which is also the only route in the overlay.
            Assert.Same(gnss.gMapRoute, gnss.gMapMarkers.Routes.Single());
            Assert.Equal(new PointLatLng(55.76, 37.62), gnss.gMapMarkers.Markers.Single().Position);
            // Clear empties the route's points as well as the overlay's routes and markers.
            gnss.Clear();
            Assert.Empty(gnss.gMapRoute.Points);
            Assert.Empty(gnss.gMapMarkers.Routes);
            Assert.Empty(gnss.gMapMarkers.Markers);
        }
    }
}
