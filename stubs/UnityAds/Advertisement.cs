// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), not its code: no network and no
// real ads. Initialize completes at once; Load makes a unit ready; Show plays a ready unit to its
// end (start, then completion) and uses it up, and fails for a unit that is not ready.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum UnityAdsInitializationError { UNKNOWN }
    public enum UnityAdsLoadError { UNKNOWN }
    public enum UnityAdsShowError { NOT_READY }
    public enum UnityAdsShowCompletionState { COMPLETED }

    public interface IUnityAdsInitializationListener
    {
        void OnInitializationComplete();
        void OnInitializationFailed(UnityAdsInitializationError error, string message);
    }

    public interface IUnityAdsLoadListener
    {
        void OnUnityAdsAdLoaded(string placementId);
        void OnUnityAdsFailedToLoad(string placementId, UnityAdsLoadError error, string message);
    }

    public interface IUnityAdsShowListener
    {
        void OnUnityAdsShowFailure(string placementId, UnityAdsShowError error, string message);
        void OnUnityAdsShowStart(string placementId);
        void OnUnityAdsShowClick(string placementId);
        void OnUnityAdsShowComplete(string placementId, UnityAdsShowCompletionState showCompletionState);
    }

    public static class Advertisement
    {
        static readonly HashSet<string> ready = new HashSet<string>();

        public static void Initialize(string gameId, bool testMode, IUnityAdsInitializationListener initializationListener) =>
            initializationListener.OnInitializationComplete();

        public static void Load(string placementId, IUnityAdsLoadListener loadListener)
        {
            ready.Add(placementId);
            loadListener.OnUnityAdsAdLoaded(placementId);
        }

        public static void Show(string placementId, IUnityAdsShowListener showListener)
        {
            if (!ready.Remove(placementId))
            {
                showListener.OnUnityAdsShowFailure(placementId, UnityAdsShowError.NOT_READY, "the unit is not loaded");
                return;
            }
            showListener.OnUnityAdsShowStart(placementId);
            showListener.OnUnityAdsShowComplete(placementId, UnityAdsShowCompletionState.COMPLETED);
        }
    }
}
