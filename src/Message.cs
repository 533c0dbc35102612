/*
 * Holds the envelope's text: the station list, still a JSON string.
 */
namespace Misemoa
{
    public class Message
    {
        public string text { get; set; }
    }
}
