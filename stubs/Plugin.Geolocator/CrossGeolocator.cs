// Stand-in for the Xam.Plugin.Geolocator package, which no registry here serves.
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new Geolocator();
    }
}
