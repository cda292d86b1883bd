// Stand-in for Unity's UnityEngine.GameObject (no renderer, physics or sound): name, tag, layer,
// active state, components and the hierarchy searches. Lifecycle calls go through Engine.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal Transform m_Transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool m_Active = true;
        internal string m_Tag = "Untagged";
        internal bool isAsset;
        internal bool dontDestroy;

        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, null)
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            isAsset = Engine.assetDepth > 0;
            bool rect = components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
            Transform t = rect ? new RectTransform() : new Transform();
            t.m_GameObject = this;
            m_Transform = t;
            this.components.Add(t);
            if (!isAsset)
            {
                Engine.roots.Add(t);
            }
            if (components != null)
            {
                foreach (Type type in components)
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any string is accepted here, and null or empty becomes Untagged. Unity throws for a
            // tag that is not defined in its tag manager.
            set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        public bool CompareTag(string tag)
        {
            return m_Tag == tag;
        }

        public bool activeSelf
        {
            get { return m_Active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (isAsset || destroyed || !m_Active)
                {
                    return false;
                }
                Transform p = m_Transform.m_Parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        // Active in its own hierarchy, whether in the scene or an asset (as a prefab's children are
        // searched).
        internal bool activeInTree
        {
            get
            {
                Transform p = m_Transform.m_Parent;
                return m_Active && !destroyed && (p == null || p.gameObject.activeInTree);
            }
        }

        public Scene scene
        {
            // Every object not marked DontDestroyOnLoad reports the active scene here, prefab
            // assets included. In Unity, an object reports the scene it is actually in, and an
            // asset belongs to no loaded scene.
            get { return dontDestroy ? new Scene("DontDestroyOnLoad") : SceneManager.GetActiveScene(); }
        }

        public void SetActive(bool value)
        {
            // Calling this on a destroyed object silently does nothing here, whereas Unity throws
            // MissingReferenceException.
            if (m_Active == value || destroyed)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_Active = value;
            bool now = activeInHierarchy;
            if (!was && now)
            {
                Engine.Activate(this);
            }
            else if (was && !now)
            {
                Engine.Deactivate(this);
            }
        }

        internal void SetSceneTree(bool ddol)
        {
            dontDestroy = ddol;
            foreach (Transform c in m_Transform.children)
            {
                c.gameObject.SetSceneTree(ddol);
            }
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(m_Transform is RectTransform))
                {
                    m_Transform.ReplaceWith(new RectTransform());
                }
                return m_Transform;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type r in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (r != null && GetComponent(r) == null)
                    {
                        AddComponent(r);
                    }
                }
            }
            // No DisallowMultipleComponent check is made here, so a second instance of such a type
            // is added. Unity refuses to add it.
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            Collect(list, this);
            return list.ToArray();
        }

        static void Collect<T>(List<T> list, GameObject go)
        {
            foreach (Component c in go.components)
            {
                if (c is T)
                {
                    list.Add((T)(object)c);
                }
            }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive, true, false), c => (T)c);
        }

        object[] GetComponentsInChildren(Type type, bool includeInactive, bool deep, bool first)
        {
            List<object> list = new List<object>();
            Walk(this, type, includeInactive, deep, first, list);
            return list.ToArray();
        }

        static void Walk(GameObject go, Type type, bool includeInactive, bool deep, bool first, List<object> list)
        {
            if (!includeInactive && !go.activeInTree)
            {
                return;
            }
            foreach (Component c in go.components)
            {
                if (type.IsInstanceOfType(c))
                {
                    list.Add(c);
                    if (first)
                    {
                        return;
                    }
                }
            }
            if (!deep)
            {
                return;
            }
            foreach (Transform child in go.m_Transform.children)
            {
                Walk(child.gameObject, type, includeInactive, true, first, list);
                if (first && list.Count > 0)
                {
                    return;
                }
            }
        }

        public T GetComponentInParent<T>()
        {
            return GetComponentInParent<T>(false);
        }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            T[] all = GetComponentsInParent<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInParent<T>()
        {
            return GetComponentsInParent<T>(false);
        }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (includeInactive || t.gameObject.activeInTree)
                {
                    Collect(list, t.gameObject);
                }
            }
            return list.ToArray();
        }

        // ---- static searches (active scene objects only) ----

        public static GameObject Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            bool rooted = name.StartsWith("/");
            string path = rooted ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string head = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in Engine.SceneGameObjects(false))
            {
                if (go.name != head || (rooted && go.transform.parent != null))
                {
                    continue;
                }
                if (slash < 0)
                {
                    return go;
                }
                Transform t = go.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag simply matches nothing here and gives null. Unity throws
            // UnityException for a tag that is not defined.
            foreach (GameObject go in Engine.SceneGameObjects(false))
            {
                if (go.m_Tag == tag)
                {
                    return go;
                }
            }
            return null;
        }
    }
}
