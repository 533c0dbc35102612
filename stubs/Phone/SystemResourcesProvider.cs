// Stand-in for the phone's system resources, which Application asks DependencyService for.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }
}
