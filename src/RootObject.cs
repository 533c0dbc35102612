namespace Misemoa
{
    /// <summary>
    /// The dust-info server's envelope: {"message":{"text":"<the station list as a JSON string>"}}.
    /// </summary>
    public class RootObject
    {
        public Message message { get; set; }
    }
}
