// Stand-in for Unity's ad service, UnityEngine.Advertisements: ad services are not rebuilt and no video is shown.
// IsReady is false until Initialize has been called (Unity's services do that when the game starts, here the
// engine's part); Show prints and reports ShowResult.Finished to the options' resultCallback.
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; set; }

        public static void Initialize(string gameId)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            System.Console.WriteLine("Advertisement.Show: " + placementId);
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
