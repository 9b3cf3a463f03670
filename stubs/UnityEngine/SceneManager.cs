// Stand-in for UnityEngine.SceneManagement: the active scene and LoadScene, which raises sceneLoaded for the host to build the scene.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Stand-in only: the scene names of the build, by build index.</summary>
        public static readonly List<string> scenesInBuild = new List<string>();
        private static Scene active = new Scene { buildIndex = -1, name = "" };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) =>
            Load(new Scene { buildIndex = sceneBuildIndex, name = sceneBuildIndex < scenesInBuild.Count ? scenesInBuild[sceneBuildIndex] : "" });

        public static void LoadScene(string sceneName) =>
            Load(new Scene { buildIndex = scenesInBuild.IndexOf(sceneName), name = sceneName });

        private static void Load(Scene scene)
        {
            active = scene;
            sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
        }
    }
}
