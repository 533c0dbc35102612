namespace Misemoa
{
    /// <summary>
    /// A full-screen ad. The platform hands its implementation in through DependencyService.
    /// </summary>
    public interface IInterstitialAd
    {
        void Show(string adUnitId);
    }
}
