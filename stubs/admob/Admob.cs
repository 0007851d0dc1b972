// Stand-in for the ad plug-in: an ad service, not rebuilt. No interstitial is ever ready; the
// banners shown and removed are remembered so the host can print them.
using System.Collections.Generic;

namespace admob
{
    public class AdSize
    {
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
        readonly string label;
        AdSize(string label) { this.label = label; }
        public override string ToString() { return label; }
    }

    public static class AdPosition
    {
        public const int MIDDLE_RIGHT = 5;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        /// <summary>Banners on screen, by name.</summary>
        public readonly Dictionary<string, string> Banners = new Dictionary<string, string>();

        public static Admob Instance() { return instance; }

        public bool isInterstitialReady() { return false; }
        public void showInterstitial() { }
        public void loadInterstitial() { }
        public void removeBanner(string instanceName) { Banners.Remove(instanceName); }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            Banners[instanceName] = size + " at position " + position;
        }

        public void Reset() { Banners.Clear(); }
    }
}
