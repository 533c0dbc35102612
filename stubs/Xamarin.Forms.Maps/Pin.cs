// Stand-in for the Xamarin.Forms.Maps package, which no registry here serves.
namespace Xamarin.Forms.Maps
{
    public class Pin
    {
        public PinType Type { get; set; }
        public Position Position { get; set; }
        public string Address { get; set; }
        public string Label { get; set; }
    }
}
