// Stand-in for the phone's platform services, which Forms.Init sets on a phone.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        /// <summary>
        /// The setting PHONE_PLATFORM, read at each call: "Android" where it is unset.
        /// </summary>
        public string RuntimePlatform => Environment.GetEnvironmentVariable("PHONE_PLATFORM") ?? Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        /// <summary>
        /// Where a phone would open the page, this prints it.
        /// </summary>
        public void OpenUriAction(Uri uri)
        {
            Console.WriteLine($"open: {uri.AbsoluteUri}");
        }

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        /// <summary>
        /// A label's default font size, which Forms asks for before a size is set.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public Color GetNamedColor(string name) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
