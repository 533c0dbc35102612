// Stand-in for the phone's GPS, which the Xam.Plugin.Geolocator package reads.
using System;
using System.Globalization;
using System.Threading.Tasks;

using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public class Geolocator : IGeolocator
    {
        public double DesiredAccuracy { get; set; }

        /// <summary>
        /// The setting GPS_POSITION, "latitude,longitude", read at each call; with none set the
        /// device has no fix and the answer is null.
        /// </summary>
        public Task<Position> GetPositionAsync(TimeSpan timeout)
        {
            string setting = Environment.GetEnvironmentVariable("GPS_POSITION");
            if (string.IsNullOrEmpty(setting))
            {
                return Task.FromResult<Position>(null);
            }

            string[] parts = setting.Split(',');
            return Task.FromResult(new Position(
                double.Parse(parts[0], CultureInfo.InvariantCulture),
                double.Parse(parts[1], CultureInfo.InvariantCulture)));
        }
    }
}
