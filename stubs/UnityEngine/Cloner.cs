// Stand-in for Unity's Instantiate serialization: copies a GameObject tree and its components'
// serialized fields, pointing references inside the copied tree at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (ReferenceEquals(original, null) || original.destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            if (source == null && original is Component)
            {
                source = ((Component)original).gameObject;
            }
            if (source == null)
            {
                Object copy = original is Material ? new Material((Material)original) : original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone;
            Engine.suspend++;
            try
            {
                clone = CopyTree(source, map);
                foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
                {
                    if (kv.Key is Component)
                    {
                        CopyFields(kv.Key, kv.Value, kv.Key.GetType(), map, 0);
                    }
                }
                clone.name = source.name + "(Clone)";
                Transform t = clone.transform, s = source.transform;
                t.SetParent(parent, false);
                if (position.HasValue)
                {
                    t.position = position.Value;
                    t.rotation = rotation.Value;
                }
                else if (worldStays || (parent == null && s.parent != null))
                {
                    t.position = s.position;
                    t.rotation = s.rotation;
                }
                clone.SetSceneTree(parent != null && parent.gameObject.dontDestroy);
            }
            finally
            {
                Engine.suspend--;
            }
            Engine.Activate(clone);
            return original is GameObject ? clone : (Object)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
        {
            GameObject go = source.transform is RectTransform ? new GameObject(source.name, typeof(RectTransform)) : new GameObject(source.name);
            go.m_Tag = source.m_Tag;
            go.layer = source.layer;
            go.m_Active = source.m_Active;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = go;
                go.components.Add(copy);
                Engine.Added(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map).transform.SetParent(go.transform, false);
            }
            return go;
        }

        static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] fields;
            if (fieldCache.TryGetValue(type, out fields))
            {
                return fields;
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsNotSerialized && Serializable(f.FieldType, 0))
                    {
                        list.Add(f);
                    }
                }
            }
            fields = list.ToArray();
            fieldCache[type] = fields;
            return fields;
        }

        static bool Plain(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal);
        }

        static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        static bool Serializable(Type t, int depth)
        {
            if (Plain(t) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (depth == 0 && t.IsArray && t.GetArrayRank() == 1)
            {
                return Serializable(t.GetElementType(), 1);
            }
            if (depth == 0 && IsList(t))
            {
                return Serializable(t.GetGenericArguments()[0], 1);
            }
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsArray || t.IsInterface || t.IsAbstract || t.IsGenericTypeDefinition || t.IsPointer)
            {
                return false;
            }
            string ns = t.Namespace ?? "";
            if (t.IsValueType && ns.StartsWith("UnityEngine"))
            {
                return true;
            }
            return t.IsDefined(typeof(SerializableAttribute), false) && !ns.StartsWith("System");
        }

        static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
        {
            foreach (FieldInfo f in Fields(type))
            {
                f.SetValue(dst, Copy(f.GetValue(src), f.FieldType, map, depth));
            }
        }

        // A value as Unity's serializer would write and read it back.
        static object Copy(object v, Type t, Dictionary<object, object> map, int depth)
        {
            if (typeof(Object).IsAssignableFrom(t))
            {
                object mapped;
                return v != null && map.TryGetValue(v, out mapped) ? mapped : v;
            }
            if (t == typeof(string))
            {
                return v ?? "";
            }
            if (Plain(t))
            {
                return v;
            }
            if (t.IsArray)
            {
                Type e = t.GetElementType();
                Array src = (Array)v ?? Array.CreateInstance(e, 0);
                Array arr = Array.CreateInstance(e, src.Length);
                for (int i = 0; i < src.Length; i++)
                {
                    arr.SetValue(Copy(src.GetValue(i), e, map, depth + 1), i);
                }
                return arr;
            }
            if (IsList(t))
            {
                Type e = t.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(t);
                if (v != null)
                {
                    foreach (object item in (IList)v)
                    {
                        list.Add(Copy(item, e, map, depth + 1));
                    }
                }
                return list;
            }
            if (t.IsValueType && (t.Namespace ?? "").StartsWith("UnityEngine"))
            {
                return v;
            }
            if (depth > 7 || (v == null && !t.IsValueType && depth > 0))
            {
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            }
            object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : RuntimeHelpers.GetUninitializedObject(t);
            if (v != null)
            {
                CopyFields(v, copy, t, map, depth + 1);
            }
            Events.UnityEventBase ev = v as Events.UnityEventBase;
            if (ev != null)
            {
                foreach (Delegate d in ev.persistent)
                {
                    object target;
                    Delegate call = d.Target != null && map.TryGetValue(d.Target, out target) ? Delegate.CreateDelegate(d.GetType(), target, d.Method) : d;
                    ((Events.UnityEventBase)copy).listeners.Add(call);
                    ((Events.UnityEventBase)copy).persistent.Add(call);
                }
            }
            return copy;
        }
    }
}
