namespace Misemoa
{
    /// <summary>
    /// An AirKorea or AirBox station. x is the longitude and y the latitude.
    /// </summary>
    public class DustLocation
    {
        public string ID { get; set; }
        public string x { get; set; }
        public string y { get; set; }
        public string pm25Value { get; set; }
    }
}
