// Stand-in for Unity's ad service: it records the initialization and shows no ads.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported { get { return true; } }
        public static bool isInitialized { get; private set; }
        /// <summary>What Initialize was given, for the host to read.</summary>
        public static string gameId { get; private set; }
        public static bool testMode { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
            Advertisement.testMode = testMode;
            isInitialized = true;
        }

        internal static void Reset() { isInitialized = false; gameId = null; testMode = false; }
    }
}

// Five scripts name this namespace and use nothing from it; one type makes it exist.
namespace UnityEngine.SocialPlatforms
{
    internal static class Social { }
}
