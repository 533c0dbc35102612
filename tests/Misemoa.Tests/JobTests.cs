/*
 * Drives a fresh App the way a user would and checks the printed screen plus everything written to
 * standard output. A tap names a button by its text, or a tappable image by its number. Each test
 * starts on the station files that AppTest writes. Some tests overwrite a file after start, so
 * that only a reload can show the new stations. Counting "ad: " lines tells which actions showed
 * an ad.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using Phone;
using Xunit;

namespace Misemoa.Tests
{
    public class JobTests : AppTest
    {
        /// <summary>
        /// Counts regex matches. The patterns passed here hold no metacharacters, so they match
        /// literally.
        /// </summary>
        private static int Count(string text, string pattern) => Regex.Matches(text, pattern).Count;

        [Fact]
        public void StartShowsTheAdAndPinsTheStationsThatHaveAReading()
        {
            App app = Host.StartApp();
            // Screen holds only what Print wrote. The sequence check below also fixes the pin
            // order: AirBox pins come before AirKorea pins.
            string screen = Screen(app);

            // Output is new for each test, so the start's ad must be printed before anything else.
            Assert.StartsWith("ad: YOUR_ANDROID_AD_UNIT_ID", Output.ToString());
            Assert.Contains("map: 36.00677876098392, 127.66082354552458, radius 200 km", screen);
            Assert.Contains("buttons: AQI 보기 | Refresh | App Update", screen);
            // Every AirBox station, only the AirKorea stations with a reading, labelled with the
            // integer part of pm25Value.
            Assert.Equal(
                new[] { "pin: AIRBOX 12 35.1, 128.1", "pin: AIRBOX - 35.2, 128.2", "pin: AIRKOREA 23 37.1, 127.1" },
                screen.Split(Environment.NewLine).Where(line => line.StartsWith("pin:")));
            Assert.DoesNotContain("popup:", screen);
        }

        [Fact]
        public void RefreshButtonShowsAnAdAndLoadsTheServersCurrentData()
        {
            App app = Host.StartApp();
            // Written after start, so only the Refresh request can return k9.
            Write("GetLocationInfo", @"[{""ID"":""k9"",""x"":""126.9"",""y"":""37.9"",""pm25Value"":""77""}]");

            Host.Tap(app, "Refresh");
            string screen = Screen(app);

            // One ad at start and one for the Refresh tap.
            Assert.Equal(2, Count(Output.ToString(), "ad: "));
            Assert.Contains("pin: AIRKOREA 77 37.9, 126.9", screen);
            Assert.DoesNotContain("pin: AIRKOREA 23", screen);
            // Three pins are k9 plus the two AirBox stations. The old k1 pin is gone, so Refresh
            // must replace pins rather than add to them.
            Assert.Equal(3, Count(screen, "pin: "));
        }

        [Fact]
        public void RefreshIconReloadsTheAqiPinsToo()
        {
            App app = Host.StartApp();
            Host.Tap(app, "AQI 보기");
            // Lets the AQI load finish on the old file before it is overwritten.
            Host.WaitForPopups();
            Write("aqicn", @"[{""x"":""a9"",""g"":[""34.9"",""126.9""],""aqi"":""99""}]");

            // The second tappable image.
            Host.Tap(app, "2");
            string screen = Screen(app);

            // One ad at start and one for the icon, so the AQI button itself shows no ad.
            Assert.Equal(2, Count(Output.ToString(), "ad: "));
            Assert.Contains("pin: AQICN 99 34.9, 126.9", screen);
            Assert.DoesNotContain("pin: AQICN 55", screen);
            // Four pins are the two AirBox pins, k1 and a9.
            Assert.Equal(4, Count(screen, "pin: "));
        }

        [Fact]
        public void AqiButtonAddsTheAqicnStationsWithAReadingAndRemovesThem()
        {
            App app = Host.StartApp();

            Host.Tap(app, "AQI 보기");
            string shown = Screen(app);
            Host.Tap(app, "AQI 제거");
            string removed = Screen(app);

            Assert.Contains("pin: AQICN 55 33.1, 126.1", shown);
            // a2's aqi is "-", so it gets no pin and AQICN appears once.
            Assert.Equal(1, Count(shown, "AQICN"));
            Assert.Contains("buttons: AQI 제거", shown);
            Assert.DoesNotContain("AQICN", removed);
            // Removal leaves the two AirBox pins and k1.
            Assert.Equal(3, Count(removed, "pin: "));
            Assert.Contains("buttons: AQI 보기", removed);
        }

        [Fact]
        public void LocationIconMovesTheMapToThreeMilesAroundTheDevice()
        {
            Environment.SetEnvironmentVariable("GPS_POSITION", "37.5,127.25");
            App app = Host.StartApp();

            Host.Tap(app, "1");
            string screen = Screen(app);

            // 3 miles × 1.609344 = 4.828032 km, which prints with "0.##" as 4.83.
            Assert.Contains("map: 37.5, 127.25, radius 4.83 km", screen);
            Assert.DoesNotContain("popup:", screen);
        }

        [Fact]
        public void AppUpdateOpensGooglePlay()
        {
            App app = Host.StartApp();

            Host.Tap(app, "App Update");

            // The tap prints the URI that a phone would open.
            Assert.Contains("open: https://play.google.com/store/apps/details?id=kr.example.mimo", Output.ToString());
        }
    }
}
