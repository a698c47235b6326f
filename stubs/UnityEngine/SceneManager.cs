// Stand-in for the Unity engine's SceneManager: loading a scene destroys the objects of the one
// that is open and records which scene was asked for; the host builds the new scene's objects.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Not an engine API: the build index last asked for, or -1 when asked by name.</summary>
        public static int loadedSceneIndex { get; private set; } = -1;

        /// <summary>Not an engine API: the name last asked for, or null when asked by index.</summary>
        public static string loadedSceneName { get; private set; }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.DestroyAll();
            loadedSceneIndex = sceneBuildIndex;
            loadedSceneName = null;
        }

        public static void LoadScene(string sceneName)
        {
            Engine.DestroyAll();
            loadedSceneIndex = -1;
            loadedSceneName = sceneName;
        }
    }
}
