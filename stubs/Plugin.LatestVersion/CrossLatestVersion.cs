// Stand-in for the Xam.Plugin.LatestVersion package, which no registry here serves, and for the
// app store that it asks: nothing newer than the running app is published here.
using System.Reflection;
using System.Threading.Tasks;

namespace Plugin.LatestVersion
{
    public class CrossLatestVersion
    {
        public static CrossLatestVersion Current { get; } = new CrossLatestVersion();

        public string InstalledVersionNumber => Assembly.GetEntryAssembly()?.GetName().Version.ToString();

        public Task<string> GetLatestVersionNumber()
        {
            return Task.FromResult(InstalledVersionNumber);
        }

        public Task<string> GetLatestVersionNumber(string appName)
        {
            return Task.FromResult(InstalledVersionNumber);
        }

        /// <summary>
        /// Opens nothing: there is no store here.
        /// </summary>
        public Task OpenAppInStore()
        {
            return Task.CompletedTask;
        }
    }
}
