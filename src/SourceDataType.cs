namespace Misemoa
{
    /// <summary>
    /// The network that a pin came from, kept in the pin's Address.
    /// </summary>
    public static class SourceDataType
    {
        public const string AIRBOX = "AIRBOX";
        public const string AIRKOREA = "AIRKOREA";
        public const string AQICN = "AQICN";
    }
}
