// Stand-in for Unity's player loop (the engine's native frame driver). PlayerLoop is the
// stand-in-only entry the host and tests call; Engine keeps the scene, runs the lifecycle
// messages, coroutines, Invoke and Destroy in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>Unscaled seconds per frame.</summary>
        public static float frameTime = 1f / 30f;

        public static void Step()
        {
            Engine.Frame();
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / frameTime - 1e-4);
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame();
            }
        }

        public static void Reset()
        {
            Engine.Reset();
        }
    }

    internal static class Engine
    {
        /// <summary>
        /// OnApplicationQuit is looked up with the other messages, but neither Frame nor Reset ever
        /// sends it. Unity sends it before the application quits.
        /// </summary>
        internal enum Msg { Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable, OnDestroy, OnApplicationQuit }

        internal class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
            public float rate;
        }

        class DestroyEntry
        {
            public Object obj;
            public double at;
        }

        internal static readonly List<Transform> roots = new List<Transform>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Camera> cameras = new List<Camera>();
        // Per message, the live behaviours that have it; rebuilt after the list changes.
        static MonoBehaviour[][] receivers;
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<Action> atFrameStart = new List<Action>();
        static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<DestroyEntry> destroyQueue = new List<DestroyEntry>();
        static readonly Dictionary<Type, MethodInfo[]> methodCache = new Dictionary<Type, MethodInfo[]>();
        internal static int suspend;
        internal static int assetDepth;

        // ---- frame ----

        internal static void Frame()
        {
            float dt = PlayerLoop.frameTime;
            Time.s_FrameCount++;
            Time.s_UnscaledDeltaTime = dt;
            // deltaTime here is frameTime times timeScale with no clamp. Unity caps it by
            // Time.maximumDeltaTime, so with a large timeScale the fixed-step loop below runs more
            // FixedUpdate steps per frame than Unity would.
            Time.s_DeltaTime = dt * Time.timeScale;
            Time.s_Time += Time.s_DeltaTime;
            Time.s_UnscaledTime += dt;
            // This real-time counter advances by frameTime each frame, not by wall-clock time as
            // Unity's real time does.
            Time.s_Realtime += dt;
            Input.BeginFrame();

            Action[] starts = atFrameStart.ToArray();
            atFrameStart.Clear();
            foreach (Action a in starts)
            {
                a();
            }
            RunStarts();

            double fdt = Time.fixedDeltaTime;
            while (fdt > 0 && Time.s_FixedTime + fdt <= Time.s_Time + 1e-7)
            {
                Time.s_FixedTime += fdt;
                Time.s_InFixed = true;
                CallAll(Msg.FixedUpdate, true);
                StepCoroutines(2);
                Time.s_InFixed = false;
            }

            EventSystem.DeliverQueued();
            CallAll(Msg.Update, true);
            StepCoroutines(0);
            RunInvokes();
            CallAll(Msg.LateUpdate, true);
            // OnGUI is sent once per frame here. Unity can send it several times in a frame: a
            // layout pass, a repaint pass and one per input event.
            CallAll(Msg.OnGUI, true);
            StepCoroutines(1);

            foreach (DestroyEntry e in destroyQueue.ToArray())
            {
                if (e.at <= Time.s_Time)
                {
                    destroyQueue.Remove(e);
                    DestroyNow(e.obj);
                }
            }
            Input.EndFrame();
        }

        internal static void Reset()
        {
            suspend = 0;
            assetDepth = 0;
            for (int guard = 0; roots.Count > 0 && guard < 100; guard++)
            {
                foreach (Transform t in roots.ToArray())
                {
                    DestroyNow(t.gameObject);
                }
            }
            roots.Clear();
            behaviours.Clear();
            cameras.Clear();
            receivers = null;
            pendingStarts.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            atFrameStart.Clear();
            Time.Reset();
            Input.Reset();
            EventSystem.ResetQueue();
            PlayerPrefs.Unload();
        }

        static void RunStarts()
        {
            MonoBehaviour[] list = pendingStarts.ToArray();
            pendingStarts.Clear();
            foreach (MonoBehaviour mb in list)
            {
                if (mb.started || !mb.isActiveAndEnabled)
                {
                    continue;
                }
                mb.started = true;
                IEnumerator r = Call(mb, Msg.Start) as IEnumerator;
                if (r != null)
                {
                    StartCoroutine(mb, r, null);
                }
            }
        }

        internal static void CallAll(Msg msg, bool startedOnly)
        {
            if (receivers == null)
            {
                receivers = new MonoBehaviour[Enum.GetValues(typeof(Msg)).Length][];
            }
            MonoBehaviour[] list = receivers[(int)msg];
            if (list == null)
            {
                list = receivers[(int)msg] = behaviours.FindAll(b => b.methods[(int)msg] != null).ToArray();
            }
            foreach (MonoBehaviour mb in list)
            {
                if ((mb.started || !startedOnly) && mb.isActiveAndEnabled)
                {
                    Call(mb, msg);
                }
            }
        }

        // ---- lifecycle ----

        static MethodInfo[] Methods(Type type)
        {
            MethodInfo[] found;
            if (methodCache.TryGetValue(type, out found))
            {
                return found;
            }
            string[] names = Enum.GetNames(typeof(Msg));
            found = new MethodInfo[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                found[i] = FindMethod(type, names[i], null);
            }
            methodCache[type] = found;
            return found;
        }

        static MethodInfo FindMethod(Type type, string name, Type arg)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name)
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    if (arg == null ? ps.Length == 0 : ps.Length == 1 && ps[0].ParameterType == arg)
                    {
                        return m;
                    }
                }
            }
            return null;
        }

        internal static object Call(MonoBehaviour mb, Msg msg)
        {
            MethodInfo m = mb.methods[(int)msg];
            return m == null ? null : Invoke(mb, m, null);
        }

        static object Invoke(MonoBehaviour mb, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        internal static object CallByName(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, null);
            if (m == null && arg != null)
            {
                m = FindMethod(mb.GetType(), name, arg.GetType());
            }
            if (m == null)
            {
                Debug.LogError("Trying to call method " + mb.GetType().Name + "." + name + " which does not exist.");
                return null;
            }
            return Invoke(mb, m, arg);
        }

        internal static void Added(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (c is Camera)
            {
                cameras.Add((Camera)c);
            }
            if (mb == null)
            {
                return;
            }
            mb.methods = Methods(mb.GetType());
            if (c.m_GameObject.isAsset)
            {
                return;
            }
            behaviours.Add(mb);
            receivers = null;
            if (suspend == 0 && c.m_GameObject.activeInHierarchy)
            {
                Awaken(mb);
            }
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, Msg.Awake);
            }
            if (mb.enabled && !mb.onEnabledCalled && !mb.destroyed && mb.m_GameObject.activeInHierarchy)
            {
                mb.onEnabledCalled = true;
                Call(mb, Msg.OnEnable);
                if (!mb.started)
                {
                    pendingStarts.Add(mb);
                }
            }
        }

        internal static void Activate(GameObject go)
        {
            if (suspend == 0 && go.activeInHierarchy)
            {
                ActivateTree(go);
            }
        }

        static void ActivateTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed)
                {
                    Awaken(mb);
                }
            }
            foreach (Transform child in go.m_Transform.children.ToArray())
            {
                if (child.m_GameObject.activeInHierarchy)
                {
                    ActivateTree(child.m_GameObject);
                }
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    StopCoroutines(mb, co => true);
                    if (mb.onEnabledCalled)
                    {
                        mb.onEnabledCalled = false;
                        Call(mb, Msg.OnDisable);
                    }
                }
            }
            foreach (Transform child in go.m_Transform.children.ToArray())
            {
                if (child.m_GameObject.m_Active)
                {
                    Deactivate(child.m_GameObject);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || suspend > 0 || !mb.m_GameObject.activeInHierarchy)
            {
                return;
            }
            if (mb.enabled)
            {
                Awaken(mb);
            }
            else if (mb.onEnabledCalled)
            {
                mb.onEnabledCalled = false;
                Call(mb, Msg.OnDisable);
            }
        }

        internal static void BuildScene(Action build)
        {
            suspend++;
            try
            {
                build();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                suspend--;
            }
            if (suspend == 0)
            {
                foreach (Transform t in roots.ToArray())
                {
                    Activate(t.m_GameObject);
                }
            }
        }

        internal static Object BuildAsset(Func<Object> build)
        {
            assetDepth++;
            try
            {
                return build();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return null;
            }
            finally
            {
                assetDepth--;
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float t)
        {
            destroyQueue.Add(new DestroyEntry { obj = obj, at = t > 0f ? Time.s_Time + t : double.MinValue });
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed || obj.destroying)
            {
                return;
            }
            obj.destroying = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    Deactivate(go);
                }
                CallOnDestroy(go);
                Transform p = go.m_Transform.m_Parent;
                if (p != null)
                {
                    p.children.Remove(go.m_Transform);
                }
                else
                {
                    roots.Remove(go.m_Transform);
                }
                MarkDestroyed(go);
                // Once for the whole tree: removing each behaviour on its own is quadratic.
                behaviours.RemoveAll(b => b.destroyed);
                receivers = null;
            }
            else if (obj is Transform)
            {
                obj.destroying = false;
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            else if (obj is Component)
            {
                Component c = (Component)obj;
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    if (mb.onEnabledCalled)
                    {
                        mb.onEnabledCalled = false;
                        Call(mb, Msg.OnDisable);
                    }
                    if (mb.awoken)
                    {
                        Call(mb, Msg.OnDestroy);
                    }
                    behaviours.Remove(mb);
                    receivers = null;
                }
                c.m_GameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
            coroutines.RemoveAll(c => c.owner.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
        }

        static void CallOnDestroy(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.awoken && !mb.destroyed)
                {
                    Call(mb, Msg.OnDestroy);
                }
            }
            foreach (Transform child in go.m_Transform.children.ToArray())
            {
                CallOnDestroy(child.m_GameObject);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.m_Transform.children)
            {
                MarkDestroyed(child.m_GameObject);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string name)
        {
            if (routine == null)
            {
                return null;
            }
            if (!mb.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = mb, routine = routine, methodName = name };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == (object)mb && match(c))
                {
                    c.done = true;
                    coroutines.Remove(c);
                }
            }
        }

        static void Advance(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (c.done)
            {
                return;
            }
            if (!more)
            {
                c.done = true;
                coroutines.Remove(c);
                return;
            }
            object y = c.routine.Current;
            c.yieldFrame = Time.s_FrameCount;
            if (y is WaitForSeconds)
            {
                c.resumeAt = Time.s_Time + ((WaitForSeconds)y).seconds;
            }
            else if (y is IEnumerator && !(y is CustomYieldInstruction))
            {
                Coroutine child = new Coroutine { owner = c.owner, routine = (IEnumerator)y };
                coroutines.Add(child);
                Advance(child);
                y = child;
            }
            else if (y is CustomYieldInstruction)
            {
                // Checked once at the yield, as Unity steps it right away (starts a realtime wait).
                _ = ((CustomYieldInstruction)y).keepWaiting;
            }
            c.waitingOn = y;
        }

        // phase 0: after Update, 1: end of frame, 2: after FixedUpdate
        static void StepCoroutines(int phase)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done)
                {
                    continue;
                }
                if (c.owner.destroyed || !c.owner.m_GameObject.activeInHierarchy)
                {
                    c.done = true;
                    coroutines.Remove(c);
                    continue;
                }
                if (Ready(c, phase))
                {
                    Advance(c);
                }
            }
        }

        static bool Ready(Coroutine c, int phase)
        {
            object y = c.waitingOn;
            if (y is WaitForEndOfFrame)
            {
                return phase == 1;
            }
            if (y is WaitForFixedUpdate)
            {
                return phase == 2;
            }
            if (phase != 0 || Time.s_FrameCount <= c.yieldFrame)
            {
                return false;
            }
            if (y is WaitForSeconds)
            {
                return Time.s_Time >= c.resumeAt;
            }
            if (y is CustomYieldInstruction)
            {
                return !((CustomYieldInstruction)y).keepWaiting;
            }
            if (y is Coroutine)
            {
                return ((Coroutine)y).done;
            }
            if (y is AsyncOperation)
            {
                return ((AsyncOperation)y).isDone;
            }
            return true;
        }

        // ---- invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate)
        {
            invokes.Add(new InvokeEntry { owner = mb, method = method, at = Time.s_Time + Math.Max(0f, time), rate = rate });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (!invokes.Contains(e) || e.at > Time.s_Time)
                {
                    continue;
                }
                if (e.rate > 0f)
                {
                    e.at += e.rate;
                    if (e.at <= Time.s_Time)
                    {
                        e.at = Time.s_Time + e.rate;
                    }
                }
                else
                {
                    invokes.Remove(e);
                }
                CallByName(e.owner, e.method, null);
            }
        }

        // ---- queries ----

        internal static List<GameObject> SceneGameObjects(bool includeInactive)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (Transform t in roots)
            {
                AddTree(t.m_GameObject, includeInactive, list);
            }
            return list;
        }

        static void AddTree(GameObject go, bool includeInactive, List<GameObject> list)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            list.Add(go);
            foreach (Transform c in go.m_Transform.children)
            {
                AddTree(c.m_GameObject, includeInactive, list);
            }
        }

        internal static List<Object> SceneObjects(Type type, bool includeInactive)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject go in SceneGameObjects(includeInactive))
            {
                if (type.IsInstanceOfType(go))
                {
                    list.Add(go);
                }
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        list.Add(c);
                    }
                }
            }
            return list;
        }
    }
}
