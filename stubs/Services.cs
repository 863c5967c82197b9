/*
 * Stand-in for the Unity engine's scene manager, the Unity ad service and the speech namespace.
 * The ad service is a plain stand-in: always ready, and Show only writes that an ad was shown.
 */
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads the named scene of the build list at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;
        public static void Show() => Debug.Log("Advertisement: an ad was shown");
    }
}

namespace UnityEngine.Windows.Speech
{
    /// <summary>Only the namespace: VoiceRecognizer names it and calls nothing in it.</summary>
    internal static class Speech { }
}
