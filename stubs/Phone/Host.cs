// Stand-in for what the phone does around the app: it starts the app as the platform does, taps
// as the touch screen does, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Misemoa;
using Misemoa.Controls;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Maps;

namespace Phone
{
    public static class Host
    {
        /// <summary>
        /// Does the platform's part, creates the real App, starts it and shows its main page.
        /// </summary>
        public static App StartApp()
        {
            SynchronizationContext.SetSynchronizationContext(new MainThread());
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<IInterstitialAd, InterstitialAd>();

            App app = new App();
            app.SendStart();
            app.MainPage.SendAppearing();
            return app;
        }

        /// <summary>
        /// A button's text taps that button; a number N taps the N-th image with a tap gesture. An
        /// open popup covers the page, so the tap waits until none is open (10 s at most).
        /// </summary>
        public static void Tap(App app, string tap)
        {
            WaitForPopups();
            List<View> views = Views(((ContentPage)app.MainPage).Content).ToList();
            Image image = int.TryParse(tap, out int number)
                ? views.OfType<Image>().Where(view => view.GestureRecognizers.Count > 0).ElementAtOrDefault(number - 1)
                : null;
            Button button = views.OfType<Button>().FirstOrDefault(view => view.Text == tap);

            if (image != null)
            {
                ((TapGestureRecognizer)image.GestureRecognizers[0]).SendTapped(image);
            }
            else if (button != null)
            {
                button.SendClicked();
            }
            else
            {
                Console.WriteLine($"nothing to tap: {tap}");
            }
        }

        public static void WaitForPopups()
        {
            SpinWait.SpinUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// Waits until no popup is open (10 s at most), then prints the screen.
        /// </summary>
        public static void Print(App app)
        {
            WaitForPopups();
            List<View> views = Views(((ContentPage)app.MainPage).Content).ToList();
            CustomMap map = views.OfType<CustomMap>().Single();

            Console.WriteLine(FormattableString.Invariant(
                $"map: {map.VisibleRegion.Center.Latitude}, {map.VisibleRegion.Center.Longitude}, radius {map.VisibleRegion.Radius.Kilometers:0.##} km"));
            foreach (Pin pin in map.Pins)
            {
                Console.WriteLine(FormattableString.Invariant(
                    $"pin: {pin.Address} {pin.Label} {pin.Position.Latitude}, {pin.Position.Longitude}"));
            }
            Console.WriteLine("buttons: " + string.Join(" | ", views.OfType<Button>().Select(button => button.Text)));
            foreach (PopupPage popup in PopupNavigation.Instance.PopupStack)
            {
                Console.WriteLine("popup: " + Views(popup.Content).OfType<Label>().First().Text);
            }
        }

        private static IEnumerable<View> Views(View view)
        {
            yield return view;
            if (view is Layout<View> layout)
            {
                foreach (View child in layout.Children.SelectMany(Views))
                {
                    yield return child;
                }
            }
        }
    }
}
