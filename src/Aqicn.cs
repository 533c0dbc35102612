using System.Collections.Generic;

namespace Misemoa
{
    /// <summary>
    /// A station of aqicn.org's map page. x is the station's id and g its latitude and longitude.
    /// </summary>
    public class Aqicn
    {
        public string x { get; set; }
        public List<string> g { get; set; }
        public string aqi { get; set; }
    }
}
