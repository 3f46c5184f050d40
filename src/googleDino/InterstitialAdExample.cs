using UnityEngine;
using UnityEngine.Advertisements;

namespace googleDino
{
    public class InterstitialAdExample : MonoBehaviour, IUnityAdsLoadListener, IUnityAdsShowListener
    {
        [SerializeField] private string androidAdUnitId = "Interstitial_Android";
        [SerializeField] private string iOsAdUnitId = "Interstitial_iOS";
        private string adUnitId;
        public EnumOfAds enumOfAds;

        // Initialize the Ads listener and service:
        private void Awake()
        {
            // iPhone players use the iOS unit; every other platform, the editor included, uses the
            // Android unit.
            adUnitId = (Application.platform == RuntimePlatform.IPhonePlayer)
                ? iOsAdUnitId
                : androidAdUnitId;
        }

        private void Start()
        {
            // Loads one ad up front so content is ready when ShowADS first asks for it.
            LoadAd();
        }

        // Load content to the Ad Unit:
        public void LoadAd()
        {
            Debug.Log("Loading Ad: " + adUnitId);
            Advertisement.Load(adUnitId, this);
        }

        // Show the loaded content in the Ad Unit:
        public void ShowAd()
        {
            Debug.Log("Showing Ad: " + adUnitId);
            // Completion is reported back through this object's show listener callbacks.
            Advertisement.Show(adUnitId, this);
        }

        // Implement Load Listener and Show Listener interface methods: 
        public void OnUnityAdsAdLoaded(string adUnitId)
        {
            // Optionally execute code if the Ad Unit successfully loads content.
        }

        public void OnUnityAdsFailedToLoad(string adUnitId, UnityAdsLoadError error, string message)
        {
            Debug.Log($"Error loading Ad Unit: {adUnitId} - {error.ToString()} - {message}");
            // Optionally execute code if the Ad Unit fails to load, such as attempting to try again.
        }

        public void OnUnityAdsShowFailure(string adUnitId, UnityAdsShowError error, string message)
        {
            Debug.Log($"Error showing Ad Unit {adUnitId}: {error.ToString()} - {message}");
            enumOfAds.ReturnGame();
        }

        public void OnUnityAdsShowStart(string adUnitId) { }
        public void OnUnityAdsShowClick(string adUnitId) { }
        public void OnUnityAdsShowComplete(string adUnitId, UnityAdsShowCompletionState showCompletionState)
        {
            // Loads the next ad before resuming, so a later fifth restart has content to show.
            // ReturnGame then finishes the restart or menu exit that ShowADS deferred.
            LoadAd();
            enumOfAds.ReturnGame();
        }
    }
}
