// Stand-in for the Xam.Plugin.Geolocator package, which no registry here serves.
using System;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }

        Task<Position> GetPositionAsync(TimeSpan timeout);
    }
}
