/*
 * Builds the app's only screen in code: a title bar, a colour legend, a map, a source key and a
 * row of buttons, and then fills the map with air-quality pins. Pin data comes from two POST
 * routes on a backend host chosen by device region. The two are fetched one after the other behind
 * a loading popup. A third set can come from a web page whose embedded station list is cut out of
 * the HTML. Every pin goes into both map.Pins and map.CustomPins, and each clearing path resets
 * both. The AQI button's caption doubles as toggle state, and both refresh paths read it to decide
 * whether to reload AQI pins.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Maps;

using Newtonsoft.Json;
using Plugin.Geolocator;
using Rg.Plugins.Popup.Extensions;
using Misemoa.Controls;
using System.Net.Http;
using Plugin.LatestVersion;
using System.Globalization;
using System.Threading.Tasks;

namespace Misemoa
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Kept as a field because the refresh handlers read its caption to learn whether AQI pins
        /// are currently shown.
        /// </summary>
        private Button aqicnButton;
        /// <summary>
        /// Chosen per platform in the constructor and reused for every interstitial ad shown on
        /// refresh.
        /// </summary>
        private String adUnitId = "";

        /// <summary>
        /// Evaluated on every access. A region name that upper-cases to "KR" (so "kr" too) selects
        /// the first host, and any other region selects the second.
        /// </summary>
        public string Address => RegionInfo.CurrentRegion.Name.ToUpper() == "KR" ? firstAddress : secondAddress;
        private string firstAddress = "dustinfo.example";
        private string secondAddress = "dustinfo-backup.example";
        private string airKoreaRoute = "GetLocationInfo";
        private string airBoxRoute = "GetAirBoxInfo";
        /// <summary>
        /// One static client shared by every MainPage instance and used for the AQI page request.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The initial map centre in InitMap.
        /// </summary>
        private Position currentPosition = new Position(36.00677876098392, 127.66082354552458);

        /// <summary>
        /// Created by InitMap, which must run before the constructor adds the map to the outer
        /// layout.
        /// </summary>
        CustomMap map;
        /// <summary>
        /// Stays false until the first OnAppearing, so the automatic data load happens once per
        /// page instance.
        /// </summary>
        bool firstLoad = false;
        public MainPage()
        {
            adUnitId = "YOUR_ANDROID_AD_UNIT_ID";
            if (Device.RuntimePlatform == "iOS")
            {
                adUnitId = "YOUR_IOS_AD_UNIT_ID";
            }
            // The ad is requested before any UI is built, through whatever platform implementation
            // DependencyService resolves for the interface.
            DependencyService.Get<IInterstitialAd>().Show(adUnitId);

            InitMap();

            StackLayout topLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 30,
                BackgroundColor = Color.FromRgb(66, 127, 237),
                Padding = new Thickness(5, 3, 10, 3)
            };

            Label labelTitle = new Label
            {
                Text = "(Mimo) 미세모아",
                TextColor = Color.White,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 15
            };

            Image imgMimo = new Image
            {
                WidthRequest = 50,
                Source = ImageSource.FromResource("Misemoa.misemoa1.png")
            };

            Image imgLocation = new Image
            {
                WidthRequest = 30,
                Source = ImageSource.FromResource("Misemoa.place48.png"),
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            // Tapping the pin icon runs OnLocation, which recentres the map on the device
            // position.
            imgLocation.GestureRecognizers.Add(new TapGestureRecognizer(
                (view, e) => {
                    OnLocation(view, e);
                }));

            Image imgRefresh = new Image
            {
                WidthRequest = 30,
                Source = ImageSource.FromResource("Misemoa.refresh48.png"),
                HorizontalOptions = LayoutOptions.End
            };
            // Tapping the refresh icon runs OnRefresh, which does the same reload as the Refresh
            // button.
            imgRefresh.GestureRecognizers.Add(new TapGestureRecognizer(
                (view, e) => {
                    OnRefresh(view, e);
                }));


            topLayout.Children.Add(labelTitle);
            topLayout.Children.Add(imgLocation);
            topLayout.Children.Add(imgRefresh);

            StackLayout legendLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Padding = new Thickness(5, 3, 5, 3)
            };

            StackLayout labelLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.White,
                Padding = new Thickness(5, 3, 5, 3)
            };

            // The same four colours are used for the legend labels below. Each label's text
            // carries its band bound.
            Color blueColor = Color.FromRgb(50, 161, 255);
            Color greenColor = Color.FromRgb(0, 199, 60);
            Color orangeColor = Color.FromRgb(253, 155, 90);
            Color redColor = Color.FromRgb(255, 89, 89);

            Label labelGood = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Text = "좋음 <15",
                TextColor = blueColor,
                FontSize = 15
            };

            Label labelNormal = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Text = "보통 <35",
                TextColor = greenColor,
                FontSize = 15
            };

            Label labelBad = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Text = "나쁨 <75",
                TextColor = orangeColor,
                FontSize = 15
            };

            Label labelVeryBad = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Text = "매우나쁨 >75",
                TextColor = redColor,
                FontSize = 15
            };

            labelLayout.Children.Add(labelGood);
            labelLayout.Children.Add(labelNormal);
            labelLayout.Children.Add(labelBad);
            labelLayout.Children.Add(labelVeryBad);

            legendLayout.Children.Add(labelLayout);

            StackLayout networkLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.FromRgb(159, 194, 254),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(5, 3, 5, 3)
            };

            // Source key shown under the map. Each source name gets its own text colour.
            Label labelAirKorea = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Text = "AirKorea ",
                TextColor = Color.Yellow,
                FontSize = 15
            };

            Label labelAirBox = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Text = "AirBox ",
                TextColor = Color.Black,
                FontSize = 15
            };

            Label labelAqi = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Text = "AQI",
                TextColor = Color.White,
                FontSize = 15
            };

            networkLayout.Children.Add(labelAirKorea);
            networkLayout.Children.Add(labelAirBox);
            networkLayout.Children.Add(labelAqi);

             StackLayout buttonLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.FromRgb(159, 194, 254),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(5, 3, 5, 3)
            };

            // The caption starts as "AQI 보기". AqicnButton_Clicked flips it to "AQI 제거" and back,
            // and both refresh handlers compare against "AQI 제거". These literals must stay
            // identical everywhere.
            aqicnButton = new Button
            {
                Text = "AQI 보기",
                TextColor = Color.White,
                BackgroundColor = Color.FromRgb(66, 127, 237),
            };

            aqicnButton.Clicked += AqicnButton_Clicked;

            BoxView boxView1 = new BoxView { WidthRequest = 10 };
            BoxView boxView2 = new BoxView { WidthRequest = 10 };

            Button updateButton = new Button
            {
                Text = "App Update",
                TextColor = Color.White,
                BackgroundColor = Color.FromRgb(47, 89, 166)
            };

            updateButton.Clicked += UpdateButton_Clicked;

            Button refreshButton = new Button
            {
                Text = "Refresh",
                TextColor = Color.FromRgb(47, 89, 166),
                BackgroundColor = Color.WhiteSmoke
            };

            refreshButton.Clicked += RefreshButton_Clicked;

            buttonLayout.Children.Add(aqicnButton);
            buttonLayout.Children.Add(boxView1);
            buttonLayout.Children.Add(refreshButton);
            buttonLayout.Children.Add(boxView2);
            buttonLayout.Children.Add(updateButton);

            StackLayout navigationStackLayout = new StackLayout();


            // Zero spacing stacks the children with no gaps. Their order fixes the screen from top
            // to bottom: title bar, legend, map, source key, buttons.
            navigationStackLayout.BackgroundColor = Color.FromRgb(159, 194, 254);
            navigationStackLayout.Spacing = 0;

            navigationStackLayout.Children.Add(topLayout);
            navigationStackLayout.Children.Add(legendLayout);
            // The map's FillAndExpand vertical option lets it take whatever height the
            // fixed-height rows leave.
            navigationStackLayout.Children.Add(map);
            navigationStackLayout.Children.Add(networkLayout);
            navigationStackLayout.Children.Add(buttonLayout);

            Content = navigationStackLayout;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Returning to the page raises OnAppearing again. Without this guard, each return
            // would add a second set of pins on top of the first.
            if (!firstLoad)
            {
                GetMapData();
                // Set right after GetMapData is called, not after it finishes, because an async
                // void method gives control back at its first await.
                firstLoad = true;
            }
        }

        /// <summary>
        /// Any platform other than "iOS" is sent to the Google Play page.
        /// </summary>
        private void UpdateButton_Clicked(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == "iOS")
            {
                OnAppStoreImage();
            }
            else
            {
                OnGoogleplayImage();
            }
        }

        /// <summary>
        /// Shows an ad, removes all pins and reloads both backend sources. It also reloads AQI pins
        /// when the caption says they were on.
        /// </summary>
        private void RefreshButton_Clicked(object sender, EventArgs e)
        {
            DependencyService.Get<IInterstitialAd>().Show(adUnitId);

            ClearMapPins();

            // Neither GetMapData nor GetAqicn is awaited, so both loads can run at the same time,
            // each with its own popup.
            GetMapData();

            if (aqicnButton.Text == "AQI 제거")
            {
                GetAqicn();
            }
        }

        /// <summary>
        /// Both collections are reset together so CustomPins never holds pins that are no longer on
        /// the map.
        /// </summary>
        private void ClearMapPins()
        {
            map.CustomPins = new List<CustomPin>();
            map.Pins.Clear();
        }

        private void AqicnButton_Clicked(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // "AQI 보기" means AQI pins are off: load them and flip the caption. Otherwise every pin
            // is cleared, the backend pins included, and only the backend data is loaded again.
            if (btn.Text == "AQI 보기") {
                GetAqicn();
                btn.Text = "AQI 제거";
            }
            else {
                map.CustomPins = new List<CustomPin>();
                ClearMapPins();
                GetMapData();
                btn.Text = "AQI 보기";
            }
        }

        /// <summary>
        /// Same steps as RefreshButton_Clicked, wired to the title-bar refresh icon instead.
        /// </summary>
        private void OnRefresh(View sender, object e)
        {
            DependencyService.Get<IInterstitialAd>().Show(adUnitId);

            ClearMapPins();

            GetMapData();

            if (aqicnButton.Text == "AQI 제거")
            {
                GetAqicn();
            }
        }

        /// <summary>
        /// Pushes a loading popup, asks the geolocator for a fix with a 5-second timeout and, on
        /// success, shows a 3-mile radius around it. Any exception pops the top popup instead.
        /// </summary>
        private async void OnLocation(View sender, object e)
        {
            try
            {
                LodingPage loadingPage = new LodingPage("현재 위치를 찾는 중입니다.");
                await Navigation.PushPopupAsync(loadingPage);

                var locator = CrossGeolocator.Current;

                var position = await locator.GetPositionAsync(TimeSpan.FromSeconds(5));

                // A null position leaves the map where it is, and the popup is still removed.
                if (position != null)
                {
                    // This local Position only drives the map move; the currentPosition field is
                    // left as it was.
                    var currentPosition = new Position(position.Latitude, position.Longitude);
                    map.MoveToRegion(MapSpan.FromCenterAndRadius(currentPosition, Distance.FromMiles(3)));
                }
                await loadingPage.Navigation.PopPopupAsync();
            }
            catch(Exception ex)
            {
                // Pops whatever popup is on top of the stack, which is the loading page if the
                // push had succeeded.
                await Navigation.PopPopupAsync();
            }
        }

        /// <summary>
        /// Asks for accuracy 50 and stores any fix in the currentPosition field.
        /// TimeSpan.FromTicks(10000) is 10,000 × 100 ns, which is 1 millisecond.
        /// </summary>
        private async void GetCurrentPosition()
        {
            var locator = CrossGeolocator.Current;
            locator.DesiredAccuracy = 50;

            var position = await locator.GetPositionAsync(TimeSpan.FromTicks(10000));

            if (position != null)
            {
                currentPosition = new Position(position.Latitude, position.Longitude);
            }
        }

        private void InitMap()
        {
            // Starts centred on the currentPosition field with a 200 km radius, street view and
            // the user's location dot. It expands vertically beyond its 100-unit height request.
            map = new CustomMap(MapSpan.FromCenterAndRadius(currentPosition, Distance.FromKilometers(200)))
            {
                IsShowingUser = true,
                MapType = MapType.Street,
                HeightRequest = 100,
                WidthRequest = 960,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // Starting with an empty list lets MakePins and GetAqicn call Add without a null
            // check.
            map.CustomPins = new List<CustomPin>();
        }

        /// <summary>
        /// Async void, so callers carry on at its first await, and exceptions are swallowed here.
        /// The popup is pushed before any request starts.
        /// </summary>
        private async void GetMapData()
        {
            LodingPage loadingPage = new LodingPage("데이터를 지도에 표시하는 중입니다.");
            await Navigation.PushPopupAsync(loadingPage);

            try
            {
                // The requests run off the UI thread, one after the other. A failed request adds no
                // more pins, and the popup is popped in every case.
                await GetAirBoxData();
                await GetAirKoreaData();
            }
            catch (Exception ex)
            {

            }

            try
            {
                // Popped through the loading page's own Navigation, in a separate try so a pop
                // failure is also swallowed.
                await loadingPage.Navigation.PopPopupAsync();
            }
            catch (Exception ex)
            {

            }

        }

       /// <summary>
       /// The blocking POST runs on a thread-pool thread through Task.Run. message.text holds a
       /// JSON array as a string, so the reply is deserialized twice: once for the envelope, then
       /// for the station list.
       /// </summary>
       private async Task GetAirBoxData()
        {
            RootObject rootObject = JsonConvert.DeserializeObject<RootObject>(await Task.Run(() => GetPostData(airBoxRoute)));

            // A null envelope or empty text adds no pins and is not an error.
            if (rootObject != null && !string.IsNullOrEmpty(rootObject.message.text))
            {
                List<DustLocation> locationList = JsonConvert.DeserializeObject<List<DustLocation>>(rootObject.message.text);

                MakePins(locationList, SourceDataType.AIRBOX);
            }
        }

        /// <summary>
        /// Same path as GetAirBoxData, except that it keeps only stations with a usable PM2.5
        /// reading before building pins.
        /// </summary>
        private async Task GetAirKoreaData()
        {
            RootObject rootObject = JsonConvert.DeserializeObject<RootObject>(await Task.Run(() => GetPostData(airKoreaRoute)));

            if (rootObject != null && !string.IsNullOrEmpty(rootObject.message.text))
            {
                List<DustLocation> locationList = JsonConvert.DeserializeObject<List<DustLocation>>(rootObject.message.text);

                List<DustLocation> measuredLocationList = new List<DustLocation>();

                foreach(DustLocation location in locationList)
                {
                    // An empty value or a "-" placeholder is skipped, since MakePins splits
                    // pm25Value to make the pin label.
                    if (!string.IsNullOrEmpty(location.pm25Value) && location.pm25Value != "-")
                    {
                        measuredLocationList.Add(location);
                    }
                }

                MakePins(measuredLocationList, SourceDataType.AIRKOREA);
            }
        }
 
        /// <summary>
        /// Downloads the page and extracts the station array passed to its mapInitWithData call.
        /// Each station with a numeric-looking AQI becomes a pin, and any failure is swallowed so
        /// the popup is still removed.
        /// </summary>
        private async void GetAqicn()
        {
            LodingPage loadingPage = new LodingPage("AQI 데이터를 지도에 표시하는 중입니다.");
            await Navigation.PushPopupAsync(loadingPage);

            try
            {
                HttpResponseMessage response = await client.GetAsync("https://aqicn.org/map/korea/#@g/36.23/127.3178/8z");
                string responseText = await response.Content.ReadAsStringAsync();

                if (!string.IsNullOrEmpty(responseText))
                {
                    // 16 is the length of "mapInitWithData(". For a page ending in
                    // mapInitWithData([{...},{...}],{zoom:8}), afterCallText starts at "[" and the
                    // Remove keeps everything up to and including the "]" before ",{", giving
                    // [{...},{...}].
                    var afterCallText = responseText.Substring(responseText.LastIndexOf("mapInitWithData(") + 16);
                    var stationListText = afterCallText.Remove(afterCallText.IndexOf("],{")+1);

                    List<Aqicn> locationList = JsonConvert.DeserializeObject<List<Aqicn>>(stationListText);

                    foreach (Aqicn location in locationList)
                    {
                        // Stations whose aqi is "-" get no pin.
                        if (location.aqi != "-")
                        {
                            // g holds latitude then longitude as strings. They are parsed with the
                            // invariant culture so "." is the decimal separator whatever the
                            // device locale. Address carries the source type and Label the AQI
                            // text.
                            CustomPin pin = new CustomPin
                            {
                                Type = PinType.SearchResult,
                                Position = new Position(double.Parse(location.g[0], CultureInfo.InvariantCulture), double.Parse(location.g[1], CultureInfo.InvariantCulture)),
                                Address = SourceDataType.AQICN,
                                Id = location.x,
                                Label = location.aqi
                            };


                            // Added to both collections, like backend pins, so ClearMapPins
                            // removes these too.
                            map.Pins.Add(pin);
                            map.CustomPins.Add(pin);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }

            try
            {
                await loadingPage.Navigation.PopPopupAsync();
            }
            catch (Exception ex)
            {

            }
        }
      
        /// <summary>
        /// y is latitude and x is longitude. The label keeps the part of pm25Value before the first
        /// dot, so "23.7" becomes "23". A coordinate that fails to parse throws, which leaves
        /// earlier pins in place and ends the caller's remaining requests.
        /// </summary>
        private void MakePins(List<DustLocation> locationList, string sourceDataType)
        {
            foreach (DustLocation location in locationList)
            {
                CustomPin pin = new CustomPin
                {
                    Type = PinType.SearchResult,
                    Position = new Position(double.Parse(location.y, CultureInfo.InvariantCulture), double.Parse(location.x, CultureInfo.InvariantCulture)),
                    Address = sourceDataType,
                    Id = location.ID,
                    Label = location.pm25Value.Split('.')[0]
                };


                // The map shows map.Pins, while map.CustomPins holds the same objects with their
                // source type kept in Address.
                map.Pins.Add(pin);
                map.CustomPins.Add(pin);
            }
        }

        /// <summary>
        /// Sends a synchronous JSON POST to port 7700 on the host from Address under the given
        /// route, and returns the whole response body as a string. It blocks until the response is
        /// read, which is why callers wrap it in Task.Run.
        /// </summary>
        private string GetPostData(string route)
        {
            WebRequest tRequest = WebRequest.Create($"http://{Address}:7700/Kakao/{route}");

            tRequest.Method = "POST";

            Byte[] byteDataParams = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(""));

            tRequest.ContentType = "application/json; charset=utf-8";

            // The length is the UTF-8 byte count of the body and is set before the request stream
            // is opened.
            tRequest.ContentLength = byteDataParams.Length;

            //  전송
            using (Stream reqStream = tRequest.GetRequestStream())
            {
                reqStream.Write(byteDataParams, 0, byteDataParams.Length);
                reqStream.Close();
            }

            //  응답
            using (WebResponse tResponse = tRequest.GetResponse())
            {
                Console.WriteLine(((HttpWebResponse)tResponse).StatusDescription);

                Stream responseDataStream = tResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(responseDataStream);
                String responseFromServer = responseReader.ReadToEnd();

                responseReader.Close();
                responseDataStream.Close();
                tResponse.Close();

                return responseFromServer;
            }
        }
      
        /// <summary>
        /// On iOS a failed store lookup is swallowed. Any platform other than iOS and Android also
        /// keeps the starting storeVersion. The prompt appears whenever the two strings differ,
        /// whichever one is newer.
        /// </summary>
        private async void CheckLastversion()
        {
            string appVersion = CrossLatestVersion.Current.InstalledVersionNumber;
            string storeVersion = "";

            if (Device.RuntimePlatform == "iOS")
            {
                try
                {
                    storeVersion = await CrossLatestVersion.Current.GetLatestVersionNumber("kr.example.mimo");
                }
                catch (Exception ex)
                {
                    
                }
            }
            else if (Device.RuntimePlatform == "Android")
            {
                storeVersion = await CrossLatestVersion.Current.GetLatestVersionNumber();
            }

            if (storeVersion != appVersion)
            {
                bool isCheck = await DisplayAlert("신규버전", "업데이트 버전이 있습니다. 업데이트 하시겠습니까?", "네", "아니오");
                if (isCheck)
                {
                    await CrossLatestVersion.Current.OpenAppInStore();
                }
            }
        }

        /// <summary>
        /// On iOS only the second dot-separated part of the store version is compared, so a store
        /// version of "1.2.3" is tested against the installed value as "2". Any exception, such as
        /// a store version with no dot, ends the check with no prompt.
        /// </summary>
        private async void CheckLastversion2()
        {
            string appVersion = CrossLatestVersion.Current.InstalledVersionNumber;
            string storeVersion = "";

            try
            {
                storeVersion = await CrossLatestVersion.Current.GetLatestVersionNumber();

                bool isUpdate = storeVersion == appVersion;

                if (Device.RuntimePlatform == "iOS")
                {
                    isUpdate = storeVersion.Split('.')[1] == appVersion;
                }

                if (!isUpdate)
                {
                    bool isCheck = await DisplayAlert("신규버전", "업데이트 버전이 있습니다. 업데이트 하시겠습니까?", "네", "아니오");
                    if (isCheck)
                    {
                        if (Device.RuntimePlatform == "iOS")
                        {
                            // On iOS, a region that upper-cases to "KR" opens a fixed App Store
                            // page, and other regions go through the plugin.
                            if (RegionInfo.CurrentRegion.Name.ToUpper() == "KR")
                            {
                                Uri appstoreUri = new Uri("https://itunes.apple.com/kr/app/%EB%AF%B8%EA%B3%B5/id0000000000?mt=8");
                                Device.OpenUri(appstoreUri);
                            }
                            else
                            {
                                await CrossLatestVersion.Current.OpenAppInStore();
                            }
                        }
                        else
                        {
                            await CrossLatestVersion.Current.OpenAppInStore();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hands the Google Play URI to Device.OpenUri, which opens it outside the app.
        /// </summary>
        private void OnGoogleplayImage()
        {
            Uri googleplayUri = new Uri("https://play.google.com/store/apps/details?id=kr.example.mimo");
            Device.OpenUri(googleplayUri);
        }

        /// <summary>
        /// Hands the App Store URI to Device.OpenUri, as OnGoogleplayImage does for Android.
        /// </summary>
        private void OnAppStoreImage()
        {
            Uri appStoreUri = new Uri("https://itunes.apple.com/kr/app/%eb%af%b8%ec%84%b8%eb%aa%a8%ec%95%84/id0000000000?mt=8");
            Device.OpenUri(appStoreUri);
        }
    }
}
