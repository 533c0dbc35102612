/*
 * Checks how the app behaves at its edges: which server host it picks by culture, what it does
 * when a station file is missing, malformed or holds no list, and when there is no GPS fix. It
 * also covers the page appearing a second time, running on iOS, and a culture with a decimal
 * comma. Culture changes are undone in finally blocks because every test shares the process.
 * Environment settings are cleared by AppTest.Dispose.
 */
using System;
using System.Globalization;

using Phone;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace Misemoa.Tests
{
    public class RuleTests : AppTest
    {
        [Fact]
        public void DevicesInKoreaCallTheFirstHostAndOthersTheBackup()
        {
            // Address is read after each culture change, so the page must pick its host at each
            // read, not once when built.
            MainPage page = (MainPage)Host.StartApp().MainPage;
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("ko-KR");
                // ClearCachedData drops cached culture and region data, so the page sees the
                // culture just set.
                CultureInfo.CurrentCulture.ClearCachedData();
                Assert.Equal("dustinfo.example", page.Address);

                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                CultureInfo.CurrentCulture.ClearCachedData();
                Assert.Equal("dustinfo-backup.example", page.Address);
            }
            finally
            {
                // Restores the process culture for the tests that follow.
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentCulture.ClearCachedData();
            }
        }

        [Fact]
        public void AnEmptyNetworkAddsNoPinsAndTheOtherStillDoes()
        {
            // With the file gone, the server sends an empty text. That must yield no AirKorea pins
            // without stopping the AirBox load.
            Remove("GetLocationInfo");

            string screen = Screen(Host.StartApp());

            Assert.DoesNotContain("AIRKOREA", screen);
            Assert.Contains("pin: AIRBOX 12 35.1, 128.1", screen);
        }

        [Fact]
        public void ASecondAppearingLoadsNothingAgain()
        {
            App app = Host.StartApp();
            // The first load must finish on the old file. Otherwise it could read b9, and the
            // check below would prove nothing.
            Host.WaitForPopups();
            Write("GetAirBoxInfo", @"[{""ID"":""b9"",""x"":""128.9"",""y"":""35.9"",""pm25Value"":""88""}]");

            // Appearing again must not reload, so b9's 88 stays off the screen.
            app.MainPage.SendDisappearing();
            app.MainPage.SendAppearing();
            string screen = Screen(app);

            Assert.DoesNotContain("88", screen);
            Assert.Contains("pin: AIRBOX 12 35.1, 128.1", screen);
        }

        [Fact]
        public void OnIosTheAdUnitAndAppUpdateAreTheAppStores()
        {
            // Set before start, because RuntimePlatform is read each time the app asks. Dispose
            // clears it.
            Environment.SetEnvironmentVariable("PHONE_PLATFORM", "iOS");
            App app = Host.StartApp();

            Host.Tap(app, "App Update");

            Assert.StartsWith("ad: YOUR_IOS_AD_UNIT_ID", Output.ToString());
            Assert.Contains("open: https://itunes.apple.com/kr/app/", Output.ToString());
        }

        [Fact]
        public void WithNoGpsFixTheMapStaysAndTheLoadingPopupCloses()
        {
            App app = Host.StartApp();

            // GPS_POSITION is unset, so the position comes back null and the map keeps its 200 km
            // start region.
            Host.Tap(app, "1");

            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Contains("map: 36.00677876098392, 127.66082354552458, radius 200 km", Screen(app));
        }

        [Fact]
        public void AFailedRequestAddsNoMorePinsAndTheLoadingPopupCloses()
        {
            // The servers' stand-in answers 500 for a station file that is not JSON.
            Write("GetLocationInfo", "not json");

            // Screen waits for popups first, so a popup left open would delay it up to 10 s and
            // then print "popup:".
            string screen = Screen(Host.StartApp());

            Assert.DoesNotContain("AIRKOREA", screen);
            Assert.Contains("pin: AIRBOX 12 35.1, 128.1", screen);
            Assert.DoesNotContain("popup:", screen);
        }

        [Fact]
        public void AnAqiPageWithoutAStationListAddsNoAqiPinsAndTheLoadingPopupCloses()
        {
            // The page then passes an object, not a list, to mapInitWithData.
            Write("aqicn", "{}");
            App app = Host.StartApp();

            Host.Tap(app, "AQI 보기");
            string screen = Screen(app);

            Assert.DoesNotContain("AQICN", screen);
            Assert.DoesNotContain("popup:", screen);
        }

        [Fact]
        public void InACultureWithADecimalCommaThePinsStayAtTheStations()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // Set before start, so every load runs under it. Under de-DE, "." groups
                // thousands, so parsing "127.1" with the current culture would give 1271. The pins
                // must still land at 37.1, 127.1 and 33.1, 126.1.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                App app = Host.StartApp();

                Host.Tap(app, "AQI 보기");
                string screen = Screen(app);

                Assert.Contains("pin: AIRKOREA 23 37.1, 127.1", screen);
                Assert.Contains("pin: AQICN 55 33.1, 126.1", screen);
            }
            finally
            {
                // Restores the culture even when an assertion fails.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
