// Stand-in for the ad service, which is not rebuilt here: it prints the ad unit that a phone
// would show an ad of.
using System;

using Misemoa;

namespace Phone
{
    public class InterstitialAd : IInterstitialAd
    {
        public void Show(string adUnitId)
        {
            Console.WriteLine($"ad: {adUnitId}");
        }
    }
}
