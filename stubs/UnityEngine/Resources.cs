// Stand-in for Unity's UnityEngine.Resources: views registered by path are built once, as
// assets, by the stand-in-only Register; other paths give blank placeholder art.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Caches each registered asset after its first build, and each placeholder by type and path.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Func<Object>> builders = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<string, Object> built = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object> blanks = new Dictionary<string, Object>();
        static readonly Dictionary<string, Sprite[]> sheets = new Dictionary<string, Sprite[]>();

        /// <summary>Stand-in only: what Load(path) builds (once, lazily, as an asset).</summary>
        public static void Register(string path, Func<Object> build)
        {
            builders[path] = build;
            built.Remove(path);
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Registered(path);
            if (asset == null)
            {
                // Unity returns null for a path with no asset, but this stub gives a placeholder
                // for sprite, material, clip, texture and object types.
                return Blank(path, systemTypeInstance);
            }
            if (systemTypeInstance.IsInstanceOfType(asset))
            {
                return asset;
            }
            GameObject go = asset as GameObject;
            return go != null && typeof(Component).IsAssignableFrom(systemTypeInstance) ? go.GetComponent(systemTypeInstance) : null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(Sprite) && !builders.ContainsKey(path))
            {
                Sprite[] sheet;
                if (!sheets.TryGetValue(path, out sheet))
                {
                    // Unity gives an empty array for a path with no sprites, but here any
                    // unregistered path yields a thousand named placeholder sprites, the same
                    // objects in a fresh array each call.
                    sheet = new Sprite[1000];
                    for (int i = 0; i < sheet.Length; i++)
                    {
                        sheet[i] = new Sprite { name = path + "_" + i };
                    }
                    sheets[path] = sheet;
                }
                return (T[])(object)sheet.Clone();
            }
            T one = Load<T>(path);
            return one != null ? new T[] { one } : new T[0];
        }

        static Object Registered(string path)
        {
            Object asset;
            if (built.TryGetValue(path, out asset))
            {
                return asset;
            }
            Func<Object> build;
            if (!builders.TryGetValue(path, out build))
            {
                return null;
            }
            asset = Engine.BuildAsset(build);
            built[path] = asset;
            return asset;
        }

        static Object Blank(string path, Type type)
        {
            string key = type.Name + ":" + path;
            Object blank;
            if (blanks.TryGetValue(key, out blank))
            {
                return blank;
            }
            if (type == typeof(Sprite))
            {
                blank = new Sprite();
            }
            else if (type == typeof(Material))
            {
                blank = new Material((Shader)null);
            }
            else if (type == typeof(AudioClip))
            {
                blank = new AudioClip();
            }
            else if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                blank = new Texture2D(1, 1);
            }
            else if (type == typeof(GameObject) || type == typeof(Object))
            {
                blank = Engine.BuildAsset(() => new GameObject());
            }
            else
            {
                return null;
            }
            blank.name = path;
            blanks[key] = blank;
            return blank;
        }
    }
}
