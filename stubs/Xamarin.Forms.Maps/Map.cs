// Stand-in for the Xamarin.Forms.Maps package, which no registry here serves. On a phone a
// renderer draws the map; here nothing draws it.
using System.Collections.Generic;

namespace Xamarin.Forms.Maps
{
    public class Map : View
    {
        public Map(MapSpan region)
        {
            VisibleRegion = region;
        }

        public bool IsShowingUser { get; set; }
        public MapType MapType { get; set; }
        public IList<Pin> Pins { get; } = new List<Pin>();

        /// <summary>
        /// The region last moved to: the first region until MoveToRegion is called.
        /// </summary>
        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
        }
    }
}
