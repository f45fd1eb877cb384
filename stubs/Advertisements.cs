// Stand-in for the Unity Ads service (UnityEngine.Advertisements). No ad network is here: Show prints
// that an ad was shown, and with options it hands the result the start chose to the callback.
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
        /// <summary>The result the next ad gives, chosen by the start's "ad" command.</summary>
        public static ShowResult NextResult = ShowResult.Finished;

        public static void Show() => System.Console.WriteLine("(ads) an ad is shown");

        public static void Show(ShowOptions options)
        {
            Show();
            options.resultCallback?.Invoke(NextResult);
        }
    }
}
