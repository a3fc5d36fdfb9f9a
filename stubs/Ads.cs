// Stand-in for the ad SDKs (the ad network's config handler and MoPub). No ad server can be had:
// the config request reports failure, and every ad call only logs what was asked.
using UnityEngine;

namespace GssAdSdk
{
    /// <summary>The answer to a config request comes back through one of these.</summary>
    public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
    {
        public abstract void NetworkCallSuccess(string data);
        public abstract void NetworkCallFailure(string errorMsg);
    }

    public class NetworkHandler
    {
        readonly GSSNetworkHandlerDelegate listener;

        public NetworkHandler(GSSNetworkHandlerDelegate listener) { this.listener = listener; }

        internal void RequestConfig(string packageName)
        {
            Debug.Log("NetworkHandler: ad config for " + packageName + " asked, no ad server");
            listener.NetworkCallFailure("No ad server");
        }
    }

    public static class TenlogixAds
    {
        public const int ScreenOrientation_Landscape = 2;
        public static bool tenlogixAdsSdk_initialized;

        /// <summary>Has the handler ask for the app's ad config.</summary>
        public static void setConfig(bool debug, string packageName, string appName, string version, NetworkHandler handler, int orientation)
        {
            Debug.Log("TenlogixAds.setConfig " + packageName);
            handler.RequestConfig(packageName);
        }

        public static void init(string data)
        {
            tenlogixAdsSdk_initialized = true;
        }
    }

    public enum MoPubAdPosition { TopLeft }

    public static class MoPubAds
    {
        public static string _bannerAdUnitId = "banner";
        public static string _interstitialOnGpEndId = "interstitial-gameplay-end";
        public static string _interstitialOnExit = "interstitial-exit";
        public static string _interstitialOnSelectionId = "interstitial-selection";
        public static string _interstitialOnVideo = "reward-video";

        public static void initBanner(string adUnitId, MoPubAdPosition position) { Asked("initBanner " + adUnitId + " " + position); }
        public static void showBanner() { Asked("showBanner"); }
        public static void hideBanner() { Asked("hideBanner"); }
        public static void loadAd(string adUnitId) { Asked("loadAd " + adUnitId); }
        public static void showAd(string adUnitId) { Asked("showAd " + adUnitId); }
        public static void initializeRewardVideo(string adUnitId) { Asked("initializeRewardVideo " + adUnitId); }
        public static void requestRewardVideo(string adUnitId) { Asked("requestRewardVideo " + adUnitId); }
        public static void showRewardVideo(string adUnitId) { Asked("showRewardVideo " + adUnitId); }

        static void Asked(string call) { Debug.Log("MoPubAds." + call); }
    }
}
