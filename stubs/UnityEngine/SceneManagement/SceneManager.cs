// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager and Scene: scenes are builders
// registered by name (stand-in only RegisterScene); loading one replaces the scene objects.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Scene wraps just a name and picks its roots from the engine's roots by the don't-destroy
    /// flag; async loads retry each frame until activation is allowed.
    /// </summary>
    public struct Scene
    {
        readonly string m_Name;

        internal Scene(string name)
        {
            m_Name = name;
        }

        public string name
        {
            get { return m_Name ?? ""; }
        }

        public bool isLoaded
        {
            get { return m_Name != null; }
        }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> list = new List<GameObject>();
            bool ddol = m_Name == "DontDestroyOnLoad";
            foreach (Transform t in Engine.roots)
            {
                if (t.gameObject.dontDestroy == ddol)
                {
                    list.Add(t.gameObject);
                }
            }
            return list.ToArray();
        }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string active = "";

        /// <summary>Stand-in only: the builder that makes the objects of the named scene.</summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        public static Scene GetActiveScene()
        {
            return new Scene(active);
        }

        public static void LoadScene(string sceneName)
        {
            Action build;
            if (!scenes.TryGetValue(sceneName, out build))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            // Unity completes LoadScene in the next frame, but here the old roots go and the new
            // scene is built at once.
            foreach (Transform t in Engine.roots.ToArray())
            {
                if (!t.gameObject.dontDestroy)
                {
                    Engine.DestroyNow(t.gameObject);
                }
            }
            active = sceneName;
            Engine.BuildScene(build);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            if (!scenes.ContainsKey(sceneName))
            {
                LoadScene(sceneName);
                return null;
            }
            Action load = null;
            load = () =>
            {
                if (!op.allowSceneActivation)
                {
                    op.m_Progress = 0.9f;
                    Engine.atFrameStart.Add(load);
                    return;
                }
                LoadScene(sceneName);
                op.Complete();
            };
            Engine.atFrameStart.Add(load);
            return op;
        }
    }
}
