// Stand-in for Unity's UnityEngine.Events: UnityAction delegates and UnityEvent. Listeners added
// while a prefab asset is built stand for the inspector's persistent ones: Instantiate copies them,
// pointed at the copied objects; listeners added at runtime are not copied, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized]
        internal List<Delegate> listeners = new List<Delegate>();
        [NonSerialized]
        internal List<Delegate> persistent = new List<Delegate>();

        internal void Add(Delegate call)
        {
            listeners.Add(call);
            if (Engine.assetDepth > 0)
            {
                persistent.Add(call);
            }
        }

        internal void Call(Action<Delegate> call)
        {
            foreach (Delegate d in listeners.ToArray())
            {
                call(d);
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }

        public void Invoke()
        {
            Call(d => ((UnityAction)d)());
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }

        public void Invoke(T0 arg0)
        {
            Call(d => ((UnityAction<T0>)d)(arg0));
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { listeners.Remove(call); }

        public void Invoke(T0 arg0, T1 arg1)
        {
            Call(d => ((UnityAction<T0, T1>)d)(arg0, arg1));
        }
    }
}
