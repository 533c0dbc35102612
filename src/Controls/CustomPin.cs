using Xamarin.Forms.Maps;

namespace Misemoa.Controls
{
    public class CustomPin : Pin
    {
        /// <summary>
        /// The station's id in its network.
        /// </summary>
        public string Id { get; set; }
    }
}
