using System.Collections.Generic;

using Xamarin.Forms.Maps;

namespace Misemoa.Controls
{
    public class CustomMap : Map
    {
        public CustomMap(MapSpan region) : base(region)
        {
        }

        /// <summary>
        /// Every pin that MainPage puts on the map, kept beside Map.Pins.
        /// </summary>
        public List<CustomPin> CustomPins { get; set; }
    }
}
