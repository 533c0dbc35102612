// Stand-in for the Xamarin.Forms.Maps package, which no registry here serves.
namespace Xamarin.Forms.Maps
{
    public struct Distance
    {
        private Distance(double kilometers)
        {
            Kilometers = kilometers;
        }

        public double Kilometers { get; }

        public static Distance FromMiles(double miles)
        {
            return new Distance(miles * 1.609344);
        }

        public static Distance FromKilometers(double kilometers)
        {
            return new Distance(kilometers);
        }
    }
}
