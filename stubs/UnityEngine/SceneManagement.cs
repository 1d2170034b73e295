// Stand-in for Unity's scene manager: the build's scenes are builders that the start registers;
// a load takes effect at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        static readonly List<KeyValuePair<string, Action>> build = new List<KeyValuePair<string, Action>>();
        static Scene active = new Scene { name = "", buildIndex = -1 };
        static int pending = -1;

        /// <summary>
        /// Adds a scene to the build at the next build index (not Unity API: the start's build list).
        /// </summary>
        public static void AddToBuild(string name, Action builder)
        {
            build.Add(new KeyValuePair<string, Action>(name, builder));
        }

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= build.Count)
            {
                Debug.Log("Scene with build index " + sceneBuildIndex + " is not in the build");
                return;
            }
            pending = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            int index = build.FindIndex(scene => scene.Key == sceneName);
            if (index < 0)
            {
                Debug.Log("Scene '" + sceneName + "' is not in the build");
                return;
            }
            pending = index;
        }

        internal static void ApplyPendingLoad()
        {
            if (pending < 0)
            {
                return;
            }
            int index = pending;
            pending = -1;
            Engine.BeginScene();
            active = new Scene { name = build[index].Key, buildIndex = index };
            Debug.Log("Scene loaded: " + active.name);
            try
            {
                build[index].Value();
            }
            finally
            {
                Engine.EndScene();
            }
        }

        /// <summary>
        /// Applies a load at once, as the player does with the first scene.
        /// </summary>
        public static void LoadNow(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex);
            ApplyPendingLoad();
        }
    }
}
