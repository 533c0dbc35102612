// Stand-in for the Xamarin.Forms.Maps package, which no registry here serves.
namespace Xamarin.Forms.Maps
{
    public enum PinType
    {
        SearchResult
    }
}
