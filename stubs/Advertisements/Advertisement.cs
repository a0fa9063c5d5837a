// Stand-in for the Unity Ads service (UnityEngine.Advertisements), which is not rebuilt: no ad
// network is reached. An ad is ready once the service is initialised; a shown ad is only counted.
namespace UnityEngine.Advertisements
{
    public class ShowOptions
    {
    }

    public static class Advertisement
    {
        public static bool isInitialized;
        public static int shown;

        public static void Initialize(string appId) => isInitialized = true;

        public static bool IsReady() => isInitialized;

        public static bool IsReady(string zoneId) => isInitialized;

        public static void Show() => shown++;

        public static void Show(string zoneId, ShowOptions options) => shown++;
    }
}
